using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using log4net.Core;
using SYLAVEL.RenraTec.MTCopy.Common;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// This class contains the object Options and handles
    /// the settings in this software.
    /// </summary>
    public class Options
    {
        #region Fields

        /// <summary>Private variable for MTScanInstallPath.</summary>
        private static string _MTScanInstallPath;

        /// <summary>Private variable for InventoryPathFromCE.</summary>
        private static string _inventoryPathFromCE;

        /// <summary>Private variable for InventoryPathToPC.</summary>
        private static string _inventoryPathToPC;

        /// <summary>Private variable for BackupDirectory.</summary>
        private static string _backupDirectory;

        /// <summary>Private variable for BackupFileName.</summary>
        private static string _backupFileName;

        /// <summary>Private variable for AutoDelete.</summary>
        private static bool _autoDelete;

        /// <summary>Private variable for AutoBackup.</summary>
        private static bool _autoBackup;

        /// <summary>Private variable for AutoCopy.</summary>
        private static bool _autoCopy;

        /// <summary>Private variable for BarcodeFormat.</summary>
        private static int _barcodeFormat;

        /// <summary>Private variable for UI.</summary>
        private static string _ui;

        /// <summary>Private variable for ZeroFillBarcodes.</summary>
        private static bool _zeroFillBarcodes;

        /// <summary>Private variable for MTMenu.</summary>
        private static string _MTMenu;

        /// <summary>Private variable for InventoryFileExt.</summary>
        private static string _inventoryFileExt;

        /// <summary>Private variable for InspirationScanner.</summary>
        private static bool _inspirationScanner;

        /// <summary>Private variable for DataSeparator.</summary>
        private static string _dataSeparator;

        /// <summary>Private variable for MenuOptionExit.</summary>
        private static bool _menuOptionExit;

        /// <summary>Private variable for MenuOptionExportInventory.</summary>
        private static bool _menuOptionExportInventory;

        /// <summary>Private variable for InspirationMenu.</summary>
        private static string _InspirationMenu;

        /// <summary>Private variable to save the initial value of incoming _inventoryPathFromCE.</summary>
        private static string initialInventoryPathFromCE = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the string MTScanInstallPath.
        /// </summary>
        public static string MTScanInstallPath
        {
            // The getter always reads the saved app setting, never the field the setter writes. A
            // value assigned here is only visible after Save has written it to the configuration
            // and refreshed it.
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings.Get("mtscan_install_path");
            }
            set
            {
                _MTScanInstallPath = value;
            }
        }

        /// <summary>
        /// Gets and sets the string InventoryPathFromCE.
        /// </summary>
        public static string InventoryPathFromCE
        {
            // This returns the path still stored in the configuration until Save runs. Save relies
            // on that to remember the old device path before it overwrites it.
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings.Get("copy_fromcetopc_from");
            }
            set
            {
                _inventoryPathFromCE = value;
            }
        }

        /// <summary>
        /// Gets and sets the string InventoryPathToPC.
        /// </summary>
        public static string InventoryPathToPC
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings.Get("copy_fromcetopc_to");
            }
            set
            {
                _inventoryPathToPC = value;
            }
        }

        /// <summary>
        /// Gets and sets the string BackupDirectory.
        /// </summary>
        public static string BackupDirectory
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings.Get("options_backupdirectory");
            }
            set
            {
                _backupDirectory = value;
            }
        }

        /// <summary>
        /// Gets and sets the string BackupFileName.
        /// </summary>
        public static string BackupFileName
        {
            get
            {
                return System.Configuration.ConfigurationManager.AppSettings.Get("options_backupfilename");
            }
            set
            {
                _backupFileName = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean AutoDelete.
        /// </summary>
        public static bool AutoDelete
        {
            // Boolean.Parse accepts only "True" or "False" in any case. A missing key passes null
            // and throws ArgumentNullException, and any other text throws FormatException.
            get
            {
                return Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings.Get("options_autodelete"));
            }
            set
            {
                _autoDelete = value;
            }

        }

        /// <summary>
        /// Gets and sets the boolean AutoBackup.
        /// </summary>
        public static bool AutoBackup
        {
            get
            {
                return Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings.Get("options_autobackup"));
            }
            set
            {
                _autoBackup = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean AutoCopy.
        /// </summary>
        public static bool AutoCopy
        {
            get
            {
                return Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings.Get("options_autocopy"));
            }
            set
            {
                _autoCopy = value;
            }
        }

        /// <summary>
        /// Gets and sets the integer BarcodeFormat.
        /// </summary>
        public static int BarcodeFormat
        {
            // This reads the MTScanConfiguration section. If the section is absent, it gets a
            // default instance whose values are 0, false or the property defaults.
            get
            {
                return MTScanConfiguration.GetConfiguration().BarcodeFormat;
            }
            set
            {
                _barcodeFormat = value;
            }
        }

        /// <summary>
        /// Gets and sets the string UI.
        /// </summary>
        public static string UI
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().UI;
            }
            set
            {
                _ui = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean ZeroFillBarcodes.
        /// </summary>
        public static bool ZeroFillBarcodes
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().ZeroFillBarcodes;
            }
            set
            {
                _zeroFillBarcodes = value;
            }
        }

        /// <summary>
        /// Gets and sets the string MTMenu.
        /// </summary>
        public static string MTMenu
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().MTMenu;
            }
            set
            {
                _MTMenu = value;
            }
        }

        /// <summary>
        /// Gets and sets the string InventoryFileExt.
        /// </summary>
        public static string InventoryFileExt
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().InventoryFileExt;
            }
            set
            {
                _inventoryFileExt = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean InspirationScanner.
        /// </summary>
        public static bool InspirationScanner
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().InspirationScanner;
            }
            set
            {
                _inspirationScanner = value;
            }
        }

        /// <summary>
        /// Gets and sets the string DataSeparator.
        /// </summary>
        public static string DataSeparator
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().DataSeparator;
            }
            set
            {
                _dataSeparator = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean MenuOptionExit.
        /// </summary>
        public static bool MenuOptionExit
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().MenuOptionExit;
            }
            set
            {
                _menuOptionExit = value;
            }
        }

        /// <summary>
        /// Gets and sets the boolean MenuOptionExportInventory.
        /// </summary>
        public static bool MenuOptionExportInventory
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().MenuOptionExportInventory;
            }
            set
            {
                _menuOptionExportInventory = value;
            }
        }

        /// <summary>
        /// Gets and sets the string InspirationMenu.
        /// </summary>
        public static string InspirationMenu
        {
            get
            {
                return MTScanConfiguration.GetConfiguration().InspirationMenu;
            }
            set
            {
                _InspirationMenu = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves the user settings by using the ConfigurationManager.
        /// </summary>
        public static void Save()
        {   // this should be done first in order to compare incoming _inventoryPathFromCE to initialInventoryPathFromCE 
            // This must run before the setting below is overwritten. It keeps the path the device
            // file currently has, so the rename later can go from the old name to the new one.
            initialInventoryPathFromCE = InventoryPathFromCE;

            // get the AppConfig and set user settings
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The indexer returns null for a key that is not in appSettings, so each of these keys
            // must already exist in the config file.
            configuration.AppSettings.Settings["copy_fromcetopc_from"].Value = _inventoryPathFromCE;
            configuration.AppSettings.Settings["copy_fromcetopc_to"].Value = _inventoryPathToPC;
            configuration.AppSettings.Settings["mtscan_install_path"].Value = _MTScanInstallPath;
            configuration.AppSettings.Settings["options_backupdirectory"].Value = _backupDirectory;
            configuration.AppSettings.Settings["options_backupfilename"].Value = _backupFileName;
            configuration.AppSettings.Settings["options_autocopy"].Value = _autoCopy.ToString();
            configuration.AppSettings.Settings["options_autobackup"].Value = _autoBackup.ToString();
            configuration.AppSettings.Settings["options_autodelete"].Value = _autoDelete.ToString();

            // get the section in the config file and set some statuses
            MTScanConfiguration mtscanSection = (MTScanConfiguration)configuration.GetSection("MTScanConfiguration");
            // These write into the section object from the opened configuration.
            // MenuOptionExportInventory is not assigned here, so it keeps whatever the section
            // already holds.
            mtscanSection.BarcodeFormat = _barcodeFormat;
            mtscanSection.DataSeparator = _dataSeparator;
            mtscanSection.InspirationMenu = _InspirationMenu;
            mtscanSection.InspirationScanner = _inspirationScanner;
            mtscanSection.InstantSave = true;
            mtscanSection.InventoryFileExt = _inventoryFileExt;
            mtscanSection.MenuOptionExit = _menuOptionExit;
            mtscanSection.MTMenu = _MTMenu;
            mtscanSection.UI = _ui;
            mtscanSection.ZeroFillBarcodes = _zeroFillBarcodes;

            // Modified mode writes only the values that differ from what was loaded.
            configuration.Save(ConfigurationSaveMode.Modified);
            // Without these refreshes, the static getters would keep returning the cached values
            // from before Save.
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("MTScanConfiguration");

            // The log folder follows the scanner type just saved. Log4NetService.ChangeLogFileName
            // returns false, with no exception, if no file appender has this name.
            if (mtscanSection.InspirationScanner) Log4NetService.ChangeLogFileName("RollingLogFileAppender", "C:\\Overfor\\Log\\MTCopy.log");
            else Log4NetService.ChangeLogFileName("RollingLogFileAppender", "C:\\SYLAVEL\\Log\\MTCopy.log");

            // write AppConfig to AppConfig.xml as well
            var xmldoc = new XmlDocument();
            // The declaration names UTF-8, and the StreamWriter below also writes UTF-8 by
            // default, so the header matches the bytes.
            XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
            xmldoc.AppendChild(xmldecl);
            XmlElement root = xmldoc.CreateElement("MTScanConfiguration");
            xmldoc.AppendChild(root);

            XmlElement barcodeFormat = xmldoc.CreateElement("BarcodeFormat");
            barcodeFormat.InnerText = _barcodeFormat.ToString();
            root.AppendChild(barcodeFormat);

            XmlElement dataSeparator = xmldoc.CreateElement("DataSeparator");
            // Calling ToString on a null string field throws NullReferenceException here, so
            // DataSeparator, InspirationMenu and MTMenu must be set before Save.
            dataSeparator.InnerText = _dataSeparator.ToString();
            root.AppendChild(dataSeparator);

            XmlElement inspirationMenu = xmldoc.CreateElement("InspirationMenu");
            inspirationMenu.InnerText = _InspirationMenu.ToString();
            root.AppendChild(inspirationMenu);

            XmlElement inspirationScanner = xmldoc.CreateElement("InspirationScanner");
            inspirationScanner.InnerText = _inspirationScanner.ToString();
            root.AppendChild(inspirationScanner);

            XmlElement instantSave = xmldoc.CreateElement("InstantSave");
            // This is fixed to "True" to match mtscanSection.InstantSave, which is also forced to
            // true above.
            instantSave.InnerText = "True";
            root.AppendChild(instantSave);

            XmlElement inventoryFileExt = xmldoc.CreateElement("InventoryFileExt");
            inventoryFileExt.InnerText = _inventoryFileExt;
            root.AppendChild(inventoryFileExt);

            XmlElement menuOptionExit = xmldoc.CreateElement("MenuOptionExit");
            menuOptionExit.InnerText = _menuOptionExit.ToString();
            root.AppendChild(menuOptionExit);

            XmlElement menuOptionExportInventory = xmldoc.CreateElement("MenuOptionExportInventory");
            // This is always written as "True", whatever _menuOptionExportInventory holds.
            menuOptionExportInventory.InnerText = "True";
            root.AppendChild(menuOptionExportInventory);

            XmlElement mtMenu = xmldoc.CreateElement("MTMenu");
            mtMenu.InnerText = _MTMenu.ToString();
            root.AppendChild(mtMenu);

            XmlElement ui = xmldoc.CreateElement("UI");
            ui.InnerText = _ui;
            root.AppendChild(ui);

            XmlElement zeroFillBarcodes = xmldoc.CreateElement("ZeroFillBarcodes");
            zeroFillBarcodes.InnerText = _zeroFillBarcodes.ToString();
            root.AppendChild(zeroFillBarcodes);

            // The StreamWriter constructor creates or truncates the file, so each Save fully
            // replaces the previous AppConfig.xml.
            StreamWriter appConfigWriter = new StreamWriter(Application.StartupPath + "\\AppConfig.xml");
            xmldoc.Save(appConfigWriter);
            appConfigWriter.Flush();
            appConfigWriter.Close();
            appConfigWriter.Dispose();

            // do stuff regarding the file that will be copied to the scanner
            string fromPath = Application.StartupPath + "\\AppConfig.xml";
            // The getter reads the install path just refreshed from the configuration, so it
            // reflects the value saved above.
            string toPath = MTScanInstallPath + "\\AppConfig.xml";

            // use RAPI to copy the file to the scanner's folder
            OpenNETCFCommunicationService communicationService = new OpenNETCFCommunicationService();
            try
            {
                // Connect is attempted once only. If it does not succeed, the Connected check
                // below skips all device work.
                if (!communicationService.Connected)
                {
                    communicationService.Connect();
                }

                if (communicationService.Connected)
                {
                    try
                    {
                        // DeleteFileFromDevice throws FileNotFoundException when no copy exists
                        // yet. That case is expected on first use, so it is ignored.
                        communicationService.DeleteFileFromDevice(toPath);
                    }
                    catch (FileNotFoundException)
                    {
                    }
                    // This fixed 5-second pause separates the delete and the copy on the device.
                    // With the second pause, every connected Save takes at least 10 seconds.
                    System.Threading.Thread.Sleep(new System.TimeSpan(0, 0, 5));
                    // Overwrite is true, so a file that is still present after a failed delete is
                    // replaced.
                    communicationService.CopyFileToDevice(fromPath, toPath, true);
                    System.Threading.Thread.Sleep(new System.TimeSpan(0, 0, 5));

                    // sanity check that there is allways a file to get from the scanner
                    // check that _inventoryPathFromCE has changed
                    if (initialInventoryPathFromCE != _inventoryPathFromCE)
                    {
                        // change the file name if the inventoryFromCE path has changed
                        communicationService.RenameFileFromDevice(initialInventoryPathFromCE, _inventoryPathFromCE);
                    }
                }
            }
            finally
            {
                // A failure on the device goes to the caller; Dispose disconnects only when a
                // connection is open.
                if (communicationService != null)
                {
                    communicationService.Dispose();
                }
            }
        }

        #endregion
    }
}
