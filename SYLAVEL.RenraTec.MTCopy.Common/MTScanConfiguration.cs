using System.Configuration;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// This class handles the section "MTScanConfiguration" in the appConfig file.
    /// It also retrieves the MTScan <see cref="MTScanConfiguration"/> Configuration settings.
    /// </summary>
    public class MTScanConfiguration : ConfigurationSection
    {
        /// <summary>
        /// Retrieves the MTScan Configuration settings.
        /// </summary>
        /// <returns>MTScanConfiguration settings section from the appConfig.</returns>
        public static MTScanConfiguration GetConfiguration()
        {
            // GetSection returns null when the section is not declared. A new, unsaved instance
            // then supplies default values instead of throwing.
            MTScanConfiguration section = ConfigurationManager.GetSection("MTScanConfiguration") as MTScanConfiguration;
            if (section != null) return section;
            else return new MTScanConfiguration();
        }

        /// <summary>
        /// BarcodeFormat attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("BarcodeFormat")]
        public int BarcodeFormat
        {
            // With no DefaultValue set, an int property reads 0 when the attribute is absent, and
            // bool properties read false.
            get { return (int)this["BarcodeFormat"]; }
            set { this["BarcodeFormat"] = value; }
        }

        /// <summary>
        /// DataSeparator attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("DataSeparator")]
        public string DataSeparator
        {
            get { return this["DataSeparator"] as string; }
            set { this["DataSeparator"] = value; }
        }

        /// <summary>
        /// InspirationMenu attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("InspirationMenu")]
        public string InspirationMenu
        {
            get { return this["InspirationMenu"] as string; }
            set { this["InspirationMenu"] = value; }
        }

        /// <summary>
        /// InspirationScanner attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("InspirationScanner")]
        public bool InspirationScanner
        {
            get { return (bool)this["InspirationScanner"]; }
            set { this["InspirationScanner"] = value; }
        }

        /// <summary>
        /// InstantSave attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("InstantSave")]
        public bool InstantSave
        {
            get { return (bool)this["InstantSave"]; }
            set { this["InstantSave"] = value; }
        }

        /// <summary>
        /// InventoryFileExt attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("InventoryFileExt")]
        public string InventoryFileExt
        {
            get { return this["InventoryFileExt"] as string; }
            set { this["InventoryFileExt"] = value; }
        }

        /// <summary>
        /// MenuOptionExit attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("MenuOptionExit")]
        public bool MenuOptionExit
        {
            get { return (bool)this["MenuOptionExit"]; }
            set { this["MenuOptionExit"] = value; }
        }

        /// <summary>
        /// MenuOptionExportInventory attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("MenuOptionExportInventory")]
        public bool MenuOptionExportInventory
        {
            get { return (bool)this["MenuOptionExportInventory"]; }
            set { this["MenuOptionExportInventory"] = value; }
        }

        /// <summary>
        /// MTMenu attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("MTMenu")]
        public string MTMenu
        {
            get { return this["MTMenu"] as string; }
            set { this["MTMenu"] = value; }
        }

        /// <summary>
        /// UI attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("UI")]
        public string UI
        {
            get { return this["UI"] as string; }
            set { this["UI"] = value; }
        }

        /// <summary>
        /// ZeroFillBarcodes attribute from MTScanConfiguration section.
        /// </summary>
        [ConfigurationProperty("ZeroFillBarcodes")]
        public bool ZeroFillBarcodes
        {
            get { return (bool)this["ZeroFillBarcodes"]; }
            set { this["ZeroFillBarcodes"] = value; }
        }
    }
}
