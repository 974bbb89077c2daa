namespace SYLAVEL.RenraTec.MTCopy.Lite
{
    partial class OptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabPagePaths = new System.Windows.Forms.TabPage();
            this.labelBackupFileName = new System.Windows.Forms.Label();
            this.textBoxBackupFileName = new System.Windows.Forms.TextBox();
            this.textBoxMTScanInstallPath = new System.Windows.Forms.TextBox();
            this.labelMTScanInstallPath = new System.Windows.Forms.Label();
            this.labelBackupDirectory = new System.Windows.Forms.Label();
            this.textBoxBackupDirectory = new System.Windows.Forms.TextBox();
            this.labelPathToPC = new System.Windows.Forms.Label();
            this.textBoxCEtoPCtoPC = new System.Windows.Forms.TextBox();
            this.textBoxCEtoPCfromCE = new System.Windows.Forms.TextBox();
            this.labelPathFromDevice = new System.Windows.Forms.Label();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.labelAutoCopy = new System.Windows.Forms.Label();
            this.checkBoxAutoCopy = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoBackup = new System.Windows.Forms.CheckBox();
            this.labelAutoBackup = new System.Windows.Forms.Label();
            this.labelAutoDelete = new System.Windows.Forms.Label();
            this.checkBoxAutoDelete = new System.Windows.Forms.CheckBox();
            this.tabPageScanner = new System.Windows.Forms.TabPage();
            this.radioButtonInventoryFileExtIsp = new System.Windows.Forms.RadioButton();
            this.checkBoxMenuOptionExit = new System.Windows.Forms.CheckBox();
            this.labelMenuOptionExit = new System.Windows.Forms.Label();
            this.checkBoxInspirationScanner = new System.Windows.Forms.CheckBox();
            this.labelInspirationScanner = new System.Windows.Forms.Label();
            this.textBoxDataSeparator = new System.Windows.Forms.TextBox();
            this.labelDataSeparator = new System.Windows.Forms.Label();
            this.labelInventoryFileExt = new System.Windows.Forms.Label();
            this.radioButtonInventoryFileExtTxt = new System.Windows.Forms.RadioButton();
            this.radioButtonInventoryFileExtDat = new System.Windows.Forms.RadioButton();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.numericUpDownBarcodeFormat = new System.Windows.Forms.NumericUpDown();
            this.checkBoxZeroFillBarcodes = new System.Windows.Forms.CheckBox();
            this.labelZeroFillBarcodes = new System.Windows.Forms.Label();
            this.labelBarcodeLength = new System.Windows.Forms.Label();
            this.tabPageMTScanMenu = new System.Windows.Forms.TabPage();
            this.checkedListBoxMTScanMenu = new System.Windows.Forms.CheckedListBox();
            this.tabPageInspirationScanMenu = new System.Windows.Forms.TabPage();
            this.checkedListBoxInspirationScanMenu = new System.Windows.Forms.CheckedListBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabSettings.SuspendLayout();
            this.tabPagePaths.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.tabPageScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBarcodeFormat)).BeginInit();
            this.tabPageMTScanMenu.SuspendLayout();
            this.tabPageInspirationScanMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabPagePaths);
            this.tabSettings.Controls.Add(this.tabPageOptions);
            this.tabSettings.Controls.Add(this.tabPageScanner);
            this.tabSettings.Controls.Add(this.tabPageMTScanMenu);
            this.tabSettings.Controls.Add(this.tabPageInspirationScanMenu);
            this.tabSettings.Location = new System.Drawing.Point(12, 270);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(418, 137);
            this.tabSettings.TabIndex = 20;
            // 
            // tabPagePaths
            // 
            this.tabPagePaths.Controls.Add(this.labelBackupFileName);
            this.tabPagePaths.Controls.Add(this.textBoxBackupFileName);
            this.tabPagePaths.Controls.Add(this.textBoxMTScanInstallPath);
            this.tabPagePaths.Controls.Add(this.labelMTScanInstallPath);
            this.tabPagePaths.Controls.Add(this.labelBackupDirectory);
            this.tabPagePaths.Controls.Add(this.textBoxBackupDirectory);
            this.tabPagePaths.Controls.Add(this.labelPathToPC);
            this.tabPagePaths.Controls.Add(this.textBoxCEtoPCtoPC);
            this.tabPagePaths.Controls.Add(this.textBoxCEtoPCfromCE);
            this.tabPagePaths.Controls.Add(this.labelPathFromDevice);
            this.tabPagePaths.Location = new System.Drawing.Point(4, 22);
            this.tabPagePaths.Name = "tabPagePaths";
            this.tabPagePaths.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePaths.Size = new System.Drawing.Size(410, 111);
            this.tabPagePaths.TabIndex = 1;
            this.tabPagePaths.Text = "Paths";
            this.tabPagePaths.UseVisualStyleBackColor = true;
            // 
            // labelBackupFileName
            // 
            this.labelBackupFileName.AutoSize = true;
            this.labelBackupFileName.Location = new System.Drawing.Point(6, 87);
            this.labelBackupFileName.Name = "labelBackupFileName";
            this.labelBackupFileName.Size = new System.Drawing.Size(92, 13);
            this.labelBackupFileName.TabIndex = 17;
            this.labelBackupFileName.Text = "Backup Filename:";
            // 
            // textBoxBackupFileName
            // 
            this.textBoxBackupFileName.Location = new System.Drawing.Point(114, 84);
            this.textBoxBackupFileName.Name = "textBoxBackupFileName";
            this.textBoxBackupFileName.ReadOnly = true;
            this.textBoxBackupFileName.Size = new System.Drawing.Size(276, 20);
            this.textBoxBackupFileName.TabIndex = 16;
            // 
            // textBoxMTScanInstallPath
            // 
            this.textBoxMTScanInstallPath.Location = new System.Drawing.Point(114, 58);
            this.textBoxMTScanInstallPath.Name = "textBoxMTScanInstallPath";
            this.textBoxMTScanInstallPath.ReadOnly = true;
            this.textBoxMTScanInstallPath.Size = new System.Drawing.Size(276, 20);
            this.textBoxMTScanInstallPath.TabIndex = 15;
            this.textBoxMTScanInstallPath.Visible = false;
            // 
            // labelMTScanInstallPath
            // 
            this.labelMTScanInstallPath.AutoSize = true;
            this.labelMTScanInstallPath.Location = new System.Drawing.Point(6, 61);
            this.labelMTScanInstallPath.Name = "labelMTScanInstallPath";
            this.labelMTScanInstallPath.Size = new System.Drawing.Size(106, 13);
            this.labelMTScanInstallPath.TabIndex = 14;
            this.labelMTScanInstallPath.Text = "MTScan Install Path:";
            this.labelMTScanInstallPath.Visible = false;
            // 
            // labelBackupDirectory
            // 
            this.labelBackupDirectory.AutoSize = true;
            this.labelBackupDirectory.Location = new System.Drawing.Point(6, 61);
            this.labelBackupDirectory.Name = "labelBackupDirectory";
            this.labelBackupDirectory.Size = new System.Drawing.Size(92, 13);
            this.labelBackupDirectory.TabIndex = 13;
            this.labelBackupDirectory.Text = "Backup Directory:";
            // 
            // textBoxBackupDirectory
            // 
            this.textBoxBackupDirectory.Location = new System.Drawing.Point(114, 58);
            this.textBoxBackupDirectory.Name = "textBoxBackupDirectory";
            this.textBoxBackupDirectory.ReadOnly = true;
            this.textBoxBackupDirectory.Size = new System.Drawing.Size(276, 20);
            this.textBoxBackupDirectory.TabIndex = 12;
            // 
            // labelPathToPC
            // 
            this.labelPathToPC.AutoSize = true;
            this.labelPathToPC.Location = new System.Drawing.Point(6, 35);
            this.labelPathToPC.Name = "labelPathToPC";
            this.labelPathToPC.Size = new System.Drawing.Size(61, 13);
            this.labelPathToPC.TabIndex = 11;
            this.labelPathToPC.Text = "Path to PC:";
            // 
            // textBoxCEtoPCtoPC
            // 
            this.textBoxCEtoPCtoPC.Location = new System.Drawing.Point(114, 32);
            this.textBoxCEtoPCtoPC.Name = "textBoxCEtoPCtoPC";
            this.textBoxCEtoPCtoPC.ReadOnly = true;
            this.textBoxCEtoPCtoPC.Size = new System.Drawing.Size(276, 20);
            this.textBoxCEtoPCtoPC.TabIndex = 10;
            // 
            // textBoxCEtoPCfromCE
            // 
            this.textBoxCEtoPCfromCE.Location = new System.Drawing.Point(114, 6);
            this.textBoxCEtoPCfromCE.Name = "textBoxCEtoPCfromCE";
            this.textBoxCEtoPCfromCE.ReadOnly = true;
            this.textBoxCEtoPCfromCE.Size = new System.Drawing.Size(276, 20);
            this.textBoxCEtoPCfromCE.TabIndex = 9;
            // 
            // labelPathFromDevice
            // 
            this.labelPathFromDevice.AutoSize = true;
            this.labelPathFromDevice.Location = new System.Drawing.Point(6, 9);
            this.labelPathFromDevice.Name = "labelPathFromDevice";
            this.labelPathFromDevice.Size = new System.Drawing.Size(90, 13);
            this.labelPathFromDevice.TabIndex = 8;
            this.labelPathFromDevice.Text = "Path from device:";
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.labelAutoCopy);
            this.tabPageOptions.Controls.Add(this.checkBoxAutoCopy);
            this.tabPageOptions.Controls.Add(this.checkBoxAutoBackup);
            this.tabPageOptions.Controls.Add(this.labelAutoBackup);
            this.tabPageOptions.Controls.Add(this.labelAutoDelete);
            this.tabPageOptions.Controls.Add(this.checkBoxAutoDelete);
            this.tabPageOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Size = new System.Drawing.Size(410, 111);
            this.tabPageOptions.TabIndex = 2;
            this.tabPageOptions.Text = "Options";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // labelAutoCopy
            // 
            this.labelAutoCopy.AutoSize = true;
            this.labelAutoCopy.Location = new System.Drawing.Point(6, 35);
            this.labelAutoCopy.Name = "labelAutoCopy";
            this.labelAutoCopy.Size = new System.Drawing.Size(248, 13);
            this.labelAutoCopy.TabIndex = 21;
            this.labelAutoCopy.Text = "Auto copy inventory file when device is connected:";
            // 
            // checkBoxAutoCopy
            // 
            this.checkBoxAutoCopy.AutoSize = true;
            this.checkBoxAutoCopy.Location = new System.Drawing.Point(256, 35);
            this.checkBoxAutoCopy.Name = "checkBoxAutoCopy";
            this.checkBoxAutoCopy.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoCopy.TabIndex = 20;
            this.checkBoxAutoCopy.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoBackup
            // 
            this.checkBoxAutoBackup.AutoSize = true;
            this.checkBoxAutoBackup.Location = new System.Drawing.Point(256, 9);
            this.checkBoxAutoBackup.Name = "checkBoxAutoBackup";
            this.checkBoxAutoBackup.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoBackup.TabIndex = 19;
            this.checkBoxAutoBackup.UseVisualStyleBackColor = true;
            // 
            // labelAutoBackup
            // 
            this.labelAutoBackup.AutoSize = true;
            this.labelAutoBackup.Location = new System.Drawing.Point(6, 9);
            this.labelAutoBackup.Name = "labelAutoBackup";
            this.labelAutoBackup.Size = new System.Drawing.Size(224, 13);
            this.labelAutoBackup.TabIndex = 18;
            this.labelAutoBackup.Text = "Auto backup inventory file on PC before copy:";
            // 
            // labelAutoDelete
            // 
            this.labelAutoDelete.AutoSize = true;
            this.labelAutoDelete.Location = new System.Drawing.Point(6, 61);
            this.labelAutoDelete.Name = "labelAutoDelete";
            this.labelAutoDelete.Size = new System.Drawing.Size(226, 13);
            this.labelAutoDelete.TabIndex = 17;
            this.labelAutoDelete.Text = "Auto delete inventory file on device after copy:";
            // 
            // checkBoxAutoDelete
            // 
            this.checkBoxAutoDelete.AutoSize = true;
            this.checkBoxAutoDelete.Location = new System.Drawing.Point(256, 61);
            this.checkBoxAutoDelete.Name = "checkBoxAutoDelete";
            this.checkBoxAutoDelete.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoDelete.TabIndex = 16;
            this.checkBoxAutoDelete.UseVisualStyleBackColor = true;
            // 
            // tabPageScanner
            // 
            this.tabPageScanner.Controls.Add(this.radioButtonInventoryFileExtIsp);
            this.tabPageScanner.Controls.Add(this.checkBoxMenuOptionExit);
            this.tabPageScanner.Controls.Add(this.labelMenuOptionExit);
            this.tabPageScanner.Controls.Add(this.checkBoxInspirationScanner);
            this.tabPageScanner.Controls.Add(this.labelInspirationScanner);
            this.tabPageScanner.Controls.Add(this.textBoxDataSeparator);
            this.tabPageScanner.Controls.Add(this.labelDataSeparator);
            this.tabPageScanner.Controls.Add(this.labelInventoryFileExt);
            this.tabPageScanner.Controls.Add(this.radioButtonInventoryFileExtTxt);
            this.tabPageScanner.Controls.Add(this.radioButtonInventoryFileExtDat);
            this.tabPageScanner.Controls.Add(this.comboBoxLanguage);
            this.tabPageScanner.Controls.Add(this.labelLanguage);
            this.tabPageScanner.Controls.Add(this.numericUpDownBarcodeFormat);
            this.tabPageScanner.Controls.Add(this.checkBoxZeroFillBarcodes);
            this.tabPageScanner.Controls.Add(this.labelZeroFillBarcodes);
            this.tabPageScanner.Controls.Add(this.labelBarcodeLength);
            this.tabPageScanner.Location = new System.Drawing.Point(4, 22);
            this.tabPageScanner.Name = "tabPageScanner";
            this.tabPageScanner.Size = new System.Drawing.Size(410, 111);
            this.tabPageScanner.TabIndex = 3;
            this.tabPageScanner.Text = "Scanner";
            this.tabPageScanner.UseVisualStyleBackColor = true;
            // 
            // radioButtonInventoryFileExtIsp
            // 
            this.radioButtonInventoryFileExtIsp.AutoSize = true;
            this.radioButtonInventoryFileExtIsp.Location = new System.Drawing.Point(223, 85);
            this.radioButtonInventoryFileExtIsp.Name = "radioButtonInventoryFileExtIsp";
            this.radioButtonInventoryFileExtIsp.Size = new System.Drawing.Size(45, 17);
            this.radioButtonInventoryFileExtIsp.TabIndex = 28;
            this.radioButtonInventoryFileExtIsp.TabStop = true;
            this.radioButtonInventoryFileExtIsp.Text = "*.isp";
            this.radioButtonInventoryFileExtIsp.UseVisualStyleBackColor = true;
            // 
            // checkBoxMenuOptionExit
            // 
            this.checkBoxMenuOptionExit.AutoSize = true;
            this.checkBoxMenuOptionExit.Location = new System.Drawing.Point(350, 62);
            this.checkBoxMenuOptionExit.Name = "checkBoxMenuOptionExit";
            this.checkBoxMenuOptionExit.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMenuOptionExit.TabIndex = 27;
            this.checkBoxMenuOptionExit.UseVisualStyleBackColor = true;
            // 
            // labelMenuOptionExit
            // 
            this.labelMenuOptionExit.AutoSize = true;
            this.labelMenuOptionExit.Location = new System.Drawing.Point(246, 62);
            this.labelMenuOptionExit.Name = "labelMenuOptionExit";
            this.labelMenuOptionExit.Size = new System.Drawing.Size(88, 13);
            this.labelMenuOptionExit.TabIndex = 26;
            this.labelMenuOptionExit.Text = "Exit Menu Option";
            // 
            // checkBoxInspirationScanner
            // 
            this.checkBoxInspirationScanner.AutoSize = true;
            this.checkBoxInspirationScanner.Location = new System.Drawing.Point(350, 35);
            this.checkBoxInspirationScanner.Name = "checkBoxInspirationScanner";
            this.checkBoxInspirationScanner.Size = new System.Drawing.Size(15, 14);
            this.checkBoxInspirationScanner.TabIndex = 25;
            this.checkBoxInspirationScanner.UseVisualStyleBackColor = true;
            this.checkBoxInspirationScanner.CheckedChanged += new System.EventHandler(this.checkBoxInspirationScanner_CheckedChanged);
            // 
            // labelInspirationScanner
            // 
            this.labelInspirationScanner.AutoSize = true;
            this.labelInspirationScanner.Location = new System.Drawing.Point(246, 36);
            this.labelInspirationScanner.Name = "labelInspirationScanner";
            this.labelInspirationScanner.Size = new System.Drawing.Size(98, 13);
            this.labelInspirationScanner.TabIndex = 24;
            this.labelInspirationScanner.Text = "Inspiration Scanner";
            // 
            // textBoxDataSeparator
            // 
            this.textBoxDataSeparator.Location = new System.Drawing.Point(120, 59);
            this.textBoxDataSeparator.Name = "textBoxDataSeparator";
            this.textBoxDataSeparator.ReadOnly = true;
            this.textBoxDataSeparator.Size = new System.Drawing.Size(25, 20);
            this.textBoxDataSeparator.TabIndex = 23;
            this.textBoxDataSeparator.Text = "|";
            // 
            // labelDataSeparator
            // 
            this.labelDataSeparator.AutoSize = true;
            this.labelDataSeparator.Location = new System.Drawing.Point(6, 62);
            this.labelDataSeparator.Name = "labelDataSeparator";
            this.labelDataSeparator.Size = new System.Drawing.Size(82, 13);
            this.labelDataSeparator.TabIndex = 22;
            this.labelDataSeparator.Text = "Data Separator:";
            // 
            // labelInventoryFileExt
            // 
            this.labelInventoryFileExt.AutoSize = true;
            this.labelInventoryFileExt.Location = new System.Drawing.Point(6, 87);
            this.labelInventoryFileExt.Name = "labelInventoryFileExt";
            this.labelInventoryFileExt.Size = new System.Drawing.Size(100, 13);
            this.labelInventoryFileExt.TabIndex = 21;
            this.labelInventoryFileExt.Text = "Inventory File Type:";
            // 
            // radioButtonInventoryFileExtTxt
            // 
            this.radioButtonInventoryFileExtTxt.AutoSize = true;
            this.radioButtonInventoryFileExtTxt.Location = new System.Drawing.Point(120, 85);
            this.radioButtonInventoryFileExtTxt.Name = "radioButtonInventoryFileExtTxt";
            this.radioButtonInventoryFileExtTxt.Size = new System.Drawing.Size(43, 17);
            this.radioButtonInventoryFileExtTxt.TabIndex = 20;
            this.radioButtonInventoryFileExtTxt.TabStop = true;
            this.radioButtonInventoryFileExtTxt.Text = "*.txt";
            this.radioButtonInventoryFileExtTxt.UseVisualStyleBackColor = true;
            // 
            // radioButtonInventoryFileExtDat
            // 
            this.radioButtonInventoryFileExtDat.AutoSize = true;
            this.radioButtonInventoryFileExtDat.Location = new System.Drawing.Point(170, 85);
            this.radioButtonInventoryFileExtDat.Name = "radioButtonInventoryFileExtDat";
            this.radioButtonInventoryFileExtDat.Size = new System.Drawing.Size(47, 17);
            this.radioButtonInventoryFileExtDat.TabIndex = 19;
            this.radioButtonInventoryFileExtDat.TabStop = true;
            this.radioButtonInventoryFileExtDat.Text = "*.dat";
            this.radioButtonInventoryFileExtDat.UseVisualStyleBackColor = true;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "DAN",
            "ENU"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(120, 6);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLanguage.TabIndex = 18;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(6, 9);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(58, 13);
            this.labelLanguage.TabIndex = 17;
            this.labelLanguage.Text = "Language:";
            // 
            // numericUpDownBarcodeFormat
            // 
            this.numericUpDownBarcodeFormat.Location = new System.Drawing.Point(120, 33);
            this.numericUpDownBarcodeFormat.Name = "numericUpDownBarcodeFormat";
            this.numericUpDownBarcodeFormat.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownBarcodeFormat.TabIndex = 15;
            // 
            // checkBoxZeroFillBarcodes
            // 
            this.checkBoxZeroFillBarcodes.AutoSize = true;
            this.checkBoxZeroFillBarcodes.Location = new System.Drawing.Point(350, 8);
            this.checkBoxZeroFillBarcodes.Name = "checkBoxZeroFillBarcodes";
            this.checkBoxZeroFillBarcodes.Size = new System.Drawing.Size(15, 14);
            this.checkBoxZeroFillBarcodes.TabIndex = 14;
            this.checkBoxZeroFillBarcodes.UseVisualStyleBackColor = true;
            // 
            // labelZeroFillBarcodes
            // 
            this.labelZeroFillBarcodes.AutoSize = true;
            this.labelZeroFillBarcodes.Location = new System.Drawing.Point(246, 9);
            this.labelZeroFillBarcodes.Name = "labelZeroFillBarcodes";
            this.labelZeroFillBarcodes.Size = new System.Drawing.Size(95, 13);
            this.labelZeroFillBarcodes.TabIndex = 13;
            this.labelZeroFillBarcodes.Text = "Zero Fill Barcodes:";
            // 
            // labelBarcodeLength
            // 
            this.labelBarcodeLength.AutoSize = true;
            this.labelBarcodeLength.Location = new System.Drawing.Point(6, 35);
            this.labelBarcodeLength.Name = "labelBarcodeLength";
            this.labelBarcodeLength.Size = new System.Drawing.Size(82, 13);
            this.labelBarcodeLength.TabIndex = 10;
            this.labelBarcodeLength.Text = "Barcode length:";
            // 
            // tabPageMTScanMenu
            // 
            this.tabPageMTScanMenu.Controls.Add(this.checkedListBoxMTScanMenu);
            this.tabPageMTScanMenu.Location = new System.Drawing.Point(4, 22);
            this.tabPageMTScanMenu.Name = "tabPageMTScanMenu";
            this.tabPageMTScanMenu.Size = new System.Drawing.Size(410, 111);
            this.tabPageMTScanMenu.TabIndex = 4;
            this.tabPageMTScanMenu.Text = "MTScan Menu";
            this.tabPageMTScanMenu.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxMTScanMenu
            // 
            this.checkedListBoxMTScanMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxMTScanMenu.FormattingEnabled = true;
            this.checkedListBoxMTScanMenu.Items.AddRange(new object[] {
            "Custom Quantity Scan",
            "Default Quantity Scan",
            "Delete All",
            "Delete Last Scanned Item",
            "Count Scanned Items"});
            this.checkedListBoxMTScanMenu.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxMTScanMenu.Name = "checkedListBoxMTScanMenu";
            this.checkedListBoxMTScanMenu.Size = new System.Drawing.Size(410, 109);
            this.checkedListBoxMTScanMenu.TabIndex = 0;
            // 
            // tabPageInspirationScanMenu
            // 
            this.tabPageInspirationScanMenu.Controls.Add(this.checkedListBoxInspirationScanMenu);
            this.tabPageInspirationScanMenu.Location = new System.Drawing.Point(4, 22);
            this.tabPageInspirationScanMenu.Name = "tabPageInspirationScanMenu";
            this.tabPageInspirationScanMenu.Size = new System.Drawing.Size(410, 111);
            this.tabPageInspirationScanMenu.TabIndex = 5;
            this.tabPageInspirationScanMenu.Text = "InspirationScan Menu";
            this.tabPageInspirationScanMenu.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxInspirationScanMenu
            // 
            this.checkedListBoxInspirationScanMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxInspirationScanMenu.FormattingEnabled = true;
            this.checkedListBoxInspirationScanMenu.Items.AddRange(new object[] {
            "Ønskelisten",
            "Status",
            "Varebestilling",
            "Hyldeforkant",
            "Delete All",
            "Delete Last Scanned Item",
            "Count Scanned Items"});
            this.checkedListBoxInspirationScanMenu.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxInspirationScanMenu.Name = "checkedListBoxInspirationScanMenu";
            this.checkedListBoxInspirationScanMenu.Size = new System.Drawing.Size(410, 109);
            this.checkedListBoxInspirationScanMenu.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(240, 430);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 30);
            this.buttonClose.TabIndex = 22;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(83, 430);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 30);
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 573);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tabSettings);
            this.Name = "OptionsForm";
            this.Text = "OptionsForm";
            this.Controls.SetChildIndex(this.textBoxData, 0);
            this.Controls.SetChildIndex(this.tabSettings, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.tabSettings.ResumeLayout(false);
            this.tabPagePaths.ResumeLayout(false);
            this.tabPagePaths.PerformLayout();
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageOptions.PerformLayout();
            this.tabPageScanner.ResumeLayout(false);
            this.tabPageScanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBarcodeFormat)).EndInit();
            this.tabPageMTScanMenu.ResumeLayout(false);
            this.tabPageInspirationScanMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabPagePaths;
        private System.Windows.Forms.Label labelBackupDirectory;
        private System.Windows.Forms.TextBox textBoxBackupDirectory;
        private System.Windows.Forms.Label labelPathToPC;
        private System.Windows.Forms.TextBox textBoxCEtoPCtoPC;
        private System.Windows.Forms.TextBox textBoxCEtoPCfromCE;
        private System.Windows.Forms.Label labelPathFromDevice;
        private System.Windows.Forms.TabPage tabPageOptions;
        protected System.Windows.Forms.Label labelAutoCopy;
        protected System.Windows.Forms.CheckBox checkBoxAutoCopy;
        private System.Windows.Forms.CheckBox checkBoxAutoBackup;
        private System.Windows.Forms.Label labelAutoBackup;
        protected System.Windows.Forms.Label labelAutoDelete;
        protected System.Windows.Forms.CheckBox checkBoxAutoDelete;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TabPage tabPageScanner;
        private System.Windows.Forms.Label labelBarcodeLength;
        private System.Windows.Forms.CheckBox checkBoxZeroFillBarcodes;
        private System.Windows.Forms.Label labelZeroFillBarcodes;
        private System.Windows.Forms.NumericUpDown numericUpDownBarcodeFormat;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.TextBox textBoxMTScanInstallPath;
        private System.Windows.Forms.Label labelMTScanInstallPath;
        private System.Windows.Forms.TabPage tabPageMTScanMenu;
        private System.Windows.Forms.CheckedListBox checkedListBoxMTScanMenu;
        private System.Windows.Forms.Label labelInventoryFileExt;
        private System.Windows.Forms.RadioButton radioButtonInventoryFileExtTxt;
        private System.Windows.Forms.RadioButton radioButtonInventoryFileExtDat;
        private System.Windows.Forms.Label labelBackupFileName;
        private System.Windows.Forms.TextBox textBoxBackupFileName;
        private System.Windows.Forms.TextBox textBoxDataSeparator;
        private System.Windows.Forms.Label labelDataSeparator;
        protected System.Windows.Forms.CheckBox checkBoxInspirationScanner;
        protected System.Windows.Forms.Label labelInspirationScanner;
        protected System.Windows.Forms.CheckBox checkBoxMenuOptionExit;
        protected System.Windows.Forms.Label labelMenuOptionExit;
        private System.Windows.Forms.TabPage tabPageInspirationScanMenu;
        private System.Windows.Forms.CheckedListBox checkedListBoxInspirationScanMenu;
        private System.Windows.Forms.RadioButton radioButtonInventoryFileExtIsp;
    }
}
