/*
 * Shows curves in a fixed-size list with two columns and no editing, and has a single OK button.
 * OK, Enter and Escape all just close the form. On Load, only the title and the name column are
 * translated; "#" and "OK" stay as written.
 */
namespace BraviVan
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the custom R-curves stored in the instrument: one row per curve, its number on the
    /// instrument (00, 01 ... as QURCURVE=nn asked it) and the name it answered.
    /// </summary>
    internal class AskRCurvesNames : Form
    {
        private ListView lvwRCurves;
        private ColumnHeader colNumber;
        private ColumnHeader colName;
        private Button btnOK;

        /// <summary>
        /// lstCurves holds the instrument's replies as read, in curve order.
        /// </summary>
        public AskRCurvesNames(List<string> lstCurves)
        {
            try
            {
                this.InitializeComponent();
                for (int i = 0; i < lstCurves.Count; i++)
                {
                    // Row numbers come from the list index, not from the reply. For example, 0
                    // shows as "00" and 7 as "07", and an index over 99 shows all its digits.
                    this.lvwRCurves.Items.Add(new ListViewItem(new string[] { i.ToString("00"), lstCurves[i].Trim() }));
                }
            }
            catch (Exception)
            {
            }
        }

        private void AskRCurvesNames_Load(object sender, EventArgs e)
        {
            try
            {
                base.Text = GTranslate2.Translate(base.Text);
                this.colName.Text = GTranslate2.Translate(this.colName.Text);
            }
            catch (Exception)
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lvwRCurves = new ListView();
            this.colNumber = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.lvwRCurves.Columns.AddRange(new ColumnHeader[] { this.colNumber, this.colName });
            this.lvwRCurves.FullRowSelect = true;
            this.lvwRCurves.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwRCurves.Location = new System.Drawing.Point(12, 12);
            this.lvwRCurves.MultiSelect = false;
            this.lvwRCurves.Name = "lvwRCurves";
            this.lvwRCurves.Size = new System.Drawing.Size(300, 200);
            this.lvwRCurves.TabIndex = 0;
            this.lvwRCurves.View = View.Details;
            this.colNumber.Text = "#";
            this.colNumber.Width = 40;
            this.colName.Text = "22003::R-Curve";
            this.colName.Width = 236;
            this.btnOK.Location = new System.Drawing.Point(237, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnOK;
            base.ClientSize = new System.Drawing.Size(324, 259);
            base.Controls.Add(this.lvwRCurves);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AskRCurvesNames";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "22461::View Custom R-Curves";
            base.Load += new EventHandler(this.AskRCurvesNames_Load);
            base.ResumeLayout(false);
        }
    }
}
