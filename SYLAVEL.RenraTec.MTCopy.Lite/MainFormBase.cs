using System;
using System.Windows.Forms;

namespace SYLAVEL.RenraTec.MTCopy.Lite
{
    /// <summary>
    /// Base form of the MTCopy windows: a menu, a message area and a status bar.
    /// </summary>
    public partial class MainFormBase : Form
    {
        /// <summary>
        /// Primary constructor.
        /// </summary>
        public MainFormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the message to the message area as a line of its own.
        /// </summary>
        /// <param name="message">The message to display.</param>
        protected void DisplayMessage(string message)
        {
            this.textBoxData.AppendText(message + Environment.NewLine);
        }
    }
}
