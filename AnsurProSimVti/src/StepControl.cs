/*
 * Shows one step of a multi-step entry dialog: up to ten labelled boxes for numeric readings and
 * up to three rows that are marked Pass or Fail. The caller sets NoOfSteps and then StepNumber,
 * which writes "Step - n/total" into the title. EnableControls then parses a '%'-separated
 * description to decide which rows appear, fills them, and resizes the form around them. Next and
 * Previous raise MoveNext and MovePrevious so the caller can load another step, except that Next
 * on the last step only hides the form. GetData reads the visible rows back into a two-part
 * '%'-separated string, and key presses in the value boxes are filtered to numeric input.
 */
using System;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public partial class StepControl : Form
    {
        #region Declaration Area

        /// <summary>
        /// Trigger when clicked on 'Next' button
        /// </summary>
        internal event EventHandler MoveNext;

        /// <summary>
        /// Trigger when clicked on 'Previous' button
        /// </summary>
        internal event EventHandler MovePrevious;

        /// <summary>
        /// Total number of steps, set through NoOfSteps. StepNumber compares against it to label
        /// the Next button and build the title, and btnNext_Click compares against it to detect the
        /// last step.
        /// </summary>
        private int _intNoOfSteps;

		#endregion

        #region Constructor

        public StepControl()
        {

            // The designer controls must exist before the translation call, because that call is
            // given this form's control collection to walk.
            InitializeComponent();
            GBFunctions.TranslateCtrls(this.Controls);
            pnlPassFail.Visible = true;
            pnlValues.Visible = true;
            // Subscribed after InitializeComponent, so the handler only runs for later visibility
            // changes, such as when the dialog is shown.
            this.VisibleChanged += new EventHandler(StepControl_VisibleChanged);
        }

        #endregion

        #region Private Events

        /// <summary>
        /// DisplayStepScreen shows the form once to lay it out before ShowDialog. Mono's ShowDialog
        /// disables every form already open, this one too, so it is enabled again as it appears.
        /// </summary>
        private void StepControl_VisibleChanged(object sender, EventArgs e)
        {
            // Only a modal showing is re-enabled. A plain Show leaves Enabled as it was.
            if (this.Visible && this.Modal)
            {
                this.Enabled = true;
            }
        }


        private void btnNext_Click(object sender, EventArgs e)
        {

            // The current step is not stored in a field. It is read back from the title that
            // StepNumber wrote, so StepNumber must have been set before Next is clicked.
            int intStep = this._intNoOfSteps;
            // Worked example: the title "Step - 3/5" becomes "3/5", and the text before '/' gives
            // 3. With NoOfSteps = 5 that is not the last step, so MoveNext is raised. If the title
            // were "Step - 5/5", the form would be hidden instead.
            string strStepTitle = this.Text.Replace("Step - ", string.Empty);
            if (intStep == Convert.ToInt32(strStepTitle.Split('/')[0]))
            {
                this.Hide();
            }
            else
            {
                // Invoked directly rather than through a null check, so a handler must be attached
                // before the user can click Next on any step but the last.
                MoveNext.Invoke(this, e);
                // Tag is reset only after the handlers have run. Anything they set on btnNext.Tag
                // is overwritten with 0.
                btnNext.Tag = 0;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // There is no first-step check here. StepNumber disables this button on step 1, so the
            // event cannot be raised from that step.
            this.MovePrevious.Invoke(this, e);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// strValues is either a bare label list or four '%'-separated parts: value labels,
        /// pass/fail row names, the initial values for the boxes, and the initial Pass/Fail
        /// actions. Each list is '|'-separated and ends with '|'.
        /// </summary>
        internal void EnableControls(string strValues)
        {
            string strPassFail = string.Empty;
            string strActValues = string.Empty;
            string strAction = string.Empty;
            // A string with no '%' is treated entirely as the label list, and the other three
            // parts stay empty. A string with one to three '%' has no index 3, so Split('%')[3]
            // throws.
            if (strValues.Split('%').Length > 1)
            {
                strPassFail = strValues.Split('%')[1];
                strAction = strValues.Split('%')[3];
                strActValues = strValues.Split('%')[2];
                strValues = strValues.Split('%')[0];
            }
            pnlPassFail.Visible = true;
            pnlValues.Visible = true;

            // Every row is hidden and every check box cleared first. Rows left over from a
            // previous step do not carry over, and an action that is neither "Pass" nor "Fail"
            // leaves its row unchecked.
            pnlValue1.Visible = false;
            pnlValue2.Visible = false;
            pnlValue3.Visible = false;
            pnlValue4.Visible = false;
            pnlValue5.Visible = false;
            pnlValue6.Visible = false;
            pnlValue7.Visible = false;
            pnlValue8.Visible = false;
            pnlValue9.Visible = false;
            pnlValue10.Visible = false;
            pnlPassFailValue1.Visible = false;
            pnlPassFailValue2.Visible = false;
            pnlPassFailValue3.Visible = false;
            chkPass1.Checked = false;
            chkFail1.Checked = false;
            chkPass2.Checked = false;
            chkFail2.Checked = false;
            chkPass3.Checked = false;
            chkFail3.Checked = false;

            if (strPassFail == string.Empty)
            {
                pnlPassFail.Visible = false;
            }
            // With no values, the pass/fail panel moves up into the hidden value panel's place.
            // This method never moves it back down.
            if (strValues == string.Empty)
            {
                pnlValues.Visible = false;
                pnlPassFail.Top = pnlValues.Top;
            }
            // Because each list ends with '|', Split yields one more part than there are entries.
            // For example, "Volt|Amp|" gives 3 parts, so rows 1 and 2 are shown. A label list with
            // no '|' shows no rows and leaves the panel height as it was.
            if (strValues.Split('|').Length > 1)
            {
                pnlValue1.Visible = true;
                lblValue1.Text = strValues.Split('|')[0];
                // The initial-values part is split with the same indexes as the labels. It must
                // have at least as many '|'-separated parts as the label list, or the index throws
                // once the later rows are reached.
                txtValue1.Text = strActValues.Split('|')[0];
                if (strValues.Split('|').Length == 2)
                {
                    // Only the block whose count matches the last shown row sets the height. The
                    // panel ends 5 pixels below that row. For two rows, pnlValue2 is at Top 55
                    // with Height 25, giving 55 + 25 + 5 = 85.
                    pnlValues.Height = pnlValue1.Top + pnlValue1.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 2)
            {
                pnlValue2.Visible = true;
                lblValue2.Text = strValues.Split('|')[1];
                txtValue2.Text = strActValues.Split('|')[1];
                if (strValues.Split('|').Length == 3)
                {
                    pnlValues.Height = pnlValue2.Top + pnlValue2.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 3)
            {
                pnlValue3.Visible = true;
                lblValue3.Text = strValues.Split('|')[2];
                txtValue3.Text = strActValues.Split('|')[2];
                if (strValues.Split('|').Length == 4)
                {
                    pnlValues.Height = pnlValue3.Top + pnlValue3.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 4)
            {
                pnlValue4.Visible = true;
                lblValue4.Text = strValues.Split('|')[3];
                txtValue4.Text = strActValues.Split('|')[3];

                if (strValues.Split('|').Length == 5)
                {
                    pnlValues.Height = pnlValue4.Top + pnlValue4.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 5)
            {
                pnlValue5.Visible = true;
                lblValue5.Text = strValues.Split('|')[4];
                txtValue5.Text = strActValues.Split('|')[4];
                if (strValues.Split('|').Length == 6)
                {
                    pnlValues.Height = pnlValue5.Top + pnlValue5.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 6)
            {
                pnlValue6.Visible = true;
                lblValue6.Text = strValues.Split('|')[5];
                txtValue6.Text = strActValues.Split('|')[5];
                if (strValues.Split('|').Length == 7)
                {
                    pnlValues.Height = pnlValue6.Top + pnlValue6.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 7)
            {
                pnlValue7.Visible = true;
                lblValue7.Text = strValues.Split('|')[6];
                txtValue7.Text = strActValues.Split('|')[6];
                if (strValues.Split('|').Length == 8)
                {
                    pnlValues.Height = pnlValue7.Top + pnlValue7.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 8)
            {
                pnlValue8.Visible = true;
                lblValue8.Text = strValues.Split('|')[7];
                txtValue8.Text = strActValues.Split('|')[7];
                if (strValues.Split('|').Length == 9)
                {
                    pnlValues.Height = pnlValue8.Top + pnlValue8.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 9)
            {
                pnlValue9.Visible = true;
                lblValue9.Text = strValues.Split('|')[8];
                txtValue9.Text = strActValues.Split('|')[8];
                if (strValues.Split('|').Length == 10)
                {
                    pnlValues.Height = pnlValue9.Top + pnlValue9.Height + 5;
                }
            }
            if (strValues.Split('|').Length > 10)
            {
                pnlValue10.Visible = true;
                lblValue10.Text = strValues.Split('|')[9];
                txtValue10.Text = strActValues.Split('|')[9];
                if (strValues.Split('|').Length == 11)
                {
                    pnlValues.Height = pnlValue10.Top + pnlValue10.Height + 5;
                }
            }
            // Pass/fail rows follow the same trailing-'|' counting as the value rows. The action
            // list must have an entry at each shown index, and only the exact strings "Pass" and
            // "Fail" pre-check a box.
            if (strPassFail.Split('|').Length > 1)
            {
                pnlPassFailValue1.Visible = true;
                lblName1.Text = strPassFail.Split('|')[0];
                if (strAction.Split('|')[0] == "Pass")
                {
                    chkPass1.Checked = true;
                }
                else if (strAction.Split('|')[0] == "Fail")
                {
                    chkFail1.Checked = true;
                }
                if (strPassFail.Split('|').Length == 2)
                {
                    // With one row, pnlPassFailValue1 is at Top 40 with Height 20, so the panel
                    // becomes 40 + 20 + 5 = 65 pixels tall.
                    pnlPassFail.Height = pnlPassFailValue1.Top + pnlPassFailValue1.Height + 5;
                }
            }
            if (strPassFail.Split('|').Length > 2)
            {
                pnlPassFailValue2.Visible = true;
                lblName2.Text = strPassFail.Split('|')[1];
                if (strAction.Split('|')[1] == "Pass")
                {
                    chkPass2.Checked = true;
                }
                else if (strAction.Split('|')[1] == "Fail")
                {
                    chkFail2.Checked = true;
                }
                if (strPassFail.Split('|').Length == 3)
                {
                    pnlPassFail.Height = pnlPassFailValue2.Top + pnlPassFailValue2.Height + 5;
                }
            }
            if (strPassFail.Split('|').Length > 3)
            {
                pnlPassFailValue3.Visible = true;
                lblName3.Text = strPassFail.Split('|')[2];
                if (strAction.Split('|')[2] == "Pass")
                {
                    chkPass3.Checked = true;
                }
                else if (strAction.Split('|')[2] == "Fail")
                {
                    chkFail3.Checked = true;
                }
                if (strPassFail.Split('|').Length == 4)
                {
                    pnlPassFail.Height = pnlPassFailValue3.Top + pnlPassFailValue3.Height + 5;
                }
            }
            // The buttons sit 5 pixels below whichever panel is the lower one still visible.
            // Worked example: pass/fail at Top 316 and 65 tall puts Next at 386.
            if (pnlPassFail.Visible)
            {
                btnNext.Top = pnlPassFail.Top + pnlPassFail.Height + 5;
                btnPrev.Top = btnNext.Top;
            }
            else
            {
                btnNext.Top = pnlValues.Top + pnlValues.Height + 5; ;
                btnPrev.Top = btnNext.Top;
                // With no pass/fail rows, focus goes to the first value box, even if no value rows
                // are shown.
                txtValue1.Focus();
            }
            // Next's height of 23 plus 45 pixels for the border and title bar. From the example
            // above, 386 + 23 + 45 = 454.
            this.Height = btnNext.Top + btnNext.Height + 45;
        }

        /// <summary>
        /// Write-only. NoOfSteps has to be set first, because both the Close label and the "/total"
        /// in the title read _intNoOfSteps. For example, value 2 with 5 steps gives the title "Step
        /// - 2/5".
        /// </summary>
        internal int StepNumber
        {
            set
            {
                if (value == 1)
                {
                    btnPrev.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                }
                if (this._intNoOfSteps == value)
                {
                    // This text is set directly at run time, after the constructor's translation
                    // pass has already run over the controls.
                    btnNext.Text = "&Close";
                }
                else
                {
                    btnNext.Text = "&Next >";
                }
				// btnNext_Click parses the number back out of this exact "Step - n/total" form, so
				// changing the wording here changes what it reads.
				this.Text = "Step - " + value.ToString() + "/" + this._intNoOfSteps.ToString();
            }
        }

        /// <summary>
        /// Result: each visible value box's text followed by '|', then '%', then "1|" or "0|" for
        /// each visible pass/fail row. Two values "3.2" and "5" with one passed row give
        /// "3.2|5|%1|". With nothing visible the result is just "%".
        /// </summary>
        internal string GetData()
        {
            string strResult = string.Empty;

            if (pnlValue1.Visible)
            {
                strResult = txtValue1.Text + "|";
            }
            if (pnlValue2.Visible)
            {
                strResult = strResult + txtValue2.Text + "|";
            }
            if (pnlValue3.Visible)
            {
                strResult = strResult + txtValue3.Text + "|";
            }
            if (pnlValue4.Visible)
            {
                strResult = strResult + txtValue4.Text + "|";
            }
            if (pnlValue5.Visible)
            {
                strResult = strResult + txtValue5.Text + "|";
            }
            if (pnlValue6.Visible)
            {
                strResult = strResult + txtValue6.Text + "|";
            }
            if (pnlValue7.Visible)
            {
                strResult = strResult + txtValue7.Text + "|";
            }
            if (pnlValue8.Visible)
            {
                strResult = strResult + txtValue8.Text + "|";
            }
            if (pnlValue9.Visible)
            {
                strResult = strResult + txtValue9.Text + "|";
            }
            if (pnlValue10.Visible)
            {
                strResult = strResult + txtValue10.Text + "|";
            }
            strResult = strResult + "%";
            if (pnlPassFailValue1.Visible)
            {
                // A row counts as 1 only when Pass is checked. A checked Fail and a row with
                // neither box checked both produce 0.
                if (chkPass1.Checked) //Pass
                {
                    strResult = strResult + "1|";
                }
                else //Failed
                {
                    strResult = strResult + "0|";
                }
            }
            if (pnlPassFailValue2.Visible)
            {
                if (chkPass2.Checked) //Pass
                {
                    strResult = strResult + "1|";
                }
                else //Failed
                {
                    strResult = strResult + "0|";
                }
            }
            if (pnlPassFailValue3.Visible)
            {
                if (chkPass3.Checked) //Pass
                {
                    strResult = strResult + "1|";
                }
                else //Failed
                {
                    strResult = strResult + "0|";
                }
            }
            return strResult;
        }

        /// <summary>
        /// Pass and Fail on a row are kept mutually exclusive, but both may be unchecked. Clearing
        /// the other box raises its CheckedChanged, which does nothing because that box is now
        /// unchecked, so the handlers do not loop.
        /// </summary>
        private void chkPass1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPass1.Checked)
            {
                chkFail1.Checked = false;
            }
        }

        private void chkPass2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPass2.Checked)
            {
                chkFail2.Checked = false;
            }
        }

        private void chkPass3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPass3.Checked)
            {
                chkFail3.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the Pass handler for row 1: checking Fail clears Pass.
        /// </summary>
        private void chkFail1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFail1.Checked)
            {
                chkPass1.Checked = false;
            }
        }

        private void chkFail2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFail2.Checked)
            {
                chkPass2.Checked = false;
            }
        }

        private void chkFail3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFail3.Checked)
            {
                chkPass3.Checked = false;
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Set this before StepNumber. The setter only stores the value and does not refresh the
        /// title or button text.
        /// </summary>
        internal int NoOfSteps
        {
            get { return _intNoOfSteps; }
            set { _intNoOfSteps = value; }
        }

        #endregion

        /// <summary>
        /// Runs only for typed characters. Text assigned in code, as in EnableControls, does not
        /// pass through here. strValue is the box's text before the key is applied.
        /// </summary>
        private void ValidateKeyPress(ref KeyPressEventArgs kpeaEvent, string strValue, int intControlNo)
        {
            // Digits, backspace (char 8), '-', '.' and ',' are let through this first test, and
            // every other key is suppressed. Enter is also suppressed, but it is still handled for
            // focus below.
            if ((kpeaEvent.KeyChar >= '0' && kpeaEvent.KeyChar <= '9') || (kpeaEvent.KeyChar == Convert.ToChar(8) || kpeaEvent.KeyChar == '-' || kpeaEvent.KeyChar == '.' || kpeaEvent.KeyChar == ','))
            {
                kpeaEvent.Handled = false;

                // Formatting 0.1 in the current culture shows which decimal separator is in use:
                // "0,1" means ',' is kept and '.' is blocked, and otherwise ',' is blocked.
                if ((0.1).ToString().Contains(","))
                {
                    if (kpeaEvent.KeyChar == '.')
                    {
                        kpeaEvent.Handled = true;
                    }
                }
                else
                {
                    if (kpeaEvent.KeyChar == ',')
                    {
                        //Ignore

                        kpeaEvent.Handled = true;
                    }
                }
                // The minus sign passes the first test but is always suppressed here, so negative
                // numbers cannot be typed.
                if (kpeaEvent.KeyChar == '-')
                {
                    kpeaEvent.Handled = true;
                }
                // Only one separator is allowed. Once the text holds either '.' or ',', a further
                // separator key is suppressed wherever the cursor is.
                if ((strValue.Contains(".") || strValue.Contains(",")) && (kpeaEvent.KeyChar == '.' || kpeaEvent.KeyChar == ','))
                {
                    kpeaEvent.Handled = true;

                }
            }
            else
            {
                kpeaEvent.Handled = true;
            }

            // Enter moves focus to the next visible value box, or to Next when the following row
            // is hidden. Box 10 has no successor, so it falls to the default and focuses Next.
            if (kpeaEvent.KeyChar == 13)
            {
                switch (intControlNo)
                {
                    case 1:
                        if (pnlValue2.Visible)
                        {
                            txtValue2.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 2:
                        if (pnlValue3.Visible)
                        {
                            txtValue3.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 3:
                        if (pnlValue4.Visible)
                        {
                            txtValue4.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 4:
                        if (pnlValue5.Visible)
                        {
                            txtValue5.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 5:
                        if (pnlValue6.Visible)
                        {
                            txtValue6.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 6:
                        if (pnlValue7.Visible)
                        {
                            txtValue7.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 7:
                        if (pnlValue8.Visible)
                        {
                            txtValue8.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 8:
                        if (pnlValue9.Visible)
                        {
                            txtValue9.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    case 9:
                        if (pnlValue10.Visible)
                        {
                            txtValue10.Focus();
                        }
                        else
                        {
                            btnNext.Focus();
                        }
                        break;
                    default:
                        btnNext.Focus();
                        break;

                }
            }
        }
        /// <summary>
        /// Each value box passes its current text and its 1-based position, and the position drives
        /// where Enter sends focus.
        /// </summary>
        private void txtValue1_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue1.Text, 1);
        }

        private void txtValue2_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue2.Text, 2);
        }

        private void txtValue3_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue3.Text, 3);
        }

        private void txtValue4_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue4.Text, 4);
        }

        private void txtValue5_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue5.Text, 5);
        }

        private void txtValue6_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue6.Text, 6);
        }

        private void txtValue7_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue7.Text, 7);
        }

        private void txtValue8_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue8.Text, 8);
        }

        private void txtValue9_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue9.Text, 9);
        }

        private void txtValue10_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateKeyPress(ref e, txtValue10.Text, 10);
        }

        #region private Methods
        internal void ValidateTextData()
        {


        }
        #endregion

        #region Private Events
        /// <summary>
        /// The designer wires each value box's TextChanged to one of these handlers, and each
        /// handler forwards to ValidateTextData.
        /// </summary>
        private void txtValue1_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue2_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue3_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue4_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue5_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue6_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue7_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue8_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue9_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }

        private void txtValue10_TextChanged(object sender, EventArgs e)
        {
            ValidateTextData();
        }
        #endregion
    }
}
