using System;
using System.Drawing;
using System.Windows.Forms;
using AnsurProSimVti;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The step panel that ResultView lays over its list while the plug-in runs the step
    /// containers of an autosequence one by one. (The driver library's StepContainer is another
    /// class: a modal dialog with its own data format.) AddStepData shows a step from
    /// "measurements$values$presets$high limits$low limits", each a '|' list in the same order;
    /// a measurement ending in '@' is entered as Pass or Fail, one ending in '#' (MAP) is listed
    /// without the mark, and a "parameter\" prefix names the test it starts. StartTimer counts the
    /// step's seconds down; when they run out on the last step (Stop Step enabled),
    /// StopStepStatus is raised. Next, Previous, Repeat and Stop Step first hand the values typed
    /// so far to UpdateData (each followed by '|', in row order) and then raise their own event.
    /// </summary>
    internal class StepContainer : UserControl
    {
        private Label lblTitle;
        private Label lblStep;
        private Label lblTime;
        private DataGridView dgvStep;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnRepeat;
        private Button btnStopStep;
        private Timer _tmCountDown;
        private int _intSeconds;
        private bool _boolStopStepClick;

        internal event EventHandler MoveNext;
        internal event EventHandler MovePrevious;
        internal event EventHandler Repeat;
        internal event EventHandler StopStep;
        internal event EventHandler StopStepStatus;
        internal event EventHandler<EventArguments> UpdateData;

        public StepContainer()
        {
            try
            {
                lblTitle = new Label();
                lblTitle.Font = new Font(this.Font, FontStyle.Bold);
                lblTitle.SetBounds(6, 4, 500, 18);
                lblStep = new Label();
                lblStep.SetBounds(6, 24, 500, 18);
                lblTime = new Label();
                lblTime.SetBounds(6, 44, 300, 18);
                btnPrevious = NewButton(GlobalClasses.Translate("Previous"), 0);
                btnNext = NewButton(GlobalClasses.Translate("Next"), 1);
                btnRepeat = NewButton(GlobalClasses.Translate("Repeat"), 2);
                btnStopStep = NewButton(GlobalClasses.Translate("Stop Step"), 3);
                btnRepeat.Enabled = false;
                btnPrevious.Click += delegate (object sender, EventArgs e) { SendData(); if (MovePrevious != null) MovePrevious(this, e); };
                btnNext.Click += delegate (object sender, EventArgs e) { SendData(); if (MoveNext != null) MoveNext(this, e); };
                btnRepeat.Click += delegate (object sender, EventArgs e) { SendData(); if (Repeat != null) Repeat(this, e); };
                btnStopStep.Click += new EventHandler(btnStopStep_Click);
                dgvStep = new DataGridView();
                dgvStep.AllowUserToAddRows = false;
                dgvStep.AllowUserToDeleteRows = false;
                dgvStep.RowHeadersVisible = false;
                dgvStep.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvStep.Columns.Add("Measurement", GlobalClasses.Translate("Measurement"));
                dgvStep.Columns.Add("Preset", GlobalClasses.Translate("Preset"));
                dgvStep.Columns.Add("Low", GlobalClasses.Translate("Low Limit"));
                dgvStep.Columns.Add("High", GlobalClasses.Translate("High Limit"));
                dgvStep.Columns.Add("Value", GlobalClasses.Translate("Value"));
                for (int i = 0; i < 4; i++)
                    dgvStep.Columns[i].ReadOnly = true;
                _tmCountDown = new Timer();
                _tmCountDown.Interval = 1000;
                _tmCountDown.Tick += new EventHandler(_tmCountDown_Tick);
                this.BackColor = SystemColors.Window;
                this.Controls.AddRange(new Control[] { lblTitle, lblStep, lblTime, btnPrevious, btnNext, btnRepeat, btnStopStep, dgvStep });
                this.Resize += new EventHandler(StepContainer_Resize);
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
            btn.SetBounds(6 + intIndex * 86, 64, 80, 26);
            return btn;
        }

        private void StepContainer_Resize(object sender, EventArgs e)
        {
            dgvStep.SetBounds(6, 96, Math.Max(0, this.Width - 12), Math.Max(0, this.Height - 102));
        }

        /// <summary>
        /// Shows a step: the sequence name, "Step n/N" with the step name, and one row per
        /// measurement with its preset, limits and present value.
        /// </summary>
        internal void AddStepData(string strValue, string strStep, string strStepDescription, string strAutoSeqDescription)
        {
            try
            {
                string[] strParts = (strValue + "$$$$").Split('$');
                string[] strMeasurements = strParts[0].Split('|');
                lblTitle.Text = strAutoSeqDescription;
                lblStep.Text = GlobalClasses.Translate("Step") + " " + strStep + ": " + strStepDescription;
                lblTime.Text = string.Empty;
                btnPrevious.Enabled = btnNext.Enabled = true;
                btnRepeat.Enabled = false;
                dgvStep.ReadOnly = false;
                dgvStep.Rows.Clear();
                for (int intIndex = 0; intIndex < strMeasurements.Length; intIndex++)
                {
                    if (strMeasurements[intIndex] == string.Empty)
                        continue;
                    string strValueText = Field(strParts[1], intIndex);
                    int intRow = dgvStep.Rows.Add(Banner.MeasurementName(strMeasurements[intIndex]), Field(strParts[2], intIndex),
                        Field(strParts[4], intIndex), Field(strParts[3], intIndex), strValueText);
                    if (strMeasurements[intIndex].EndsWith("@"))
                    {
                        DataGridViewComboBoxCell cboCell = new DataGridViewComboBoxCell();
                        cboCell.Items.Add("Pass");
                        cboCell.Items.Add("Fail");
                        cboCell.Value = strValueText == "Fail" ? "Fail" : "Pass";
                        dgvStep.Rows[intRow].Cells[4] = cboCell;
                    }
                }
                for (int i = 0; i < 4; i++)
                    dgvStep.Columns[i].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private static string Field(string strList, int intIndex)
        {
            string[] strFields = strList.Split('|');
            return intIndex < strFields.Length ? strFields[intIndex] : string.Empty;
        }

        /// <summary>
        /// Hands the values in the list, each followed by '|', to UpdateData.
        /// </summary>
        private void SendData()
        {
            dgvStep.EndEdit();
            string strData = string.Empty;
            foreach (DataGridViewRow dgvr in dgvStep.Rows)
            {
                strData += Convert.ToString(dgvr.Cells[4].Value) + "|";
            }
            if (UpdateData != null)
                UpdateData(this, new EventArguments(strData));
        }

        internal void EnableStopStep(bool boolEnable)
        {
            btnStopStep.Enabled = boolEnable;
        }

        internal bool IsStopStepClick()
        {
            return _boolStopStepClick;
        }

        private void btnStopStep_Click(object sender, EventArgs e)
        {
            _boolStopStepClick = true;
            StopTimer();
            SendData();
            if (StopStep != null)
                StopStep(this, e);
        }

        /// <summary>
        /// The last step: Next leads nowhere, and the sequence may be repeated.
        /// </summary>
        internal void RepeatStep()
        {
            btnNext.Enabled = false;
            btnRepeat.Enabled = true;
        }

        /// <summary>
        /// Counts the step's seconds down; -1 (an indefinite step) shows no count.
        /// </summary>
        internal void StartTimer(int intSeconds)
        {
            _boolStopStepClick = false;
            _intSeconds = intSeconds;
            lblTime.Text = intSeconds < 0 ? string.Empty : intSeconds.ToString() + " " + GlobalClasses.Translate("20665::s");
            if (intSeconds > 0)
                _tmCountDown.Start();
        }

        internal void StopTimer()
        {
            _tmCountDown.Stop();
        }

        private void _tmCountDown_Tick(object sender, EventArgs e)
        {
            _intSeconds--;
            lblTime.Text = _intSeconds.ToString() + " " + GlobalClasses.Translate("20665::s");
            if (_intSeconds <= 0)
            {
                StopTimer();
                if (btnStopStep.Enabled && StopStepStatus != null)
                    StopStepStatus(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Ends the steps: the buttons and the count stop; unless the run was aborted, the
        /// values of the step go to UpdateData.
        /// </summary>
        internal void EnterFinalData(bool boolAbort)
        {
            StopTimer();
            btnPrevious.Enabled = btnNext.Enabled = btnRepeat.Enabled = btnStopStep.Enabled = false;
            if (!boolAbort)
                SendData();
            dgvStep.ReadOnly = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _tmCountDown != null)
            {
                _tmCountDown.Dispose();
                _tmCountDown = null;
            }
            base.Dispose(disposing);
        }
    }
}
