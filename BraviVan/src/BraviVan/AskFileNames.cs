/*
 * Fills a grid with one row per name and lets the user edit only the second column, which starts
 * as a copy of the first. On Load, GTranslate2 translates the title, the controls and each column
 * header. Save commits any open edit, then trims and checks each second-column cell in row order.
 * It stores the names and clears the cancel flag only when every row passes. The first bad row
 * stops the check, shows a message and is reopened for editing with the form still open. Callers
 * read CancelClicked and GetFileNames once the form has closed.
 */
namespace BraviVan
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Asks a file name for each item got from the instrument: one row per item, its name on the
    /// instrument beside the name of the file to write on the PC (the same name to start with).
    /// Save checks every name and closes; Cancel or closing the window leaves CancelClicked set.
    /// GetFileNames returns the names in the order of the items given.
    /// </summary>
    internal class AskFileNames : Form
    {
        /// <summary>
        /// Starts true, so any close other than a successful Save reports a cancel: the Cancel
        /// button, Escape (the form's CancelButton) or the window's close box.
        /// </summary>
        private bool _boolCancelClicked = true;
        /// <summary>
        /// Holds an empty array until Save succeeds; it is only ever replaced by a new array, so
        /// GetFileNames never returns null.
        /// </summary>
        private string[] _strFileNames = new string[0];
        private DataGridView dgvFileNames;
        private DataGridViewTextBoxColumn colFromInstrument;
        private DataGridViewTextBoxColumn colToPC;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// Both callers (Get From... and Modify of autosequences) pass false and 0; nothing in the
        /// tree tells what other values would select, so the form does not read them.
        /// </summary>
        public AskFileNames(List<string> lstNames, bool boolValue, int intValue)
        {
            try
            {
                this.InitializeComponent();
                foreach (string strName in lstNames)
                {
                    // The first cell is the read-only instrument name and the second is the
                    // editable PC name. Both start with the same text.
                    this.dgvFileNames.Rows.Add(new object[] { strName, strName });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True unless the names were accepted with Save.
        /// </summary>
        public bool CancelClicked
        {
            get { return this._boolCancelClicked; }
        }

        public string[] GetFileNames()
        {
            return this._strFileNames;
        }

        private void AskFileNames_Load(object sender, EventArgs e)
        {
            try
            {
                base.Text = GTranslate2.Translate(base.Text);
                GTranslate2.TranslateCtrls(base.Controls);
                for (int i = 0; i < this.dgvFileNames.Columns.Count; i++)
                {
                    this.dgvFileNames.Columns[i].HeaderText = GTranslate2.Translate(this.dgvFileNames.Columns[i].HeaderText);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell being typed in, so its text is already in Value when the loop
                // reads it.
                this.dgvFileNames.EndEdit();
                // AllowUserToAddRows is false, so no blank new-row is counted. Rows.Count equals
                // the number of names given.
                string[] strNames = new string[this.dgvFileNames.Rows.Count];
                for (int i = 0; i < strNames.Length; i++)
                {
                    DataGridViewCell cell = this.dgvFileNames.Rows[i].Cells[1];
                    // Convert.ToString turns a null cell value into an empty string, so a cleared
                    // cell is reported as blank instead of throwing.
                    strNames[i] = Convert.ToString(cell.Value).Trim();
                    string strMessage = string.Empty;
                    // The names become file names in the library folder.
                    if (strNames[i].Length == 0)
                    {
                        strMessage = GTranslate2.Translate("22035::Name cannot be blank");
                    }
                    else if (strNames[i].IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '<', '>', '|' }) >= 0)
                    {
                        strMessage = GTranslate2.Translate("22000::File name cannot contain any of the following characters : \\ / : * ? < > | ");
                    }
                    if (strMessage.Length > 0)
                    {
                        MessageBox.Show(strMessage, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Puts the cursor on the failing cell and opens it for editing. The return
                        // leaves the flag set and the earlier names unsaved.
                        this.dgvFileNames.CurrentCell = cell;
                        this.dgvFileNames.BeginEdit(true);
                        return;
                    }
                }
                this._strFileNames = strNames;
                this._boolCancelClicked = false;
                base.Close();
            }
            catch (Exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.dgvFileNames = new DataGridView();
            this.colFromInstrument = new DataGridViewTextBoxColumn();
            this.colToPC = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dgvFileNames).BeginInit();
            base.SuspendLayout();
            this.dgvFileNames.AllowUserToAddRows = false;
            this.dgvFileNames.AllowUserToDeleteRows = false;
            this.dgvFileNames.AllowUserToResizeRows = false;
            this.dgvFileNames.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFileNames.BackgroundColor = System.Drawing.Color.White;
            this.dgvFileNames.Columns.AddRange(new DataGridViewColumn[] { this.colFromInstrument, this.colToPC });
            this.dgvFileNames.Location = new System.Drawing.Point(12, 12);
            this.dgvFileNames.MultiSelect = false;
            this.dgvFileNames.Name = "dgvFileNames";
            this.dgvFileNames.RowHeadersVisible = false;
            this.dgvFileNames.Size = new System.Drawing.Size(460, 200);
            this.dgvFileNames.TabIndex = 0;
            this.colFromInstrument.HeaderText = "22036::File From Instrument";
            this.colFromInstrument.Name = "colFromInstrument";
            this.colFromInstrument.ReadOnly = true;
            this.colFromInstrument.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colToPC.HeaderText = "22034::File To PC";
            this.colToPC.Name = "colToPC";
            this.colToPC.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.btnSave.Location = new System.Drawing.Point(316, 224);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "22009::Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(397, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "22113::&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnSave;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(484, 259);
            base.Controls.Add(this.dgvFileNames);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AskFileNames";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "22011::File name";
            base.Load += new EventHandler(this.AskFileNames_Load);
            ((System.ComponentModel.ISupportInitialize)this.dgvFileNames).EndInit();
            base.ResumeLayout(false);
        }
    }
}
