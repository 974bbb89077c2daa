/*
 * Shows the log file written by the log4net file appender as a read-only list of log entries in a
 * three-column grid: level, date and time, and message. The constructor does all the work once: it
 * reads every line of the file, splits each on '|', and adds one grid row per line. The rows
 * therefore show the file as it was when the form was created, and opening a new form is what
 * refreshes them. Lines with fewer than four fields are skipped silently.
 */
using log4net.Appender;
using SYLAVEL.RenraTec.MTCopy.Common;
using SYLAVEL.RenraTec.MTCopy.Lite;
using SYLAVEL.RenraTec.MTCopy.Standard.Properties;
using OpenNETCF.Desktop.Communication;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SYLAVEL.RenraTec.MTCopy.Standard
{
    /// <summary>
    /// Standard edition log form.
    /// </summary>
    public class LogsForm : MainFormBase
    {
        #region Private Members

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Primary constructor.
        /// </summary>
        public LogsForm()
        {
            InitializeComponent();
            // The window title is the product name followed by the resource suffix, and the status
            // strip shows the product name and version.
            this.Text = AssemblyInformation.Product + Resources.LogsForm_Title;
            this.toolStripStatusLabel.Text = AssemblyInformation.ProductAndVersion;

            // The path is taken from the configured appender rather than fixed here, so the form
            // reads whichever file log4net is writing to.
            FileAppender fileAppender = Log4NetService.GetFileAppender();
            string filePath = fileAppender.File;

            // Reads the whole log file that the log4net file appender writes to. The appender may
            // keep the file open for writing, so the read shares it for writing.
            List<string> log = new List<string>();
            using (StreamReader reader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                while (!reader.EndOfStream)
                {
                    log.Add(reader.ReadLine());
                }
            }
            // Each line is expected as fields separated by '|', in the order date, time, level,
            // message.
            foreach (string line in log)
            {
                string[] parts = line.Split('|');
                string[] items = null;
                bool errorAdding = false;
                try
                {
                    // The row is rearranged to match the column order Level, Date and Time,
                    // Message: "d|t|INFO|Copied" becomes {"INFO", "d t", "Copied"}. Any field
                    // after the fourth is dropped, so a message that itself contains '|' is cut at
                    // that character. A line with fewer than four fields throws here and is
                    // skipped.
                    items = new string[] { parts[2], parts[0] + " " + parts[1], parts[3] };
                }
                catch (IndexOutOfRangeException)
                {
                    errorAdding = true;
                }
                catch (Exception)
                {
                    errorAdding = true;
                }

                if (!errorAdding)
                {
                    this.dataGridViewLogs.Rows.Add(items);
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates the state of the object.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private WinForms Methods

        private void InitializeComponent()
        {
            this.dataGridViewLogs = new System.Windows.Forms.DataGridView();
            this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxData
            // 
            this.textBoxData.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // dataGridViewLogs
            // 
            this.dataGridViewLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Level,
            this.DateTime,
            this.Message});
            this.dataGridViewLogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewLogs.Location = new System.Drawing.Point(0, 24);
            this.dataGridViewLogs.Name = "dataGridViewLogs";
            this.dataGridViewLogs.Size = new System.Drawing.Size(442, 390);
            this.dataGridViewLogs.TabIndex = 20;
            // 
            // Level
            // 
            this.Level.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Level.HeaderText = "Level";
            this.Level.Name = "Level";
            this.Level.ReadOnly = true;
            // 
            // DateTime
            // 
            this.DateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DateTime.HeaderText = "Date and Time";
            this.DateTime.Name = "DateTime";
            this.DateTime.ReadOnly = true;
            // 
            // Message
            // 
            this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Message.HeaderText = "Message";
            this.Message.Name = "Message";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(161, 430);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 30);
            this.buttonClose.TabIndex = 24;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // LogsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 573);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridViewLogs);
            this.Name = "LogsForm";
            this.Text = "LogsForm";
            this.Controls.SetChildIndex(this.textBoxData, 0);
            this.Controls.SetChildIndex(this.dataGridViewLogs, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region WinForms Controls

        /// <summary> Data grid for displaying logs. </summary>
        private DataGridView dataGridViewLogs;
        /// <summary> Logs data grid column for log levels. </summary>
        private DataGridViewTextBoxColumn Level;
        /// <summary> Logs data grid column for log datetimes. </summary>
        private DataGridViewTextBoxColumn DateTime;
        /// <summary> Logs data grid column for log messages. </summary>
        private DataGridViewTextBoxColumn Message;
        /// <summary> Button for closing the form. </summary>
        private Button buttonClose;

        #endregion

        #region Private Event Handlers

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
