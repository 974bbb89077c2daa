/*
 * Main window of the standard edition: it extends the base copy form with ActiveSync awareness,
 * log4net logging and a Logs menu item. The constructor configures log4net, creates the
 * communication service, subscribes to its Active and Disconnect events and starts with the copy
 * and delete buttons disabled. The Active handler enables the buttons, marks the device as
 * connected and can start a copy on its own; Disconnect disables the buttons and disposes the
 * service. Copying and deleting share the service and message fields: each connects on demand,
 * reports every step on screen and in the log, and turns exceptions into error messages instead of
 * letting them escape.
 */
using log4net;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Lite;
using SYLAVEL.RenraTec.MTCopy.Standard.Properties;
using OpenNETCF.Desktop.Communication;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SYLAVEL.RenraTec.MTCopy.Standard
{
    /// <summary>
    /// Standard edition of MTCopy.
    /// </summary>
    public class MTCopyStandard : MTCopyLite
    {
        #region Private Members

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Primary constructor.
        /// </summary>
        public MTCopyStandard()
        {
            InitializeComponent();
            // Configures log4net from the application configuration before any entry is logged.
            log4net.Config.XmlConfigurator.Configure();
            // Wired here because the menu item only exists after InitializeComponent has run.
            this.toolStripMenuItemLogs.Click += new System.EventHandler(this.toolStripMenuItemLogs_Click);
            this.Text = AssemblyInformation.Product + Lite.Properties.Resources.MainForm_Title;
            this.toolStripStatusLabel.Text = AssemblyInformation.ProductAndVersion;

            service = new OpenNETCFCommunicationService();
            // The ActiveSync events may arrive on a non-UI thread, which is why their handlers
            // marshal to the UI thread.
            service.ActiveSync.Active += ActiveSync_Active;
            service.ActiveSync.Disconnect += ActiveSync_Disconnect;

            //Default state communication state off until Active Sync is connected
            this.buttonCopyInventory.Enabled = false;
            this.buttonDeleteInventory.Enabled = false;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates the state of the object.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the service is disposed, so its events no longer reach
            // this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (service != null))
            {
                service.ActiveSync.Active -= ActiveSync_Active;
                service.ActiveSync.Disconnect -= ActiveSync_Disconnect;
                service.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTCopyStandard));
            this.labelDeviceConnectionStatus = new System.Windows.Forms.Label();
            this.toolStripMenuItemLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // labelDeviceConnectionStatus
            // 
            this.labelDeviceConnectionStatus.AutoSize = true;
            this.labelDeviceConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceConnectionStatus.ForeColor = System.Drawing.Color.Black;
            this.labelDeviceConnectionStatus.Location = new System.Drawing.Point(106, 274);
            this.labelDeviceConnectionStatus.Name = "labelDeviceConnectionStatus";
            this.labelDeviceConnectionStatus.Size = new System.Drawing.Size(230, 25);
            this.labelDeviceConnectionStatus.TabIndex = 27;
            this.labelDeviceConnectionStatus.Text = "MT2000 Status : Idle";
            this.labelDeviceConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripMenuItemLogs
            // 
            this.toolStripMenuItemLogs.Name = "toolStripMenuItemLogs";
            this.toolStripMenuItemLogs.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemLogs.Text = "Logs";
            this.toolStripMenuItemTools.DropDownItems.Add(this.toolStripMenuItemLogs);
            // 
            // MTCopyStandard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 562);
            this.Controls.Add(this.labelDeviceConnectionStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MTCopyStandard";
            this.Text = "MTCopyStandard";
            this.Load += new System.EventHandler(this.MTCopyStandard_Load);
            this.Controls.SetChildIndex(this.buttonCopyInventory, 0);
            this.Controls.SetChildIndex(this.buttonDeleteInventory, 0);
            this.Controls.SetChildIndex(this.textBoxData, 0);
            this.Controls.SetChildIndex(this.labelDeviceConnectionStatus, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Public Fields

        /// <summary> Log4Net log object instantiated with reflection. </summary>
        public static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private Fields

        /// <summary> Service object instantiated for Active Sync communication.</summary>
        OpenNETCFCommunicationService service;

        /// <summary> Formatted message to display in the output and log if appropriate. </summary>
        private string message;

        #endregion

        #region WinForm Controls

        /// <summary> Label that display the current device connection status. </summary>
        private Label labelDeviceConnectionStatus;
        /// <summary> Menu item to show the logs form. </summary>
        private ToolStripMenuItem toolStripMenuItemLogs = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Copies the Inventory.dat file from the CE device.
        /// </summary>
        protected override void CopyInventoryFile()
        {
            // Stays null unless BackupFile sets it through its out argument.
            string backup = null;

            string inventoryFile = Options.InventoryPathFromCE;
            string destination = Options.InventoryPathToPC;
            // The same pattern goes to both BackupFile and GetFiles, so both work on the same set
            // of names.
            string searchPattern = "Inventory.txt|Inventory.dat|Overfor";
            try
            {
                // If Connect leaves the service unconnected, the whole copy is skipped with no
                // message.
                if (service == null)
                {
                    service = new OpenNETCFCommunicationService();
                }
                if (!service.Connected)
                {
                    service.Connect();
                }
                if (service.Connected)
                {
                    message = Lite.Properties.Resources.MainForm_ConnectedToDevice;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);

                    if (Options.AutoBackup)
                    {
                        // The backup is only attempted when the device file exists; the backup
                        // path comes back through the out argument and stays empty if no backup was
                        // made.
                        if (service.RAPI.DeviceFileExists(inventoryFile))
                        {
                            service.BackupFile(inventoryFile, destination, Options.BackupDirectory, searchPattern, out backup);
                            if (!string.IsNullOrEmpty(backup))
                            {
                                message = string.Format(Lite.Properties.Resources.MainForm_FileBackup, backup);
                                DisplayMessage(message);
                                LogMessage(message, EventLogEntryType.Information);
                            }
                        }
                    }

                    service.CopyFileFromDevice(inventoryFile, destination, true);
                    // Of the files GetFiles returns, only those whose extension equals
                    // Options.InventoryFileExt are kept. With ".dat", a returned Inventory.txt is
                    // deleted and Inventory.dat stays. The comparison is the ordinal string
                    // inequality, so it is case-sensitive.
                    string[] files = service.GetFiles(destination, searchPattern, SearchOption.TopDirectoryOnly);
                    foreach (string file in files)
                    {
                        if (Path.GetExtension(file) != Options.InventoryFileExt)
                        {
                            File.Delete(file);
                        }
                    }

                    message = Lite.Properties.Resources.MainForm_FileCopiedFromDevice;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);

                    // The device file is deleted only after the copy has succeeded.
                    // DeleteInventoryFile goes through its own connect step, so the connected
                    // message appears a second time.
                    if (Options.AutoDelete)
                    {
                        DeleteInventoryFile();
                    }
                    // The "Overfor" file next to the destination is replaced by Inventory.isp. Any
                    // existing file is deleted first because File.Move throws when the target
                    // exists. A missing Inventory.isp raises FileNotFoundException, which is
                    // reported below.
                    if (Options.InspirationScanner)
                    {
                        string path = Path.GetDirectoryName(destination);
                        string fileCopied = Path.Combine(path, "Overfor");
                        if (File.Exists(fileCopied))
                        {
                            File.Delete(fileCopied);
                        }
                        File.Move(Path.Combine(path, "Inventory.isp"), fileCopied);
                    }
                }
            }
            catch (FileNotFoundException fnfe)
            {
                message = fnfe.Message;
                DisplayMessage(message);
                LogMessage(message, EventLogEntryType.Error);
            }
            catch (Exception exception)
            {
                message = exception.Message;
                DisplayMessage(message);
                LogMessage(message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Deletes the Inventory.txt file on the CE device.
        /// </summary>
        protected override void DeleteInventoryFile()
        {
            // Uses the same connect-on-demand sequence as CopyInventoryFile; if the connection
            // fails silently, nothing is deleted and nothing is reported.
            string inventoryFile = Options.InventoryPathFromCE;
            try
            {
                if (service == null)
                {
                    service = new OpenNETCFCommunicationService();
                }
                if (!service.Connected)
                {
                    service.Connect();
                }
                if (service.Connected)
                {
                    message = Lite.Properties.Resources.MainForm_ConnectedToDevice;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);

                    service.DeleteFileFromDevice(inventoryFile);
                    message = Lite.Properties.Resources.MainForm_FileDeletedFromDevice;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);
                }
            }
            catch (FileNotFoundException fnfe)
            {
                message = fnfe.Message;
                DisplayMessage(message);
                LogMessage(message, EventLogEntryType.Error);
            }
            catch (Exception exception)
            {
                message = exception.Message;
                DisplayMessage(message);
                LogMessage(message, EventLogEntryType.Error);
            }
        }

        #endregion

        #region Private WinForms Methods
        
        /// <summary>
        /// The form is shown modally and disposed when closed; it reads the log file when it is
        /// constructed, so each opening shows current entries.
        /// </summary>
        private void toolStripMenuItemLogs_Click(object sender, EventArgs e)
        {
            using (LogsForm logForm = new LogsForm())
            {
                logForm.ShowDialog();
            }
        }

        /// <summary>
        /// The completed message appears even after an error, because CopyInventoryFile catches
        /// every exception; these two messages are displayed but not logged.
        /// </summary>
        protected override void buttonCopyInventory_Click(object sender, EventArgs e)
        {
            this.DisplayMessage(Lite.Properties.Resources.MainForm_OperationStarted);
            CopyInventoryFile();
            this.DisplayMessage(Lite.Properties.Resources.MainForm_OperationCompleted);
        }

        protected override void buttonDeleteInventory_Click(object sender, EventArgs e)
        {
            this.DisplayMessage(Lite.Properties.Resources.MainForm_OperationStarted);
            DeleteInventoryFile();
            this.DisplayMessage(Lite.Properties.Resources.MainForm_OperationCompleted);
        }
        #endregion

        #region Active Sync Event Handlers

        /// <summary>
        /// Raised by the service's ActiveSync events. The service is disposed here, but the field
        /// keeps its reference.
        /// </summary>
        private void ActiveSync_Disconnect()
        {
            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread, as UpdateConnectionStatus does.
                this.Invoke(new Action(ActiveSync_Disconnect));
                return;
            }
            // Turns the status label red and disconnected, then disables both operations.
            this.UpdateConnectionStatus(false);
            this.buttonCopyInventory.Enabled = false;
            this.buttonDeleteInventory.Enabled = false;
            if (service != null)
            {
                service.Dispose();
            }
        }

        private void ActiveSync_Active()
        {
            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread, so the buttons, the messages and the
                // automatic copy run there.
                this.Invoke(new Action(ActiveSync_Active));
                return;
            }
            // The buttons are enabled whenever ActiveSync reports active, but the status label and
            // the automatic copy wait for RAPI to report a device.
            this.buttonCopyInventory.Enabled = true;
            this.buttonDeleteInventory.Enabled = true;
            if (service.RAPI.DevicePresent)
            {
                UpdateConnectionStatus(true);
                // With AutoCopy on, the copy runs straight from the event on the UI thread. Unlike
                // the button handlers, its start and completion messages are also logged.
                if (Options.AutoCopy)
                {
                    message = Lite.Properties.Resources.MainForm_OperationStarted;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);

                    CopyInventoryFile();
                    message = Lite.Properties.Resources.MainForm_OperationCompleted;
                    DisplayMessage(message);
                    LogMessage(message, EventLogEntryType.Information);
                }
            }
        }

        /// <summary>
        /// Delegate definition for updating the device connection status
        /// </summary>
        /// <param name="activeSyncActive">Status of the Active Sync connection</param>
        private delegate void UpdateConnectionStatusDelegate(bool activeSyncActive);

        /// <summary>
        /// Updates the status of the device connection
        /// </summary>
        /// <param name="activeSyncActive">Status of the Active Sync connection and communication with the CE device</param>
        private void UpdateConnectionStatus(bool activeSyncActive)
        {
            // Called from the UI thread by the ActiveSync handlers, so the Invoke branch matters
            // only for other callers.
            if (labelDeviceConnectionStatus.InvokeRequired)
            {
                labelDeviceConnectionStatus.Invoke(new UpdateConnectionStatusDelegate(UpdateConnectionStatus), activeSyncActive);
            }
            else
            {
                // Connected shows green text at (54, 274); disconnected shows red text at (54,
                // 280).
                if (activeSyncActive)
                {
                    this.labelDeviceConnectionStatus.Text = Resources.MainForm_DeviceConnected;
                    this.labelDeviceConnectionStatus.ForeColor = System.Drawing.Color.Green;
                    this.labelDeviceConnectionStatus.Location = new Point(54, 274);
                }
                else
                {
                    this.labelDeviceConnectionStatus.Text = Resources.MainForm_DeviceDisconnected;
                    this.labelDeviceConnectionStatus.ForeColor = System.Drawing.Color.Red;
                    this.labelDeviceConnectionStatus.Location = new Point(54, 280);
                }
            }
        }
        #endregion

        /// <summary>
        /// Formatted logging of out and error messages.
        /// </summary>
        /// <param name="message">Message being logged</param>
        /// <param name="logEntryType">Severity of the log entry</param>
        private void LogMessage(string message, EventLogEntryType logEntryType)
        {
            // Blocks the calling thread, here the UI thread, for one second before every entry. A
            // copy with backup logs connected, backup and copied, which already costs about three
            // seconds.
            Thread.Sleep(new TimeSpan(0, 0, 1));
            // Entry types other than Error, Information and Warning are not written.
            switch (logEntryType)
            {
                case EventLogEntryType.Error:
                    log.Error(message);
                    break;
                case EventLogEntryType.Information:
                    log.Info(message);
                    break;
                case EventLogEntryType.Warning:
                    log.Warn(message);
                    break;
            }
        }

        /// <summary>
        /// Attached to Load in InitializeComponent.
        /// </summary>
        private void MTCopyStandard_Load(object sender, EventArgs e)
        {

        }

    }
}
