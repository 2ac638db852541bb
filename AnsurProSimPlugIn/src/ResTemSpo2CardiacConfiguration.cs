/*
 * Edits the settings of four ProSim tests in a single panel of labelled rows built with the row
 * helpers of SettingRowsPanel, each row kept in _dicRows under its control. Initialize casts the
 * host's data, fills the lists, loads every stored value with booInit raised, then shows the rows
 * of the test, applies the ProSim view lock and sizes the groups. Setting_Changed finds the
 * setting by its sender, writes it into the configuration and sends "Change" to the host; edits in
 * the test guide control send "Change" as well. The Resize handler divides the height between the
 * two groups and the help text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The setup panel of respiration (300), temperature (400), cardiac output (600) and SpO2
    /// (800), bound to the ResTempSpo2CardiacConfig of the ConfigurationData that Initialize is
    /// given, the way IBPConfiguration binds IBPConfig. Every list keeps the order of the index
    /// the configuration stores and GenerateCommand, the report and Load/Save read; values kept
    /// in hundredths (custom transmission, perfusion, SpMet, SpCo, SpHb) are edited as decimals.
    /// Each test shows only its own rows.
    /// </summary>
    public class ResTemSpo2CardiacConfiguration : SettingRowsPanel, ICustomControl
    {
        /// <summary>
        /// Set by the host through ICustomControl.CallBack and passed as it stands to
        /// SendCallBackChange.
        /// </summary>
        ICallBack _icbEvent = null;
        bool boolLocked;
        /// <summary>
        /// While true, change handlers neither store nor report.
        /// </summary>
        bool booInit = false;
        /// <summary>
        /// The block of the current test, taken from _cdConfiguration by Initialize; while it is
        /// null, Setting_Changed does nothing.
        /// </summary>
        ResTempSpo2CardiacConfig _rtscConfiguration = null;
        /// <summary>
        /// Kept for InitGUI's amplitude labels and for the test ID and test guide settings read in
        /// Initialize.
        /// </summary>
        ConfigurationData _cdConfiguration = null;
        /// <summary>
        /// Chooses the visible rows and the group title; an ID other than 300, 400, 600 or 800
        /// shows only the duration rows under the SpO2 title.
        /// </summary>
        int intTestID = 0;

        private GroupBox grpRTS;
        private GroupBox grpTGSettings;
        private AxansurView.AxXTestGuideSettings axtgSettings;
        private AxansurView.AxXHelpText HelpText;
        private ComboBox cboProSimModel, cboWaveResp, cboRatio, cboAmplitude, cboRespLead, cboBaseLine, cboTemperature;
        private ComboBox cboWaveCardiac, cboBaseTemp, cboInjectTemp, cboBrand, cboTransmission, cboAmbientLight;
        private NumericUpDown nudRate, nudCurve, nudCustTrans, nudRespiration, nudHeartRate, nudPerfusion, nudSpO2, nudSpMet, nudSpCo, nudSpHb, nudDuration;
        private CheckBox chkApnea, chkIndefinite;

        #region Initialization
        public ResTemSpo2CardiacConfiguration()
        {
            try
            {
                InitializeComponent();
                // Wired after InitializeComponent because the handler reads HelpText and both
                // groups.
                this.Resize += new EventHandler(ResTemSpo2CardiacConfiguration_Resize);
                axtgSettings.Change += new EventHandler(axtgSettings_Change);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates both groups and the help text and adds the rows in display order into
        /// flpSettings, which sits in the left group. Two label keys appear twice (Wave,
        /// Transmission); the rows stay apart because _dicRows is looked up by control, not by
        /// label.
        /// </summary>
        private void InitializeComponent()
        {
            grpRTS = new GroupBox();
            grpTGSettings = new GroupBox();
            axtgSettings = new AxansurView.AxXTestGuideSettings();
            HelpText = new AxansurView.AxXHelpText();
            grpRTS.SetBounds(0, 0, 420, 400);
            grpRTS.Controls.Add(flpSettings);
            grpTGSettings.Text = "20384::Test Guide Settings";
            grpTGSettings.SetBounds(425, 0, 180, 400);
            axtgSettings.SetBounds(9, 30, 160, 261);
            grpTGSettings.Controls.Add(axtgSettings);
            HelpText.Dock = DockStyle.Bottom;
            HelpText.Height = 36;

            cboProSimModel = AddCombo("20377::ProSim Model");
            cboWaveResp = AddCombo("20910::Wave");
            nudRate = AddNumeric("20602::Rate", 1, 150, 0);
            chkApnea = AddCheck("20369::Apnea");
            cboRatio = AddCombo("20916::Ratio");
            cboAmplitude = AddCombo("20907::Amplitude");
            cboRespLead = AddCombo("20917::Respiration Lead");
            cboTemperature = AddCombo("20603::Temperature");
            cboWaveCardiac = AddCombo("20910::Wave");
            cboBaseTemp = AddCombo("20923::Baseline Temperature");
            cboInjectTemp = AddCombo("20924::Injectate Temperature");
            cboBrand = AddCombo("20930::Brand");
            nudCurve = AddNumeric("21075::Custom R-Curve", 0, 99, 0);
            cboTransmission = AddCombo("20931::Transmission");
            nudCustTrans = AddNumeric("20931::Transmission", 0.01m, 300m, 2);
            nudRespiration = AddNumeric("20208::Respiration", 0, 150, 0);
            cboAmbientLight = AddCombo("20932::Ambient Light");
            nudHeartRate = AddNumeric("20601::Heart Rate", 20, 350, 0);
            nudPerfusion = AddNumeric("20933::Perfusion", 0.01m, 20m, 2);
            nudSpO2 = AddNumeric("20934::SpO2 Saturation", 0, 100, 0);
            nudSpMet = AddNumeric("20935::SpMet", 0, 100, 2);
            nudSpCo = AddNumeric("20936::SpCo", 0, 100, 2);
            nudSpHb = AddNumeric("20937::SpHb", 0, 30, 2);
            cboBaseLine = AddCombo("20915::Baseline");
            nudDuration = AddNumeric("20380::Duration", 1, 300, 0);
            chkIndefinite = AddCheck("20909::Indefinite");

            this.Controls.Add(grpRTS);
            this.Controls.Add(grpTGSettings);
            this.Controls.Add(HelpText);
            this.Size = new Size(745, 392);
        }

        /// <summary>
        /// The item order here is the stored index, as GenerateCommand and the report read it.
        /// </summary>
        void InitGUI()
        {
            try
            {
                // Row labels sit in the panels of _dicRows, so they are translated apart from the
                // panel's own controls.
                GlobalClasses.TranslateCtrls(this.Controls);
                foreach (Panel pnlRow in _dicRows.Values)
                    GlobalClasses.TranslateCtrls(pnlRow.Controls);
                Fill(cboProSimModel, "20001::ProSim 6", "20002::ProSim 8");
                Fill(cboWaveResp, "20291::Normal", "20292::Ventilated");
                cboRatio.Items.Clear();
                // Index 0 is 1:1 and index 4 is 1:5.
                for (int i = 1; i <= 5; i++)
                    cboRatio.Items.Add("1:" + i);
                // The respiration scale of MakeAmplitudeCommand, as sent.
                cboAmplitude.Items.Clear();
                // Gives 37 items for indices 0 to 36. This needs _cdConfiguration, which
                // Initialize sets before calling InitGUI.
                for (int i = 0; i <= 36; i++)
                    cboAmplitude.Items.Add(_cdConfiguration.MakeAmplitudeCommand(i).Replace("|", string.Empty) + " " + GlobalClasses.Translate("20661::Ohm"));
                Fill(cboRespLead, "LA", "LL");
                Fill(cboBaseLine, "500", "1000", "1500", "2000");
                // Index i is 30 + 0.5 × i °C.
                cboTemperature.Items.Clear();
                // Gives 25 items from 30.0 to 42.0 °C; index 4, for example, shows 32.0 °C.
                for (int i = 0; i <= 24; i++)
                    cboTemperature.Items.Add((30 + i * 0.5).ToString("0.0") + " " + GlobalClasses.Translate("20662::°C"));
                string strLMin = " " + GlobalClasses.Translate("20655::L/min");
                // Indices 0 to 2 are flows and 3 to 5 are special waves.
                Fill(cboWaveCardiac, "2.5" + strLMin, "5" + strLMin, "10" + strLMin, "20306::Faulty Injectate", "20307::LR Shunt", "20308::Calibrated Pulse");
                Fill(cboBaseTemp, "36 °C", "37 °C", "38 °C");
                Fill(cboInjectTemp, "0 °C", "24 °C");
                // Custom R-Curve lands at index 10, the index DisplayGroupBox tests to show
                // nudCurve.
                Fill(cboBrand, "20325::Nellcor", "20326::Masimo", "20328::Masimo Rainbow", "20329::Nonin", "20330::GE", "20331::Philips",
                    "20332::Nihon Khoden", "20334::Mindray", "20335::BCI", "21069::Other", "21075::Custom R-Curve");
                // Custom is index 4, the index that shows nudCustTrans.
                Fill(cboTransmission, "20367::Dark, Thick Finger", "20366::Medium Finger", "20365::Light, Thin Finger", "20368::Neonatal Foot", "Custom");
                // Off, sunlight and indoor DC, indoor 50 and 60 Hz, then indoor 1 to 10 kHz.
                Fill(cboAmbientLight, "20209::Off", "20341::Sunlight (DC)", "20340::Indoor – DC");
                cboAmbientLight.Items.Add(GlobalClasses.Translate("20339::Indoor – ") + " 50 " + GlobalClasses.Translate("20657::Hz"));
                cboAmbientLight.Items.Add(GlobalClasses.Translate("20339::Indoor – ") + " 60 " + GlobalClasses.Translate("20657::Hz"));
                // Makes 15 items in all: indices 3 and 4 are 50 and 60 Hz, and index 5 + k − 1 is
                // k kHz, so index 7 is 3 kHz.
                for (int i = 1; i <= 10; i++)
                    cboAmbientLight.Items.Add(GlobalClasses.Translate("20339::Indoor – ") + " " + i + " " + GlobalClasses.Translate("20658::kHz"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Shows the rows of the test; the curve and the custom transmission only with their
        /// choice, the rate only without apnea.
        /// </summary>
        private void DisplayGroupBox()
        {
            try
            {
                // Every row is hidden first, so rows of another test or an earlier choice do not
                // stay visible.
                foreach (Panel pnlRow in _dicRows.Values)
                    pnlRow.Visible = false;
                ShowRows(nudDuration, chkIndefinite);
                switch (intTestID)
                {
                    case 300:
                        // The baseline row is shown by both 300 and 800.
                        ShowRows(cboWaveResp, chkApnea, cboRatio, cboAmplitude, cboRespLead, cboBaseLine);
                        // A checked apnea box hides the rate row; the stored rate is kept.
                        _dicRows[nudRate].Visible = !chkApnea.Checked;
                        break;
                    case 400:
                        ShowRows(cboTemperature);
                        break;
                    case 600:
                        ShowRows(cboWaveCardiac, cboBaseTemp, cboInjectTemp);
                        break;
                    case 800:
                        ShowRows(cboProSimModel, cboBrand, cboTransmission, nudRespiration, cboAmbientLight, nudHeartRate, nudPerfusion,
                            nudSpO2, nudSpMet, nudSpCo, nudSpHb, cboBaseLine);
                        _dicRows[nudCurve].Visible = cboBrand.SelectedIndex == 10;
                        _dicRows[nudCustTrans].Visible = cboTransmission.SelectedIndex == 4;
                        break;
                }
                // Indefinite only disables Duration; the stored duration stays as it is.
                nudDuration.Enabled = !chkIndefinite.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The ProSim view of the host runs only the ProSim 8: the model is set to it and locked.
        /// </summary>
        private void ProSimView()
        {
            // Reads the view flag from the host's translator object. From Initialize, an exception
            // here is shown by its catch.
            if (((ansurCore._GTranslate)GlobalData.Translator).ProSimPlugInView == true)
            {
                cboProSimModel.SelectedIndex = 1;
                // Written directly because booInit is raised when this runs from Initialize, so
                // Setting_Changed would neither store it nor report it.
                _rtscConfiguration.ProSimModelIndex = 1;
                cboProSimModel.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the setting that changed and reports "Change"; apnea, the brand, the
        /// transmission and Indefinite redo the rows that depend on them.
        /// </summary>
        protected override void Setting_Changed(object sender, EventArgs e)
        {
            try
            {
                if (!booInit && _rtscConfiguration != null)
                {
                    ComboBox cbo = sender as ComboBox;
                    // A sender that is not a list yields 0, and only the list branches read it.
                    int intIndex = cbo != null ? cbo.SelectedIndex : 0;
                    NumericUpDown nud = sender as NumericUpDown;
                    // Two-decimal fields are stored in hundredths, so 1.25 becomes 125;
                    // whole-number fields store the value itself, so 72 stays 72.
                    int intValue = nud != null ? (int)Math.Round(nud.Value * (nud.DecimalPlaces == 2 ? 100 : 1)) : 0;
                    // At most one branch matches. A sender in none of them stores nothing but
                    // still reports "Change".
                    if (sender == cboProSimModel) _rtscConfiguration.ProSimModelIndex = intIndex;
                    else if (sender == cboWaveResp) _rtscConfiguration.WaveRespProperty = intIndex;
                    else if (sender == nudRate) _rtscConfiguration.RateProperty = intValue;
                    else if (sender == chkApnea) _rtscConfiguration.RatePropertyOFF = chkApnea.Checked;
                    else if (sender == cboRatio) _rtscConfiguration.RatioProperty = intIndex;
                    else if (sender == cboAmplitude) _rtscConfiguration.AmplitudeProperty = intIndex;
                    else if (sender == cboRespLead) _rtscConfiguration.RespLeadProperty = intIndex;
                    else if (sender == cboBaseLine) _rtscConfiguration.BaseLineIndexProperty = intIndex;
                    else if (sender == cboTemperature) _rtscConfiguration.TemperatureProperty = intIndex;
                    else if (sender == cboWaveCardiac) _rtscConfiguration.WaveCardiaProperty = intIndex;
                    else if (sender == cboBaseTemp) _rtscConfiguration.BaseTempProperty = intIndex;
                    else if (sender == cboInjectTemp) _rtscConfiguration.InjectTempProperty = intIndex;
                    else if (sender == cboBrand) _rtscConfiguration.BrandProperty = intIndex;
                    else if (sender == nudCurve) _rtscConfiguration.CurveIndex = intValue;
                    else if (sender == cboTransmission) _rtscConfiguration.TransmissionProperty = intIndex;
                    else if (sender == nudCustTrans) _rtscConfiguration.CustomTransmission = intValue;
                    else if (sender == nudRespiration) _rtscConfiguration.RespirationProperty = intValue;
                    else if (sender == cboAmbientLight) _rtscConfiguration.AmbientLightProperty = intIndex;
                    else if (sender == nudHeartRate) _rtscConfiguration.HeartRateProperty = intValue;
                    else if (sender == nudPerfusion) _rtscConfiguration.PerfusionProperty = intValue;
                    else if (sender == nudSpO2) _rtscConfiguration.SpO2Property = intValue;
                    else if (sender == nudSpMet) _rtscConfiguration.SpMetProperty = intValue;
                    else if (sender == nudSpCo) _rtscConfiguration.SpCoProperty = intValue;
                    else if (sender == nudSpHb) _rtscConfiguration.SpHbProperty = intValue;
                    else if (sender == nudDuration) _rtscConfiguration.DurationProperty = intValue;
                    else if (sender == chkIndefinite) _rtscConfiguration.IndefiniteProperty = chkIndefinite.Checked ? 1 : 0;

                    // These four settings decide which rows are visible, so the rows are redone
                    // after the value is stored.
                    if (sender == chkApnea || sender == cboBrand || sender == cboTransmission || sender == chkIndefinite)
                        DisplayGroupBox();
                    GlobalClasses.SendCallBackChange(_icbEvent, "Change");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void axtgSettings_Change(object sender, EventArgs e)
        {
            // Only reports the change; no value is copied here.
            if (!booInit)
            {
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }
        }

        private void ResTemSpo2CardiacConfiguration_Resize(object sender, EventArgs e)
        {
            // As in IBPConfiguration: the groups stop above the help text when it leaves them
            // more than 450 twips, otherwise they run to the bottom.
            float f = (Height - HelpText.Height - 5) * 15;
            // f is the height below the groups in twips at 15 per pixel, and the AutoSize result
            // is taken from it. For Height 392 and help 36, f = 5265; a result of 600 leaves 4665,
            // which is above 450, so the groups end at 351.
            float fltHelp = HelpText.AutoSize(f);
            int intHeight = (f - fltHelp) > 450 ? this.Height - HelpText.Height - 5 : this.Height - 5;
            grpRTS.SetBounds(0, 0, grpRTS.Width, intHeight);
            grpTGSettings.SetBounds(grpRTS.Width + 5, 0, grpTGSettings.Width, intHeight);
            // The floor of 0 keeps the test guide control from a negative height when the group is
            // short.
            axtgSettings.Height = Math.Max(0, grpTGSettings.Height - axtgSettings.Top - 5);
        }

        #region ICustomControl Members
        ICallBack ICustomControl.CallBack
        {
            get { return _icbEvent; }
            set { _icbEvent = value; }
        }

        int ICustomControl.hWnd
        {
            get { return this.Handle.ToInt32(); }
        }

        bool ICustomControl.Locked
        {
            get { return boolLocked; }
            set
            {
                boolLocked = value;
                this.Enabled = !value;
            }
        }

        bool ICustomControl.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void ICustomControl.Refresh()
        {
            this.Refresh();
        }

        void ICustomControl.SetFocus()
        {
            return;
        }

        /// <summary>
        /// Binds the panel to the configuration it is given (a ConfigurationData): the
        /// ResTempSpo2CardiacConfig of its test and the test ID. The controls are filled and set
        /// from the stored values with booInit set; the rows of the test, the model lock of the
        /// ProSim view and the help text follow.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                // The cast runs before booInit is raised; a wrong type throws into the catch, and
                // the finally block still lowers booInit.
                _cdConfiguration = (ConfigurationData)vInData;
                booInit = true;
                intTestID = _cdConfiguration.TestID;
                // The cast requires ConfigClassData to return this class, so the panel serves only
                // tests whose data is a ResTempSpo2CardiacConfig.
                _rtscConfiguration = (ResTempSpo2CardiacConfig)_cdConfiguration.ConfigClassData();
                // Runs after _cdConfiguration is set, since the amplitude items come from it.
                InitGUI();
                // Any ID that is not 300, 400 or 600 gets the SpO2 title.
                grpRTS.Text = GlobalClasses.Translate(intTestID == 300 ? "20208::Respiration" : intTestID == 400 ? "20603::Temperature"
                    : intTestID == 600 ? "20609::Cardiac Output" : "20613::SpO2");
                Select(cboProSimModel, _rtscConfiguration.ProSimModelIndex);
                Select(cboWaveResp, _rtscConfiguration.WaveRespProperty);
                SetNumeric(nudRate, _rtscConfiguration.RateProperty);
                // Setting the box with booInit raised stores nothing and reports nothing.
                chkApnea.Checked = _rtscConfiguration.RatePropertyOFF;
                Select(cboRatio, _rtscConfiguration.RatioProperty);
                Select(cboAmplitude, _rtscConfiguration.AmplitudeProperty);
                Select(cboRespLead, _rtscConfiguration.RespLeadProperty);
                Select(cboBaseLine, _rtscConfiguration.BaseLineIndexProperty);
                Select(cboTemperature, _rtscConfiguration.TemperatureProperty);
                Select(cboWaveCardiac, _rtscConfiguration.WaveCardiaProperty);
                Select(cboBaseTemp, _rtscConfiguration.BaseTempProperty);
                Select(cboInjectTemp, _rtscConfiguration.InjectTempProperty);
                Select(cboBrand, _rtscConfiguration.BrandProperty);
                SetNumeric(nudCurve, _rtscConfiguration.CurveIndex);
                Select(cboTransmission, _rtscConfiguration.TransmissionProperty);
                // A stored 250 shows as 2.50.
                SetNumeric(nudCustTrans, _rtscConfiguration.CustomTransmission / 100m);
                SetNumeric(nudRespiration, _rtscConfiguration.RespirationProperty);
                Select(cboAmbientLight, _rtscConfiguration.AmbientLightProperty);
                SetNumeric(nudHeartRate, _rtscConfiguration.HeartRateProperty);
                SetNumeric(nudPerfusion, _rtscConfiguration.PerfusionProperty / 100m);
                SetNumeric(nudSpO2, _rtscConfiguration.SpO2Property);
                SetNumeric(nudSpMet, _rtscConfiguration.SpMetProperty / 100m);
                SetNumeric(nudSpCo, _rtscConfiguration.SpCoProperty / 100m);
                SetNumeric(nudSpHb, _rtscConfiguration.SpHbProperty / 100m);
                SetNumeric(nudDuration, _rtscConfiguration.DurationProperty);
                chkIndefinite.Checked = _rtscConfiguration.IndefiniteProperty == 1;
                // Runs after every value is loaded, because apnea, the brand, the transmission and
                // Indefinite decide the rows.
                DisplayGroupBox();
                // Runs after the stored model is selected, so the forced ProSim 8 replaces it.
                ProSimView();
                axtgSettings.ShowSettings(_cdConfiguration.TestGuideConfiguration);
                HelpText.Caption = LanguageConstants.GetHelpText(intTestID);
                // Sizing is redone after the caption is set, because the resize handler reads the
                // help text's AutoSize.
                ResTemSpo2CardiacConfiguration_Resize(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                booInit = false;
            }
        }
        #endregion
    }
}
