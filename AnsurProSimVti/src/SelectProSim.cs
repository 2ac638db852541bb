/*
 * Lists the scan's entries in a fixed dialog and records whether the user confirmed one. The list
 * is filled in the same order as the kept array, so list index i is entry i. Connect, a
 * double-click or Enter set _boolConnect when a row is selected, while Cancel, Escape or closing
 * the window leave it false. Callers show the dialog, then read IsConnect and
 * SelectedProSimSerialNumber.
 */
using System;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    /// <summary>
    /// Shown when a scan finds more than one instrument. The entries are the scan's
    /// "serial|link|model|" strings; the one the user connects to comes back unchanged through
    /// SelectedProSimSerialNumber, and IsConnect stays false when the dialog is closed otherwise.
    /// </summary>
    public class SelectProSim : System.Windows.Forms.Form
    {
        #region Inicialization
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.ListBox lstProSims;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Starts empty rather than null so that reading it before UpdateSerialNumbers cannot fail
        /// on null.
        /// </summary>
        private string[] _strSerialNumbers = new string[0];
        private bool _boolConnect;

        public SelectProSim()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which sets the key-prefixed designer texts this
            // translates.
            GBFunctions.TranslateCtrls(Controls);
            this.Text = GBFunctions.Translate(this.Text);
        }
        #endregion

        #region Properties

        public bool IsConnect
        {
            get { return _boolConnect; }
        }

        public string SelectedProSimSerialNumber
        {
            get
            {
                // Gives an empty string unless the dialog was confirmed with a row selected.
                if (_boolConnect && lstProSims.SelectedIndex >= 0)
                {
                    return _strSerialNumbers[lstProSims.SelectedIndex];
                }
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Lists the instruments as "ProSim 8   serial   (USB)", the first one selected.
        /// </summary>
        public void UpdateSerialNumbers(string[] strSerialNumbers)
        {
            _strSerialNumbers = strSerialNumbers;
            lstProSims.Items.Clear();
            foreach (string strEntry in strSerialNumbers)
            {
                // Each entry needs at least three '|' fields. For example, "S1|C|8|" is shown as
                // "ProSim 8   S1   (USB)", and any link other than Z is shown as USB.
                string[] strFields = strEntry.Split('|');
                string strLink = strFields[1] == "Z" ? GBFunctions.Translate("21083::Radio") : GBFunctions.Translate("21082::USB");
                lstProSims.Items.Add("ProSim " + strFields[2] + "   " + strFields[0] + "   (" + strLink + ")");
            }
            if (lstProSims.Items.Count > 0)
            {
                // Preselects the first row so Connect or Enter works without a click.
                lstProSims.SelectedIndex = 0;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // A double-click on the list also comes here.
            _boolConnect = lstProSims.SelectedIndex >= 0;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _boolConnect = false;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        private void InitializeComponent()
        {
            this.lblSelect = new System.Windows.Forms.Label();
            this.lstProSims = new System.Windows.Forms.ListBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(12, 9);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(300, 13);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "21079::More than one ProSim is connected. Select the one to use:";
            // 
            // lstProSims
            // 
            this.lstProSims.Location = new System.Drawing.Point(12, 30);
            this.lstProSims.Name = "lstProSims";
            this.lstProSims.Size = new System.Drawing.Size(316, 108);
            this.lstProSims.TabIndex = 1;
            this.lstProSims.DoubleClick += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(172, 148);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "21080::&Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(253, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "21081::&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SelectProSim
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 183);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lstProSims);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectProSim";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "21078::Select ProSim";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
