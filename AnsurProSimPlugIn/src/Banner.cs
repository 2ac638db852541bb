using System;
using System.Drawing;
using System.Windows.Forms;
using AnsurProSimVti;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The step banner that ResultView lays over its list while the instrument runs an
    /// autosequence: the step name and number ("n/N"), whether the sequence repeats, and the
    /// seconds left in the step, with Previous, Next and Repeat buttons that raise MovePrevious,
    /// MoveNext and Repeat. DisplayAllMeasurements lists the measurements of every step; once the
    /// sequence ends, EnterFinalData lets the operator type their values (a pass/fail entry is
    /// picked from a list) and OK raises UpdateData with the values, each followed by '|', in
    /// list order.
    /// </summary>
    internal class Banner : UserControl
    {
        private Label lblStep;
        private Label lblTime;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnRepeat;
        private Button btnOk;
        private DataGridView dgvMeasurements;

        internal event EventHandler MoveNext;
        internal event EventHandler MovePrevious;
        internal event EventHandler Repeat;
        internal event EventHandler<EventArguments> UpdateData;

        public Banner()
        {
            try
            {
                this.BackColor = SystemColors.Info;
                lblStep = new Label();
                lblStep.Font = new Font(this.Font, FontStyle.Bold);
                lblStep.SetBounds(6, 6, 400, 20);
                lblTime = new Label();
                lblTime.SetBounds(6, 28, 300, 20);
                btnPrevious = NewButton(GlobalClasses.Translate("Previous"), 0);
                btnNext = NewButton(GlobalClasses.Translate("Next"), 1);
                btnRepeat = NewButton(GlobalClasses.Translate("Repeat"), 2);
                btnOk = NewButton(GlobalClasses.Translate("OK"), 3);
                btnOk.Visible = false;
                btnPrevious.Click += delegate (object sender, EventArgs e) { if (MovePrevious != null) MovePrevious(this, e); };
                btnNext.Click += delegate (object sender, EventArgs e) { if (MoveNext != null) MoveNext(this, e); };
                btnRepeat.Click += delegate (object sender, EventArgs e) { if (Repeat != null) Repeat(this, e); };
                btnOk.Click += new EventHandler(btnOk_Click);
                dgvMeasurements = new DataGridView();
                dgvMeasurements.AllowUserToAddRows = false;
                dgvMeasurements.AllowUserToDeleteRows = false;
                dgvMeasurements.RowHeadersVisible = false;
                dgvMeasurements.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvMeasurements.Columns.Add("Step", GlobalClasses.Translate("Step"));
                dgvMeasurements.Columns.Add("Measurement", GlobalClasses.Translate("Measurement"));
                dgvMeasurements.Columns.Add("Value", GlobalClasses.Translate("Value"));
                dgvMeasurements.Columns[0].ReadOnly = true;
                dgvMeasurements.Columns[1].ReadOnly = true;
                dgvMeasurements.ReadOnly = true;
                dgvMeasurements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                dgvMeasurements.SetBounds(6, 84, 400, 100);
                this.Controls.AddRange(new Control[] { lblStep, lblTime, btnPrevious, btnNext, btnRepeat, btnOk, dgvMeasurements });
                this.Resize += new EventHandler(Banner_Resize);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private Button NewButton(string strText, int intIndex)
        {
            Button btn = new Button();
            btn.Text = strText;
            btn.SetBounds(6 + intIndex * 86, 52, 80, 26);
            return btn;
        }

        private void Banner_Resize(object sender, EventArgs e)
        {
            dgvMeasurements.SetBounds(6, 84, Math.Max(0, this.Width - 12), Math.Max(0, this.Height - 90));
        }

        /// <summary>
        /// Shows the step: its name, its number as "n/N", and whether the sequence repeats.
        /// </summary>
        internal void AddText(string strStepDescription, bool boolRepeat, string strStep)
        {
            lblStep.Text = GlobalClasses.Translate("Step") + " " + strStep + ": " + strStepDescription
                + (boolRepeat ? " (" + GlobalClasses.Translate("Repeat") + ")" : string.Empty);
            lblTime.Text = string.Empty;
            btnPrevious.Enabled = btnNext.Enabled = btnRepeat.Enabled = true;
            btnOk.Visible = false;
            dgvMeasurements.ReadOnly = true;
        }

        /// <summary>
        /// Shows the seconds left in the step the instrument runs, and its number "n/N".
        /// </summary>
        internal void DataValues(int intSeconds, string strStepName)
        {
            lblTime.Text = GlobalClasses.Translate("Step") + " " + strStepName + ": " + intSeconds.ToString() + " " + GlobalClasses.Translate("20665::s");
        }

        /// <summary>
        /// Lists the measurements of every step from "step|measurement|…$" records. A
        /// measurement ending in '@' is entered as Pass or Fail; one ending in '#' (MAP) is
        /// listed without the mark.
        /// </summary>
        internal void DisplayAllMeasurements(string strValues)
        {
            try
            {
                dgvMeasurements.Rows.Clear();
                foreach (string strStep in strValues.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] strFields = strStep.Split('|');
                    for (int intIndex = 1; intIndex < strFields.Length; intIndex++)
                    {
                        if (strFields[intIndex] == string.Empty)
                            continue;
                        int intRow = dgvMeasurements.Rows.Add(strFields[0], MeasurementName(strFields[intIndex]), string.Empty);
                        if (strFields[intIndex].EndsWith("@"))
                        {
                            DataGridViewComboBoxCell cboCell = new DataGridViewComboBoxCell();
                            cboCell.Items.Add("Pass");
                            cboCell.Items.Add("Fail");
                            cboCell.Value = "Pass";
                            dgvMeasurements.Rows[intRow].Cells[2] = cboCell;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// A measurement as listed: without its '@' (pass/fail) or '#' (MAP) mark, and with a
        /// "parameter\" prefix shown as "parameter: " (an empty one is dropped).
        /// </summary>
        internal static string MeasurementName(string strMeasurement)
        {
            string[] strParts = strMeasurement.TrimEnd('@', '#').Split('\\');
            if (strParts.Length < 2)
                return strParts[0];
            return strParts[0].Length > 0 ? strParts[0] + ": " + strParts[1] : strParts[1];
        }

        /// <summary>
        /// Ends the step display. Unless the sequence was aborted, the values can now be entered
        /// and sent with OK.
        /// </summary>
        internal void EnterFinalData(bool boolAbort)
        {
            btnPrevious.Enabled = btnNext.Enabled = btnRepeat.Enabled = false;
            lblTime.Text = string.Empty;
            dgvMeasurements.ReadOnly = boolAbort;
            dgvMeasurements.Columns[0].ReadOnly = true;
            dgvMeasurements.Columns[1].ReadOnly = true;
            btnOk.Visible = !boolAbort;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                dgvMeasurements.EndEdit();
                string strData = string.Empty;
                foreach (DataGridViewRow dgvr in dgvMeasurements.Rows)
                {
                    strData += Convert.ToString(dgvr.Cells[2].Value) + "|";
                }
                btnOk.Visible = false;
                dgvMeasurements.ReadOnly = true;
                if (UpdateData != null)
                    UpdateData(this, new EventArguments(strData));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
