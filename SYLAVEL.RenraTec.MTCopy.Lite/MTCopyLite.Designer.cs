namespace SYLAVEL.RenraTec.MTCopy.Lite
{
    partial class MTCopyLite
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
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCopyInventory = new System.Windows.Forms.Button();
            this.buttonDeleteInventory = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTools});
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptions});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            this.toolStripMenuItemTools.Size = new System.Drawing.Size(48, 20);
            this.toolStripMenuItemTools.Text = "Tools";
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemOptions.Text = "Options";
            this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
            // 
            // buttonCopyInventory
            // 
            this.buttonCopyInventory.Location = new System.Drawing.Point(83, 430);
            this.buttonCopyInventory.Name = "buttonCopyInventory";
            this.buttonCopyInventory.Size = new System.Drawing.Size(120, 30);
            this.buttonCopyInventory.TabIndex = 21;
            this.buttonCopyInventory.Text = "Copy";
            this.buttonCopyInventory.UseVisualStyleBackColor = true;
            this.buttonCopyInventory.Click += new System.EventHandler(this.buttonCopyInventory_Click);
            // 
            // buttonDeleteInventory
            // 
            this.buttonDeleteInventory.Location = new System.Drawing.Point(233, 430);
            this.buttonDeleteInventory.Name = "buttonDeleteInventory";
            this.buttonDeleteInventory.Size = new System.Drawing.Size(120, 30);
            this.buttonDeleteInventory.TabIndex = 22;
            this.buttonDeleteInventory.Text = "Delete";
            this.buttonDeleteInventory.UseVisualStyleBackColor = true;
            this.buttonDeleteInventory.Click += new System.EventHandler(this.buttonDeleteInventory_Click);
            // 
            // MTCopyLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 562);
            this.Controls.Add(this.buttonCopyInventory);
            this.Controls.Add(this.buttonDeleteInventory);
            this.Name = "MTCopyLite";
            this.Text = "MTCopyLite";
            this.Controls.SetChildIndex(this.textBoxData, 0);
            this.Controls.SetChildIndex(this.buttonCopyInventory, 0);
            this.Controls.SetChildIndex(this.buttonDeleteInventory, 0);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary> Drop-down menu holding Options. </summary>
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
        /// <summary> Menu item to show the options form. </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        /// <summary> Button to copy the inventory file from the device. </summary>
        protected System.Windows.Forms.Button buttonCopyInventory;
        /// <summary> Button to delete the inventory file on the device. </summary>
        protected System.Windows.Forms.Button buttonDeleteInventory;
    }
}
