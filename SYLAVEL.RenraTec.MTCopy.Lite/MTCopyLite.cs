/*
 * Main window of the Lite edition, with two buttons and an options menu item. One button copies
 * the inventory file from the connected device to the PC, the other deletes it on the device, and
 * the menu item opens the options dialog. Each click writes a started line, the operation's own
 * steps and a completed line to the message area inherited from MainFormBase. Each operation opens
 * its own communication service and acts only if the connection succeeded. Any exception's message
 * is shown instead of escaping to the click handler.
 */
using System;
using System.Windows.Forms;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Lite.Properties;

namespace SYLAVEL.RenraTec.MTCopy.Lite
{
    /// <summary>
    /// Lite edition of MTCopy.
    /// </summary>
    public partial class MTCopyLite : MainFormBase
    {
        #region Constructors

        /// <summary>
        /// Primary constructor.
        /// </summary>
        public MTCopyLite()
        {
            InitializeComponent();
            this.Text = AssemblyInformation.Product + Resources.MainForm_Title;
            this.toolStripStatusLabel.Text = AssemblyInformation.ProductAndVersion;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Copies the inventory file from the CE device into the PC folder.
        /// </summary>
        protected virtual void CopyInventoryFile()
        {
            OpenNETCFCommunicationService service = new OpenNETCFCommunicationService();
            try
            {
                service.Connect();
                // When the device is absent, Connect leaves Connected false. The method then does
                // nothing and shows no message, so the user sees only the started and completed
                // lines.
                if (service.Connected)
                {
                    this.DisplayMessage(Resources.MainForm_ConnectedToDevice);
                    // The device path comes first and the PC destination second. True lets an
                    // earlier copy on the PC be overwritten.
                    service.CopyFileFromDevice(Options.InventoryPathFromCE, Options.InventoryPathToPC, true);
                    this.DisplayMessage(Resources.MainForm_FileCopiedFromDevice);
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as the file missing on the device, ends here, so the click
                // handler still goes on to show its completed line.
                this.DisplayMessage(exception.Message);
            }
            finally
            {
                // Disposed in finally so the service is released on success, on failure and when
                // no device was found.
                service.Dispose();
            }
        }

        /// <summary>
        /// Deletes the inventory file on the CE device.
        /// </summary>
        protected virtual void DeleteInventoryFile()
        {
            OpenNETCFCommunicationService service = new OpenNETCFCommunicationService();
            try
            {
                service.Connect();
                if (service.Connected)
                {
                    this.DisplayMessage(Resources.MainForm_ConnectedToDevice);
                    service.DeleteFileFromDevice(Options.InventoryPathFromCE);
                    this.DisplayMessage(Resources.MainForm_FileDeletedFromDevice);
                }
            }
            catch (Exception exception)
            {
                this.DisplayMessage(exception.Message);
            }
            finally
            {
                service.Dispose();
            }
        }

        #endregion

        #region Private WinForms Methods

        protected virtual void buttonCopyInventory_Click(object sender, EventArgs e)
        {
            this.DisplayMessage(Resources.MainForm_OperationStarted);
            CopyInventoryFile();
            this.DisplayMessage(Resources.MainForm_OperationCompleted);
        }

        protected virtual void buttonDeleteInventory_Click(object sender, EventArgs e)
        {
            this.DisplayMessage(Resources.MainForm_OperationStarted);
            DeleteInventoryFile();
            this.DisplayMessage(Resources.MainForm_OperationCompleted);
        }

        private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm())
            {
                // ShowDialog blocks until the options window closes. A form shown modally is not
                // disposed when it closes, so the using block disposes it.
                optionsForm.ShowDialog();
            }
        }

        #endregion
    }
}
