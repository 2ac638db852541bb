/*
 * Runs a manual-test dialog in two steps. The first is a countdown with a Stop button. The second
 * shows either up to four numeric entry fields or Pass/Fail buttons, and the result is raised
 * through ValueUpdated. StartTimer and Timer_Tick read TestID, Interval and the name given to
 * TestName, so these must be set first, and DisplayPanels lays out the entry fields. Each tick
 * lowers the shared Interval, and at zero or on Stop, DisplaySpecificControl swaps in the right
 * panel. Tests 720, 730 and 750 instead raise SendCommand on each tick and hide the dialog once
 * TestData turns true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public class TimerAnimation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created on the first StartTimer call and reused on later calls, so handler subscriptions
        /// on it must be balanced across runs.
        /// </summary>
        private System.Windows.Forms.Timer _trTimer;
        private bool _boolTimeOut;
        /// <summary>
        /// Set from outside through TestData; Timer_Tick checks it after each SendCommand to end
        /// polling.
        /// </summary>
        private bool _boolReceivedData;
        private Color clrValue = Color.White;
        /// <summary>
        /// Remaining countdown in ticks, where -1 means no countdown. Timer_Tick decrements it in
        /// place, so after a finished run it holds 0 and must be set again before the next
        /// StartTimer.
        /// </summary>
        private int _intInterval;
        /// <summary>
        /// Selects the behaviour of every step. 260 and 740 end in Pass/Fail, 720, 730 and 750
        /// poll, and the others end in value entry. 260, 300, 740 and 800 also take their name
        /// label from the Pass/Fail panel.
        /// </summary>
        private int _intTestID;
        private System.Windows.Forms.Panel pnlTimer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlEnter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlTestPassFail;
        private System.Windows.Forms.Label lblPassFail;
        private System.Windows.Forms.Button btnFail;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.Panel pnlValue1;
        private System.Windows.Forms.Panel pnlValue4;
        private System.Windows.Forms.Panel pnlValue2;
        private System.Windows.Forms.Panel pnlValue3;
        private System.Windows.Forms.TextBox txtValue1;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.TextBox txtValue3;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.TextBox txtValue4;
        private System.Windows.Forms.Label lblValue4;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblManual;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.Label lblManual1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// OEvent:
        /// owner: Manual Test Execution Form
        /// description: Override the update value event
        /// </summary>
        internal event EventHandler<EventArguments> ValueUpdated;
        /// <summary>
        /// Raised from Timer_Tick with the timer as sender, once per tick, and only for tests 720,
        /// 730 and 750.
        /// </summary>
        internal event EventHandler SendCommand;
        /// <summary>
        /// All three panels are moved to the top edge of the form, so they overlap and only their
        /// Visible flags decide which one the user sees. The timer panel starts visible.
        /// </summary>
        public TimerAnimation()
        {
            InitializeComponent();
            pnlEnter.SetBounds(pnlEnter.Left, 0, pnlEnter.Width, pnlEnter.Height);
            pnlTimer.SetBounds(pnlTimer.Left, 0, pnlTimer.Width, pnlTimer.Height);
            pnlTestPassFail.SetBounds(pnlTestPassFail.Left, 0, pnlTestPassFail.Width, pnlTestPassFail.Height);
            pnlTestPassFail.Visible = false;
            pnlEnter.Visible = false;

            //Translation
            GBFunctions.TranslateCtrls(this.Controls);
        }
        /// <summary>
        /// TF1:
        /// Parameter:
        ///     in:
        ///         int intTestID
        ///     out:
        ///         void
        /// Object touched: Mother Class
        /// </summary>
        internal int TestID
        {
            set
            {
                _intTestID = value;
            }
            get
            {
                return _intTestID;
            }
        }
        /// <summary>
        /// State of the timer
        /// </summary>
        internal bool IsTimerEnabled
        {
            // Reads the timer that StartTimer creates, so it is only usable once StartTimer has
            // run.
            get
            {
                return _trTimer.Enabled;
            }
        }
        /// <summary>
        /// TF2:
        /// Parameter:
        ///     in:
        ///         void
        ///     out:
        ///         void
        /// Object touched:
        ///     Timer
        /// </summary>
        internal void StartTimer()
        {
            // The test name is read back from whichever label TestName wrote it to, using the same
            // list of test IDs, so the two lists must stay equal.
            string strMessageTemp = lblManual1.Text;
            if (_intTestID == 260 || _intTestID == 300 || _intTestID == 740 || _intTestID == 800)
            {
                strMessageTemp = lblManual.Text;
            }
            if (_trTimer == null)
            {
                _trTimer = new System.Windows.Forms.Timer();
            }
            // Detaching first keeps a repeated StartTimer from adding a second Tick handler, which
            // would make each tick decrement Interval twice. Removing a handler that is not
            // attached does nothing.
            _trTimer.Tick -= new System.EventHandler(this.Timer_Tick);
            this.Text = GBFunctions.Translate(this.Text, string.Empty);

            pnlTimer.Visible = true;

            // The countdown is counted in ticks, not seconds. For test 720 an Interval of 5 takes
            // about 10 seconds, and for the others it takes 5.
            if (_intTestID != 720)
            {
                _trTimer.Interval = 1000;
            }
            else
            {
                _trTimer.Interval = 2000;
            }

            // With Interval -1 no Tick handler is attached here, so a non-polling test only ends
            // through Stop. The message drops the countdown text, and the label is moved 45 px
            // right and 20 px down to fill the space.
            if (_intInterval != -1)
            {
                _trTimer.Tick += new System.EventHandler(this.Timer_Tick);

                /* Translations */
                if (_intInterval != 1)
                {
                    lblMessage.Text = strMessageTemp + GBFunctions.Translate("21001:: stops in %%1 second%%2. ", _intInterval, "s") + GBFunctions.Translate("21002::Clicking on 'Stop' button will stop this test", string.Empty) + ".";
                }
                else
                {
                    lblMessage.Text = strMessageTemp + GBFunctions.Translate("21001:: stops in %%1 second%%2. ", _intInterval, string.Empty) + GBFunctions.Translate("21002::Clicking on 'Stop' button will stop this test", string.Empty) + ".";
                }
            }
            else
            {
                lblMessage.Left = lblMessage.Left + 45;
                lblMessage.Top = lblMessage.Top + 20;
                lblMessage.Text = GBFunctions.Translate("21002::Clicking on 'Stop' button will stop this test", string.Empty);
            }
            // Test 720 gets the tick handler also when Interval is -1, because it must keep
            // polling through SendCommand until the data arrives.
            if (_intTestID == 720 && _intInterval == -1)
            {
                _trTimer.Tick += new System.EventHandler(this.Timer_Tick);
            }

            // Ticks run on the UI thread, so Timer_Tick may touch the controls directly.
            _trTimer.Start();
        }
        /// <summary>
        /// Show a specific ctrl based on the test
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Any exception raised during a tick, including one from a SendCommand handler, is
            // caught and ignored. The timer keeps whatever state it had reached.
            try
            {
                string strMessageTemp = lblManual1.Text;
                if (_intTestID == 260 || _intTestID == 300 || _intTestID == 740 || _intTestID == 800)
                {
                    strMessageTemp = lblManual.Text;
                }
                // Tests 720, 730 and 750 poll each tick through SendCommand, so a handler must be
                // attached. They stop as soon as the caller sets TestData to true. Otherwise they
                // count down, unless Interval is -1, and at zero close the open pressure-measurement
                // window and clear its reference.
                if (_intTestID == 720 || _intTestID == 750 || _intTestID == 730)
                {
                    SendCommand(sender, e);
                    if (_boolReceivedData)
                    {
                        _trTimer.Stop();
                        this.Hide();

                    }
                    else
                    {
                        // Short-circuit order matters here: with Interval -1 the decrement never
                        // runs, so polling goes on until TestData is true. On timeout only the
                        // shared pressure-measurement window is closed, and this dialog stays
                        // shown.
                        if (_intInterval != -1 && --_intInterval <= 0)
                        {
                            _trTimer.Enabled = false;
                            _trTimer.Stop();
                            if (ProSimVti._objMeasurementPressure != null)
                            {
                                ProSimVti._objMeasurementPressure.btnClose_Click(sender, e);
                                ProSimVti._objMeasurementPressure = null;
                            }
                        }
                    }
                }
                else
                {
                    // Worked example: with Interval 3 the label reads 2 seconds, then 1 second,
                    // then 0 seconds. On the third tick the timer stops and the result step
                    // appears.
                    _intInterval--;

                    /* Translations */
                    if (_intInterval != 1)
                    {
                        lblMessage.Text = strMessageTemp + GBFunctions.Translate("21001:: stops in %%1 second%%2. ", _intInterval, "s") + GBFunctions.Translate("21002::Clicking on 'Stop' button will stop this test", string.Empty) + ".";
                    }
                    else
                    {
                        lblMessage.Text = strMessageTemp + GBFunctions.Translate("21001:: stops in %%1 second%%2. ", _intInterval, string.Empty) + GBFunctions.Translate("21002::Clicking on 'Stop' button will stop this test", string.Empty) + ".";
                    }

                    if (_intInterval <= 0)
                    {
                        _trTimer.Stop();
                        pnlTimer.Visible = false;
                        if (_intTestID != 720 && _intTestID != 730 && _intTestID != 750)
                        {
                            DisplaySpecificControl();
                            pnlEnter.BringToFront();
                            txtValue1.Focus();
                        }
                        else
                        {
                            this.Hide();
                        }
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Control texts are translated again before the panel is shown. Because the constructor
        /// placed the panels at top 0, the form height becomes the panel height plus a margin. For
        /// Pass/Fail that is 2 + 426 = 428 wide and 154 + 30 = 184 high.
        /// </summary>
        private void DisplaySpecificControl()
        {
            //Translate our Text
            GBFunctions.TranslateCtrls(this.Controls);

            if (_intTestID == 260 || _intTestID == 740)
            {
                // Only tests 260 and 740 take the Pass/Fail path. Every other ID, including 300
                // and 800, gets the entry panel.
                pnlTestPassFail.Visible = true;
                btnPass.Focus();
                this.SetBounds(this.Left, this.Top, pnlTestPassFail.Left + pnlTestPassFail.Width, pnlTestPassFail.Top + pnlTestPassFail.Height + 30);
            }
            else
            {
                pnlEnter.Visible = true;
                // pnlEnter.Height was already set by DisplayPanels, so the form fits however many
                // fields were laid out.
                this.SetBounds(this.Left, this.Top, pnlEnter.Left + pnlEnter.Width, pnlEnter.Top + pnlEnter.Height + 10);
            }

        }
        /// <summary>
        /// Ticks to count down before the result step; -1 turns the countdown off.
        /// </summary>
        internal int Interval
        {
            set
            {
                _intInterval = value;
            }
            get
            {
                return _intInterval;
            }
        }
        /// <summary>
        /// Stop ends the countdown early. Test 0 and the polling tests simply close the dialog, and
        /// other tests go straight to the result step. The Tick handler stays attached until the
        /// next StartTimer.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            if (_trTimer != null)
            {
                _trTimer.Stop();
                pnlTimer.Visible = false;
                if (_intTestID == 0 || _intTestID == 720 || _intTestID == 730 || _intTestID == 750)
                {
                    this.Hide();
                }
                else
                {
                    DisplaySpecificControl();
                    pnlEnter.BringToFront();
                    txtValue1.Focus();
                }
            }
        }
        /// <summary>
        /// EH1:
        /// Eventhandler:
        /// Button Name: Test Data Impossible to Measure
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each visible field is added followed by "|", so two visible fields with 12.5 and
                // 7 give "12.5|7|". Visible is false for a text box whose panel DisplayPanels hid,
                // so the count matches the labels that were set.
                string strValue = string.Empty;
                if (txtValue1.Visible)
                {
                    strValue = txtValue1.Text + "|";
                }
                if (txtValue2.Visible)
                {
                    strValue = strValue + txtValue2.Text + "|";
                }
                if (txtValue3.Visible)
                {
                    strValue = strValue + txtValue3.Text + "|";
                }
                if (txtValue4.Visible)
                {
                    strValue = strValue + txtValue4.Text + "|";
                }
                UpdateValue(strValue);
            }
            catch
            {
            }
        }
        /// <summary>
        /// EH2:
        /// Eventhandler:
        /// Button Name: Test Data 'Pass' 
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            UpdateValue("Pass");
        }
        /// <summary>
        /// EH3:
        /// Eventhandler:
        /// Button Name: Test Data 'Fail' 
        /// </summary>
        private void btnFail_Click(object sender, System.EventArgs e)
        {
            UpdateValue("Fail");
        }
        /// <summary>
        /// strValue is the text before the key is applied. Allowed keys are the digits 0 to 9,
        /// backspace, minus and the current culture's decimal separator. The culture's separator is
        /// found by formatting 0.1f and checking for a comma, and the other separator is blocked.
        /// </summary>
        private void ValidateKeyPress(ref KeyPressEventArgs kpeaEvent, string strValue, int intControlNo)
        {
            if ((kpeaEvent.KeyChar > 47 && kpeaEvent.KeyChar < 58) || (kpeaEvent.KeyChar == 8) || (kpeaEvent.KeyChar == '-' || kpeaEvent.KeyChar == '.' || kpeaEvent.KeyChar == ','))
            {
                kpeaEvent.Handled = false;
                if ((0.1f).ToString().Contains(","))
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
                        kpeaEvent.Handled = true;
                    }
                }
                // Minus is never inserted where typed. Any existing minus signs are removed, one
                // is put in front, and the caret moves to the end, so pressing it twice still
                // leaves "-12". Setting Text fires TextChanged, which validates again.
                if (kpeaEvent.KeyChar == '-')
                {
                    if (intControlNo == 1)
                    {
                        txtValue1.Text = "-" + txtValue1.Text.Replace("-", string.Empty);
                        txtValue1.SelectionStart = txtValue1.Text.Length;
                    }
                    else if (intControlNo == 2)
                    {
                        txtValue2.Text = "-" + txtValue2.Text.Replace("-", string.Empty);
                        txtValue2.SelectionStart = txtValue2.Text.Length;
                    }
                    else if (intControlNo == 3)
                    {
                        txtValue3.Text = "-" + txtValue3.Text.Replace("-", string.Empty);
                        txtValue3.SelectionStart = txtValue3.Text.Length;
                    }
                    else if (intControlNo == 4)
                    {
                        txtValue4.Text = "-" + txtValue4.Text.Replace("-", string.Empty);
                        txtValue4.SelectionStart = txtValue4.Text.Length;
                    }
                    kpeaEvent.Handled = true;
                }
                // A second separator is refused once the text already has one, for example "1.5"
                // followed by "." is refused.
                if ((strValue.Contains(".") || strValue.Contains(",")) && (kpeaEvent.KeyChar == '.' || kpeaEvent.KeyChar == ','))
                {
                    kpeaEvent.Handled = true;
                }
            }
            else
            {
                kpeaEvent.Handled = true;
            }
            // Enter is not one of the allowed characters, so it was already suppressed above. It
            // moves to the next visible field or submits. Field 3 skips a read-only field 4, which
            // test 710 fills itself.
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
                            btnOK_Click(this, EventArgs.Empty);
                        }
                        break;
                    case 2:
                        if (pnlValue3.Visible)
                        {
                            txtValue3.Focus();
                        }
                        else
                        {
                            btnOK_Click(this, EventArgs.Empty);
                        }
                        break;
                    case 3:
                        if (pnlValue4.Visible && !txtValue4.ReadOnly)
                        {
                            txtValue4.Focus();
                        }
                        else
                        {
                            btnOK_Click(this, EventArgs.Empty);
                        }
                        break;
                    default:
                        btnOK_Click(this, EventArgs.Empty);
                        break;
                }
            }

        }
        /// <summary>
        /// OK is enabled only when every visible field is non-empty. The method stops at the first
        /// empty one, so later checks and the 710 calculation are skipped for that call.
        /// </summary>
        private void ValidateTextData()
        {
            if (txtValue1.Visible)
            {
                if (txtValue1.Text == string.Empty)
                {
                    btnOK.Enabled = false;
                    return;
                }
            }
            if (txtValue2.Visible)
            {
                if (txtValue2.Text == string.Empty)
                {
                    btnOK.Enabled = false;
                    return;
                }
            }

            // For test 710 this runs before the field 3 and 4 checks, so the computed field 4 is
            // filled before its own emptiness is tested. The result is value2 + (value1 − value2)
            // / 3, so 120 and 60 give 80.00. A text that is not a number, such as a lone
            // separator or minus sign, clears field 4, which keeps OK disabled.
            if (_intTestID == 710)
            {
                if (txtValue1.Text != string.Empty && txtValue2.Text != string.Empty)
                {
                    float fltValue1, fltValue2;
                    if (float.TryParse(txtValue1.Text, out fltValue1) && float.TryParse(txtValue2.Text, out fltValue2))
                    {
                        txtValue4.Text = (((fltValue1 - fltValue2) / 3) + fltValue2).ToString("0.00");
                    }
                    else
                    {
                        txtValue4.Text = string.Empty;
                    }
                }
            }
            if (txtValue3.Visible)
            {
                if (txtValue3.Text == string.Empty)
                {
                    btnOK.Enabled = false;
                    return;
                }
            }
            if (txtValue4.Visible)
            {
                if (txtValue4.Text == string.Empty)
                {
                    btnOK.Enabled = false;
                    return;
                }
            }
            btnOK.Enabled = true;
        }
        /// <summary>
        /// OF1:
        /// OEventFunction:
        /// description: Override the update value event
        /// </summary>
        private void UpdateValue(string strValue)
        {
            // The dialog is hidden before the event is raised, so the subscriber runs with it
            // already closed. The event is invoked directly, which means a subscriber must be
            // attached.
            this.Hide();
            ValueUpdated(this, new EventArguments(strValue));
        }
        private void txtValue2_TextChanged(object sender, System.EventArgs e)
        {
            ValidateTextData();
        }
        private void txtValue3_TextChanged(object sender, System.EventArgs e)
        {
            ValidateTextData();
        }
        private void txtValue4_TextChanged(object sender, System.EventArgs e)
        {
            ValidateTextData();
        }
        private void txtValue3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateKeyPress(ref e, txtValue3.Text, 3);
            }
            catch (Exception)
            {
            }
        }
        private void txtValue4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateKeyPress(ref e, txtValue4.Text, 4);
            }
            catch (Exception)
            {
            }
        }
        private void txtValue2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateKeyPress(ref e, txtValue2.Text, 2);
            }
            catch (Exception)
            {
            }
        }
        private void txtValue1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                ValidateKeyPress(ref e, txtValue1.Text, 1);
            }
            catch (Exception)
            {
            }
        }
        private void txtValue1_TextChanged(object sender, System.EventArgs e)
        {
            ValidateTextData();
        }
        /// <summary>
        /// Parameter:
        ///     in:
        ///         string strNames
        ///     out:
        ///         void
        /// Object Touched: Maisn Form
        /// Description:
        ///     Used to display the required text boxes
        /// </summary>
        internal void DisplayPanels(string strNames)
        {
            // intTemp holds the top for the OK button: 10 px below the last field in use, or -1 to
            // keep its designer position.
            int intTemp = -1;
            pnlValue1.Visible = true;
            pnlValue2.Visible = true;
            pnlValue3.Visible = true;
            pnlValue4.Visible = true;

            // The number of fields equals the number of "|" characters, and any text after the
            // last "|" is ignored. For example, "Flow|Volume|" splits into 3 parts and shows 2
            // fields. The OK button goes to 95 + 33 + 10 = 138, and the panel height becomes 138 +
            // 23 + 30 = 191.
            if (strNames.Split("|".ToCharArray()).Length > 1)
            {
                lblValue1.Text = strNames.Split("|".ToCharArray())[0];
                intTemp = pnlValue1.Top + pnlValue1.Height + 10;
            }
            if (strNames.Split("|".ToCharArray()).Length > 2)
            {
                lblValue2.Text = strNames.Split("|".ToCharArray())[1];
                intTemp = pnlValue2.Top + pnlValue2.Height + 10;
            }
            if (strNames.Split("|".ToCharArray()).Length > 3)
            {
                lblValue3.Text = strNames.Split("|".ToCharArray())[2];
                intTemp = pnlValue3.Top + pnlValue3.Height + 10;
            }
            if (strNames.Split("|".ToCharArray()).Length > 4)
            {
                lblValue4.Text = strNames.Split("|".ToCharArray())[3];
                // With four names OK stays at its designer top of 206, giving a panel height of
                // 259.
                intTemp = -1;
            }
            int intNbControls = strNames.Split("|".ToCharArray()).Length;
            // A string without "|" matches no case, so all four panels stay visible with their
            // designer labels. Five or more "|" also leave all four visible.
            switch (strNames.Split("|".ToCharArray()).Length - 1)
            {
                case 1:
                    pnlValue2.Visible = false;
                    pnlValue3.Visible = false;
                    pnlValue4.Visible = false;
                    break;
                case 2:
                    pnlValue3.Visible = false;
                    pnlValue4.Visible = false;
                    break;
                case 3:
                    pnlValue4.Visible = false;
                    break;
                case 4:
                    break;
            }
            if (_intTestID == 710)
            {
                // Field 4 of test 710 is computed by ValidateTextData, so typing into it is
                // blocked.
                txtValue4.ReadOnly = true;
            }
            if (intTemp != -1)
            {
                btnOK.Top = intTemp;
            }
            pnlEnter.Height = btnOK.Top + btnOK.Height + 30;
        }

        /// <summary>
        /// Reads _intTestID to choose the label, so TestID must be set before this call. StartTimer
        /// and Timer_Tick read the same label back.
        /// </summary>
        internal void TestName(string strName)
        {
            if (_intTestID == 260 || _intTestID == 300 || _intTestID == 740 || _intTestID == 800)
            {
                lblManual.Text = strName;
            }
            else
            {
                lblManual1.Text = strName;
            }
        }
        /// <summary>
        /// Attribute to check whether data is received or not.
        /// </summary>
        internal bool TestData
        {
            // The caller sets this to true when the polled data has arrived, and the next tick of
            // a polling test then stops and hides the dialog.
            get
            {
                return _boolReceivedData;
            }
            set
            {
                _boolReceivedData = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only when it was assigned. The child controls in Controls are
            // disposed by the base Form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.pnlTimer = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlEnter = new System.Windows.Forms.Panel();
            this.lblManual1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlValue3 = new System.Windows.Forms.Panel();
            this.txtValue3 = new System.Windows.Forms.TextBox();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.pnlValue4 = new System.Windows.Forms.Panel();
            this.txtValue4 = new System.Windows.Forms.TextBox();
            this.lblValue4 = new System.Windows.Forms.Label();
            this.pnlValue2 = new System.Windows.Forms.Panel();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.pnlValue1 = new System.Windows.Forms.Panel();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlTestPassFail = new System.Windows.Forms.Panel();
            this.lblManual = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnFail = new System.Windows.Forms.Button();
            this.btnPass = new System.Windows.Forms.Button();
            this.lblPassFail = new System.Windows.Forms.Label();
            this.pnlTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlEnter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlValue3.SuspendLayout();
            this.pnlValue4.SuspendLayout();
            this.pnlValue2.SuspendLayout();
            this.pnlValue1.SuspendLayout();
            this.pnlTestPassFail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTimer
            // 
            this.pnlTimer.Controls.Add(this.pictureBox1);
            this.pnlTimer.Controls.Add(this.btnStop);
            this.pnlTimer.Controls.Add(this.lblMessage);
            this.pnlTimer.Location = new System.Drawing.Point(38, 4);
            this.pnlTimer.Name = "pnlTimer";
            this.pnlTimer.Size = new System.Drawing.Size(361, 151);
            this.pnlTimer.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AnsurProSimVti.Properties.Resources.Timere;
            this.pictureBox1.Location = new System.Drawing.Point(144, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 41);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(121, 125);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "21054::&Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(3, 55);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMessage.Size = new System.Drawing.Size(353, 59);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "00000:: stops in %%1 second%%2, please click on stop button to stop test";
            // 
            // pnlEnter
            // 
            this.pnlEnter.Controls.Add(this.lblManual1);
            this.pnlEnter.Controls.Add(this.pictureBox2);
            this.pnlEnter.Controls.Add(this.pnlValue3);
            this.pnlEnter.Controls.Add(this.pnlValue4);
            this.pnlEnter.Controls.Add(this.pnlValue2);
            this.pnlEnter.Controls.Add(this.pnlValue1);
            this.pnlEnter.Controls.Add(this.lblMainTitle);
            this.pnlEnter.Controls.Add(this.btnOK);
            this.pnlEnter.Location = new System.Drawing.Point(2, 164);
            this.pnlEnter.Name = "pnlEnter";
            this.pnlEnter.Size = new System.Drawing.Size(379, 232);
            this.pnlEnter.TabIndex = 7;
            // 
            // lblManual1
            // 
            this.lblManual1.AutoSize = true;
            this.lblManual1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManual1.Location = new System.Drawing.Point(67, 11);
            this.lblManual1.Name = "lblManual1";
            this.lblManual1.Size = new System.Drawing.Size(0, 18);
            this.lblManual1.TabIndex = 23;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AnsurProSimVti.Properties.Resources.pencil;
            this.pictureBox2.Location = new System.Drawing.Point(5, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(58, 50);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // pnlValue3
            // 
            this.pnlValue3.Controls.Add(this.txtValue3);
            this.pnlValue3.Controls.Add(this.lblValue3);
            this.pnlValue3.Location = new System.Drawing.Point(65, 127);
            this.pnlValue3.Name = "pnlValue3";
            this.pnlValue3.Size = new System.Drawing.Size(254, 33);
            this.pnlValue3.TabIndex = 17;
            // 
            // txtValue3
            // 
            this.txtValue3.Location = new System.Drawing.Point(190, 7);
            this.txtValue3.MaxLength = 10;
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.Size = new System.Drawing.Size(47, 20);
            this.txtValue3.TabIndex = 13;
            this.txtValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue3.TextChanged += new System.EventHandler(this.txtValue3_TextChanged);
            this.txtValue3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue3_KeyPress);
            // 
            // lblValue3
            // 
            this.lblValue3.AutoSize = true;
            this.lblValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue3.Location = new System.Drawing.Point(3, 7);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Size = new System.Drawing.Size(50, 16);
            this.lblValue3.TabIndex = 12;
            this.lblValue3.Text = "Value3";
            // 
            // pnlValue4
            // 
            this.pnlValue4.Controls.Add(this.txtValue4);
            this.pnlValue4.Controls.Add(this.lblValue4);
            this.pnlValue4.Location = new System.Drawing.Point(65, 161);
            this.pnlValue4.Name = "pnlValue4";
            this.pnlValue4.Size = new System.Drawing.Size(254, 33);
            this.pnlValue4.TabIndex = 17;
            // 
            // txtValue4
            // 
            this.txtValue4.Location = new System.Drawing.Point(190, 7);
            this.txtValue4.MaxLength = 10;
            this.txtValue4.Name = "txtValue4";
            this.txtValue4.Size = new System.Drawing.Size(47, 20);
            this.txtValue4.TabIndex = 16;
            this.txtValue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue4.TextChanged += new System.EventHandler(this.txtValue4_TextChanged);
            this.txtValue4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue4_KeyPress);
            // 
            // lblValue4
            // 
            this.lblValue4.AutoSize = true;
            this.lblValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue4.Location = new System.Drawing.Point(3, 7);
            this.lblValue4.Name = "lblValue4";
            this.lblValue4.Size = new System.Drawing.Size(50, 16);
            this.lblValue4.TabIndex = 15;
            this.lblValue4.Text = "Value4";
            // 
            // pnlValue2
            // 
            this.pnlValue2.Controls.Add(this.txtValue2);
            this.pnlValue2.Controls.Add(this.lblValue2);
            this.pnlValue2.Location = new System.Drawing.Point(65, 95);
            this.pnlValue2.Name = "pnlValue2";
            this.pnlValue2.Size = new System.Drawing.Size(254, 33);
            this.pnlValue2.TabIndex = 16;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(190, 7);
            this.txtValue2.MaxLength = 10;
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(47, 20);
            this.txtValue2.TabIndex = 11;
            this.txtValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue2.TextChanged += new System.EventHandler(this.txtValue2_TextChanged);
            this.txtValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue2_KeyPress);
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue2.Location = new System.Drawing.Point(3, 7);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(50, 16);
            this.lblValue2.TabIndex = 10;
            this.lblValue2.Text = "Value2";
            // 
            // pnlValue1
            // 
            this.pnlValue1.Controls.Add(this.txtValue1);
            this.pnlValue1.Controls.Add(this.lblValue1);
            this.pnlValue1.Location = new System.Drawing.Point(65, 63);
            this.pnlValue1.Name = "pnlValue1";
            this.pnlValue1.Size = new System.Drawing.Size(254, 32);
            this.pnlValue1.TabIndex = 15;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(190, 7);
            this.txtValue1.MaxLength = 10;
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(47, 20);
            this.txtValue1.TabIndex = 8;
            this.txtValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue1.TextChanged += new System.EventHandler(this.txtValue1_TextChanged);
            this.txtValue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_KeyPress);
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue1.Location = new System.Drawing.Point(3, 7);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(50, 16);
            this.lblValue1.TabIndex = 7;
            this.lblValue1.Text = "Value1";
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AutoSize = true;
            this.lblMainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainTitle.Location = new System.Drawing.Point(67, 36);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(222, 16);
            this.lblMainTitle.TabIndex = 12;
            this.lblMainTitle.Text = "21058::Please enter value from DUT";
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(154, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "21055::&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlTestPassFail
            // 
            this.pnlTestPassFail.Controls.Add(this.lblManual);
            this.pnlTestPassFail.Controls.Add(this.picBox);
            this.pnlTestPassFail.Controls.Add(this.btnFail);
            this.pnlTestPassFail.Controls.Add(this.btnPass);
            this.pnlTestPassFail.Controls.Add(this.lblPassFail);
            this.pnlTestPassFail.Location = new System.Drawing.Point(2, 402);
            this.pnlTestPassFail.Name = "pnlTestPassFail";
            this.pnlTestPassFail.Size = new System.Drawing.Size(426, 154);
            this.pnlTestPassFail.TabIndex = 8;
            this.pnlTestPassFail.Visible = false;
            // 
            // lblManual
            // 
            this.lblManual.AutoSize = true;
            this.lblManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManual.Location = new System.Drawing.Point(67, 9);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(13, 18);
            this.lblManual.TabIndex = 21;
            this.lblManual.Text = " ";
            // 
            // picBox
            // 
            this.picBox.Image = global::AnsurProSimVti.Properties.Resources.pencil;
            this.picBox.Location = new System.Drawing.Point(3, 3);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(58, 50);
            this.picBox.TabIndex = 20;
            this.picBox.TabStop = false;
            // 
            // btnFail
            // 
            this.btnFail.Location = new System.Drawing.Point(325, 119);
            this.btnFail.Name = "btnFail";
            this.btnFail.Size = new System.Drawing.Size(75, 23);
            this.btnFail.TabIndex = 2;
            this.btnFail.Text = "21057::&Fail";
            this.btnFail.UseVisualStyleBackColor = true;
            this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
            // 
            // btnPass
            // 
            this.btnPass.Location = new System.Drawing.Point(244, 119);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(75, 23);
            this.btnPass.TabIndex = 1;
            this.btnPass.Text = "21056::&Pass";
            this.btnPass.UseVisualStyleBackColor = true;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // lblPassFail
            // 
            this.lblPassFail.AutoSize = true;
            this.lblPassFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassFail.Location = new System.Drawing.Point(69, 37);
            this.lblPassFail.Name = "lblPassFail";
            this.lblPassFail.Size = new System.Drawing.Size(372, 16);
            this.lblPassFail.TabIndex = 0;
            this.lblPassFail.Text = "21059::Please click on \'Pass\' or \'Fail\' button to conclude this test";
            // 
            // TimerAnimation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 160);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTestPassFail);
            this.Controls.Add(this.pnlEnter);
            this.Controls.Add(this.pnlTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerAnimation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "20406::Test Result";
            this.pnlTimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlEnter.ResumeLayout(false);
            this.pnlEnter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlValue3.ResumeLayout(false);
            this.pnlValue3.PerformLayout();
            this.pnlValue4.ResumeLayout(false);
            this.pnlValue4.PerformLayout();
            this.pnlValue2.ResumeLayout(false);
            this.pnlValue2.PerformLayout();
            this.pnlValue1.ResumeLayout(false);
            this.pnlValue1.PerformLayout();
            this.pnlTestPassFail.ResumeLayout(false);
            this.pnlTestPassFail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
