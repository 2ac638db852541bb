using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraviVan
{
    /// <summary>
    /// Borderless "please wait" window laid over a form during blocking instrument work; it shows
    /// HelpMessage in its middle. DisplayHelpWindow places, shows and disposes it.
    /// </summary>
    internal class FMessage : Form
    {
        private Label lblHelpMessage;

        public FMessage()
        {
            try
            {
                this.lblHelpMessage = new Label();
                this.lblHelpMessage.Dock = DockStyle.Fill;
                this.lblHelpMessage.TextAlign = ContentAlignment.MiddleCenter;
                this.lblHelpMessage.Font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
                this.FormBorderStyle = FormBorderStyle.None;
                this.BackColor = SystemColors.Info;
                this.Controls.Add(this.lblHelpMessage);
            }
            catch (Exception) { }
        }

        public string HelpMessage
        {
            get { return this.lblHelpMessage.Text; }
            set { this.lblHelpMessage.Text = value; }
        }
    }
}
