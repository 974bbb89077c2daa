/*
 * Lets the user view and change the shared Options settings on a tabbed form. The constructor
 * fills the controls from Options, the Save handler copies them back and persists them, and Close
 * shuts the form. Loading sets the Inspiration Scanner checkbox first, so its handler fills in
 * scanner defaults that the stored values then overwrite. Menu choices are stored as 1-based item
 * numbers joined by '-'. The Save handler writes that form and LoadConfiguration parses it, so the
 * order of the items in each checked list is part of the stored format. After one save the editing
 * controls and the Save button stay disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Lite.Properties;

namespace SYLAVEL.RenraTec.MTCopy.Lite
{
    public partial class OptionsForm : MainFormBase
    {
        public OptionsForm()
        {
            InitializeComponent();

            // Only the backup filename box gets this check; it keeps focus in the box while the
            // text lacks the {0} placeholder.
            this.textBoxBackupFileName.Validating += new CancelEventHandler(this.textBoxBackupFileName_Validating);

            this.Text = AssemblyInformation.Product + Resources.OptionsForm_Title;

            this.toolStripStatusLabel.Text = AssemblyInformation.ProductAndVersion;

            // Lite hides the backup directory field and removes the tab at index 1. By the
            // designer's add order that is the Options tab with the auto backup, copy and delete
            // checkboxes, so reordering the tabs changes which page disappears.
            if (AssemblyInformation.Edition == AssemblyInformation.SoftwareEdition.Lite)
            {
                this.labelBackupDirectory.Visible = false;
                this.textBoxBackupDirectory.Visible = false;
                this.tabSettings.TabPages.RemoveAt(1);
            }

            // The removed tab's checkboxes still exist and still receive the stored values here,
            // so the Save handler writes those flags back unchanged.
            this.LoadConfiguration();

            this.DisplayMessage(Resources.OptionsForm_ConfigurationFileLoaded);
        }


        private void textBoxBackupFileName_Validating(object sender, CancelEventArgs e)
        {
            // The placeholder may sit anywhere: "Inventory{0}" passes, "Inventory" sets Cancel and
            // keeps the user in the box.
            if (!textBoxBackupFileName.Text.Trim().Contains("{0}"))
            {
                MessageBox.Show("Format of backup filename must contain '{0}'.", AssemblyInformation.Product, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }


        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Save configurations

            Options.InventoryPathToPC = textBoxCEtoPCtoPC.Text.Trim();
            Options.BackupDirectory = textBoxBackupDirectory.Text.Trim();
            Options.BackupFileName = textBoxBackupFileName.Text.Trim();
            Options.MTScanInstallPath = textBoxMTScanInstallPath.Text.Trim();

            Options.AutoDelete = checkBoxAutoDelete.Checked;
            Options.AutoBackup = checkBoxAutoBackup.Checked;
            Options.AutoCopy = checkBoxAutoCopy.Checked;

            Options.BarcodeFormat = (int)numericUpDownBarcodeFormat.Value;
            Options.UI = comboBoxLanguage.GetItemText(comboBoxLanguage.SelectedItem);
            Options.ZeroFillBarcodes = checkBoxZeroFillBarcodes.Checked;
            Options.InspirationScanner = checkBoxInspirationScanner.Checked;
            Options.DataSeparator = textBoxDataSeparator.Text.Trim();

            Options.MenuOptionExit = checkBoxMenuOptionExit.Checked;

            // If no radio button is checked the extension stays empty, and the device path below
            // ends in "Inventory" with no extension.
            string fileExt = string.Empty;

            if (radioButtonInventoryFileExtTxt.Checked)
            {
                fileExt = ".txt";
            }
            else if (radioButtonInventoryFileExtDat.Checked)
            {
                fileExt = ".dat";
            }
            else if (radioButtonInventoryFileExtIsp.Checked)
            {
                fileExt = ".isp";
            }

            Options.InventoryFileExt = fileExt;
            // The device path is built from the chosen extension rather than read from its
            // read-only box, e.g. ".isp" gives \Application\SYLAVEL\Inventory.isp.
            Options.InventoryPathFromCE = @"\Application\SYLAVEL\Inventory" + fileExt;

            //MTScanMenu
            string tempStr = "";
            // With the first and third items checked this builds "1-3-", and the trim below leaves
            // "1-3". With nothing checked the string stays empty and no trim happens.
            for (int i = 0; i < this.checkedListBoxMTScanMenu.Items.Count; i++)
            {
                if (this.checkedListBoxMTScanMenu.GetItemChecked(i))
                {
                    tempStr += ((i + 1).ToString()) + '-';
                }
            }
            if (tempStr.Length > 0)
            {
                tempStr = tempStr.Remove(tempStr.Length - 1, 1);
            }
            Options.MTMenu = tempStr;

            //InspirationScanMeny
            tempStr = "";
            // Same encoding for the Inspiration menu; the numbers refer to the designer's item
            // order, which LoadConfiguration uses when decoding.
            for (int i = 0; i < this.checkedListBoxInspirationScanMenu.Items.Count; i++)
            {
                if (this.checkedListBoxInspirationScanMenu.GetItemChecked(i))
                {
                    tempStr += ((i + 1).ToString()) + '-';
                }
            }
            if (tempStr.Length > 0)
            {
                tempStr = tempStr.Remove(tempStr.Length - 1, 1);
            }
            Options.InspirationMenu = tempStr;

            // The prompt is shown before Options.Save runs. Any exception from saving is caught
            // and its full text shown through DisplayMessage instead of propagating.
            try
            {
                // Write user configuration file
                MessageBox.Show("Please connect the MT2000 device to the cradle.", AssemblyInformation.Product);
                this.DisplayMessage(Resources.OptionsForm_PleaseWait);
                Options.Save();
                this.DisplayMessage(Resources.OptionsForm_ConfigurationFileSaved);
            }
            catch (Exception ex)
            {
                this.DisplayMessage(string.Format(Resources.OptionsForm_ConfigurationFileSaveError, ex.ToString()));
            }

            // Locking runs after both success and failure, so the Save button stays disabled for
            // the rest of this form instance either way.
            textBoxCEtoPCfromCE.ReadOnly = true;
            textBoxCEtoPCtoPC.ReadOnly = true;
            textBoxBackupDirectory.ReadOnly = true;
            textBoxMTScanInstallPath.ReadOnly = true;
            textBoxBackupFileName.ReadOnly = true;
            checkBoxAutoDelete.Enabled = false;
            checkBoxAutoBackup.Enabled = false;
            checkBoxAutoCopy.Enabled = false;
            checkBoxZeroFillBarcodes.Enabled = false;
            comboBoxLanguage.Enabled = false;
            numericUpDownBarcodeFormat.Enabled = false;
            radioButtonInventoryFileExtDat.Enabled = false;
            radioButtonInventoryFileExtTxt.Enabled = false;
            checkBoxInspirationScanner.Enabled = false;
            textBoxDataSeparator.Enabled = false;
            checkBoxMenuOptionExit.Enabled = false;
            checkedListBoxMTScanMenu.Enabled = false;
            checkedListBoxInspirationScanMenu.Enabled = false;
            buttonSave.Enabled = false;

            // Refreshes the read-only box with the path derived above, since nothing else updates
            // it while saving.
            textBoxCEtoPCfromCE.Text = Options.InventoryPathFromCE;
        }


        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Called once from the constructor, when both checked lists still have nothing checked.
        /// That is why it only checks items and never clears any.
        /// </summary>
        protected void LoadConfiguration()
        {
            // Setting Checked raises checkBoxInspirationScanner_CheckedChanged when the value
            // changes, which rewrites the path, backup and separator boxes and the file type
            // buttons. It runs first, so the stored values below replace those defaults.
            checkBoxInspirationScanner.Checked = Options.InspirationScanner;

            textBoxCEtoPCfromCE.Text = Options.InventoryPathFromCE;
            textBoxCEtoPCtoPC.Text = Options.InventoryPathToPC;
            textBoxBackupDirectory.Text = Options.BackupDirectory;
            textBoxBackupFileName.Text = Options.BackupFileName;
            textBoxMTScanInstallPath.Text = Options.MTScanInstallPath;

            checkBoxAutoDelete.Checked = Options.AutoDelete;
            checkBoxAutoBackup.Checked = Options.AutoBackup;
            checkBoxAutoCopy.Checked = Options.AutoCopy;

            checkBoxZeroFillBarcodes.Checked = Options.ZeroFillBarcodes;
            // No Minimum or Maximum is set on this control, so it keeps the 0–100 range, and a
            // stored BarcodeFormat outside it throws ArgumentOutOfRangeException.
            numericUpDownBarcodeFormat.Value = Options.BarcodeFormat;
            // With the DropDownList style, assigning Text selects the item with matching text,
            // "DAN" or "ENU".
            comboBoxLanguage.Text = comboBoxLanguage.GetItemText(Options.UI);

            textBoxDataSeparator.Text = Options.DataSeparator;

            checkBoxMenuOptionExit.Checked = Options.MenuOptionExit;

            string tempStr = Options.InventoryFileExt;
            // The extension must equal ".dat" or ".txt" exactly (case-sensitive); any other value
            // leaves the button the handler chose.
            if (tempStr.Equals(".dat"))
            {
                radioButtonInventoryFileExtDat.Checked = true;
            }
            else if (tempStr.Equals(".txt"))
            {
                radioButtonInventoryFileExtTxt.Checked = true;
            }
            // All three radio buttons share the Scanner tab, so checking .isp here clears
            // whichever of the other two was checked above.
            if (Options.InspirationScanner)
            {
                radioButtonInventoryFileExtIsp.Checked = true;
            }

            //MTScanMenu
            tempStr = Options.MTMenu;
            char[] delimiter = new char[] { '-' };
            // "1-3" splits to "1" and "3", which check items 0 and 2. An empty string gives one
            // empty piece that fails TryParse, so nothing is checked. Each number must lie between
            // 1 and the item count, or SetItemChecked throws ArgumentOutOfRangeException.
            string[] tempArray = tempStr.Split(delimiter);
            int index;
            foreach (string item in tempArray)
            {
                if (int.TryParse(item, out index))
                {
                    checkedListBoxMTScanMenu.SetItemChecked(index - 1, true);
                }
            }

            //InspirationScanMeny
            tempStr = Options.InspirationMenu;
            delimiter = new char[] { '-' };
            // Decodes the Inspiration menu the same way, with the same range rule against its
            // seven items.
            tempArray = tempStr.Split(delimiter);
            foreach (string item in tempArray)
            {
                if (int.TryParse(item, out index))
                {
                    checkedListBoxInspirationScanMenu.SetItemChecked(index - 1, true);
                }
            }
        }

        /// <summary>
        /// Runs on every change of the checkbox, whether from the user or from LoadConfiguration.
        /// It resets the PC path, backup fields, separator and file type to the defaults for the
        /// chosen scanner, discarding edits in those boxes.
        /// </summary>
        private void checkBoxInspirationScanner_CheckedChanged(object sender, EventArgs e)
        {
            // Inspiration mode uses a comma separator and allows only .isp. Otherwise a pipe
            // separator is used, .txt is selected and .dat is also allowed.
            if (checkBoxInspirationScanner.Checked)
            {
                textBoxCEtoPCtoPC.Text = "C:\\Overfor\\";
                textBoxBackupDirectory.Text = "C:\\Overfor\\Backup\\";
                textBoxBackupFileName.Text = "Overfor{0}";
                textBoxDataSeparator.Text = ",";
                radioButtonInventoryFileExtTxt.Enabled = false;
                radioButtonInventoryFileExtDat.Enabled = false;
                radioButtonInventoryFileExtIsp.Enabled = true;
                radioButtonInventoryFileExtIsp.Checked = true;
            }
            else
            {
                textBoxCEtoPCtoPC.Text = "C:\\SYLAVEL\\";
                textBoxBackupDirectory.Text = "C:\\SYLAVEL\\Backup\\";
                textBoxBackupFileName.Text = "Inventory{0}";
                textBoxDataSeparator.Text = "|";
                radioButtonInventoryFileExtTxt.Enabled = true;
                radioButtonInventoryFileExtTxt.Checked = true;
                radioButtonInventoryFileExtDat.Enabled = true;
                radioButtonInventoryFileExtIsp.Enabled = false;
            } 
        }
    }
}
