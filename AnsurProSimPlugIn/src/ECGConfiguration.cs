/*
 * Binds the ECG test setup form to the ECGConfig that the host's ConfigurationData provides.
 * Initialize fills the fixed lists, selects each stored index, and then calls DisplayGroupBox.
 * DisplayGroupBox shows the rows of the current test and fills the lists whose items depend on
 * other settings, namely the performance rate, the arrhythmia type and the type variant. When the
 * operator changes a control, Setting_Changed writes its index or value back to the ECGConfig and
 * reports "Change" to the host; changes that affect other rows re-run DisplayGroupBox. The booInit
 * flag is raised while the code itself sets controls, so those programmatic changes are not
 * written back or reported.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// The setup panel of the ECG tests (210–260), bound to the ECGConfig of the
    /// ConfigurationData that Initialize is given, the way IBPConfiguration binds IBPConfig.
    /// Every list keeps the order of the index the configuration stores and GenerateCommand,
    /// the report and Load/Save read; each test shows only its own rows. A change of the
    /// performance wave (220) switches its rate unit between Hz and BPM and raises UnitCallBack.
    /// </summary>
    public class ECGConfiguration : SettingRowsPanel, ICustomControl
    {
        /// <summary>
        /// Raised when the performance wave changes, just before the host is sent "Change".
        /// </summary>
        public event EventHandler UnitCallBack;
        /// <summary>
        /// The host callback set through ICustomControl.CallBack; it is passed to
        /// SendCallBackChange on every reported change and may still be null before the host sets
        /// it.
        /// </summary>
        ICallBack _icbEvent = null;
        /// <summary>
        /// Only mirrors the Locked property; the setter also disables the whole panel.
        /// </summary>
        bool boolLocked;
        /// <summary>
        /// While true, change handlers neither store nor report.
        /// </summary>
        bool booInit = false;
        /// <summary>
        /// Null until Initialize runs; FillPerfRates, FillArrTypes and DisplayGroupBox use it
        /// without a null check, so they must only run after Initialize.
        /// </summary>
        ECGConfig _ecgcConfiguration = null;
        /// <summary>
        /// Also needed by InitGUI, which builds the amplitude list through MakeAmplitudeCommand, so
        /// Initialize must set it before calling InitGUI.
        /// </summary>
        ConfigurationData _cdConfiguration = null;
        /// <summary>
        /// Chooses the rows shown in DisplayGroupBox, and for 260 chooses which rate list receives
        /// RateProperty in Initialize.
        /// </summary>
        int intTestID = 0;

        /// <summary>
        /// The arrhythmia types of each group (Supraventricular, Premature, Ventricular,
        /// Conduction, TV Paced, ACLS) in the order of GenerateCommand's lists for the ProSim 8.
        /// </summary>
        private static readonly string[][] _strArrTypes = {
            new string[] { "21070::Atrial Fibrillation 1", "20223::Atrial Flutter", "20224::Sinus Arrhythmia", "20225::Missed beat at 80 bpm", "20226::Missed beat at 120 bpm", "20227::Atrial Tach", "20228::Paroxysmal ATach", "20229::Nodal Rhythm", "20230::Supra VTach", "21072::Atrial Fibrillation 2" },
            new string[] { "20233::Atrial PAC", "20234::Nodal PNC", "20235::PVC1 Left Vent", "20236::PVC1 LV Early", "20237::PVC1 LV R on T", "20238::PVC2 Right Vent", "20239::PVC2 RV Early", "20240::PVC2 RV R on T", "20241::Multi-focal PVCs" },
            new string[] { "20244::PVCs", "20245::Freq Multi-focal PVCs", "20246::Trigeminy", "20247::Bigeminy", "Runs of PVCs", "20249::Mono VTach", "20250::Poly VTach", "21071::Ventricular Fibrillation 1", "20252::Asystole", "21073::Ventricular Fibrillation 2" },
            new string[] { "20258::1st Degree AV Block", "20259::2nd Degree AV Block Type I, Wen", "20260::2nd Degree AV Block Type II", "20261::3rd Degree AV Block", "20262::Right Bundle Branch Block", "20263::Left Bundle Branch Block" },
            new string[] { "20264::Atrial 80 bpm", "20265::Asynchronous 75 bpm", "20266::Demand with frequent sinus beats", "20267::Demand with occasional sinus beats", "20268::Atrio-Ventricular Sequential", "20269::Non-Capture", "20270::Non-Function" },
            new string[] { "21071::Ventricular Fibrillation 1", "20343::Poly VTach (Unstable)", "20252::Asystole", "20344::Sinus Bradycardia ", "20345::2nd Degree AV Block Type I", "20260::2nd Degree AV Block Type II", "20261::3rd Degree AV Block", "20262::Right Bundle Branch Block", "20263::Left Bundle Branch Block", "Narrow QRS Tach", "Wide QRS Tach", "21070::Atrial Fibrillation 1", "20223::Atrial Flutter", "20354::Mono VTach (Unstable)", "20355::Torsade De Pointes", "21073::Ventricular Fibrillation 2", "21072::Atrial Fibrillation 2" } };

        /// <summary>
        /// The ProSim 6 offers fewer types in the first four groups; its stored index counts in
        /// this short list, and ECGConfig.ArrhythmiaType maps it to the full one.
        /// </summary>
        private static readonly int[][] _intProSim6Types = { new int[] { 0, 2 }, new int[] { 0, 8 }, new int[] { 3, 5, 6, 7, 8, 9 }, new int[] { 1, 4 }, null, null };

        private GroupBox grpECG;
        private GroupBox grpTGSettings;
        /// <summary>
        /// Edits the test guide settings of the configuration; its changes are only reported here,
        /// not stored by this panel.
        /// </summary>
        private AxansurView.AxXTestGuideSettings axtgSettings;
        private AxansurView.AxXHelpText HelpText;
        private ComboBox cboProSimModel, cboPatient, cboAxis, cboSTDeviation, cboArtifactType, cboArtifactSize, cboArtifactLead;
        private ComboBox cboPerfWave, cboPerfRate, cboWidth, cboRate, cboTWaveAmp, cboArrhythmia, cboArrType, cboType;
        /// <summary>
        /// cboPVCRate (test 260) and cboRate (tests 230 and 240) both write RateProperty, so the
        /// stored index means a different list depending on the test.
        /// </summary>
        private ComboBox cboPVCRate, cboNoOfPVC, cboPolyVT, cboAtrWidth, cboAtrAmp, cboAtrPol, cboVentWidth, cboVentAmp, cboVentPol, cboAmplitude;
        /// <summary>
        /// The ranges are set in InitializeComponent: heart rate 10–360, arrhythmia rate 120–300,
        /// duration 1–300.
        /// </summary>
        private NumericUpDown nudHeartRate, nudRateArr, nudDuration;
        private CheckBox chkIndefinite;
        /// <summary>
        /// Read-only text filled in InitGUI and shown for test 250; it is bound to no ECGConfig
        /// property.
        /// </summary>
        private TextBox txtFixed;

        #region Initialization
        public ECGConfiguration()
        {
            try
            {
                // Builds every control, but the lists stay empty until Initialize calls InitGUI.
                InitializeComponent();
                this.Resize += new EventHandler(ECGConfiguration_Resize);
                // Test guide edits only raise "Change"; nothing in this panel stores them.
                axtgSettings.Change += new EventHandler(axtgSettings_Change);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds the rows top to bottom in display order; labels are language keys that InitGUI
        /// translates once the panel is initialized.
        /// </summary>
        private void InitializeComponent()
        {
            grpECG = new GroupBox();
            grpTGSettings = new GroupBox();
            axtgSettings = new AxansurView.AxXTestGuideSettings();
            HelpText = new AxansurView.AxXHelpText();
            grpECG.Text = "ECG";
            grpECG.SetBounds(0, 0, 420, 400);
            grpECG.Controls.Add(flpSettings);
            grpTGSettings.Text = "20384::Test Guide Settings";
            grpTGSettings.SetBounds(425, 0, 180, 400);
            axtgSettings.SetBounds(9, 30, 160, 261);
            grpTGSettings.Controls.Add(axtgSettings);
            HelpText.Dock = DockStyle.Bottom;
            HelpText.Height = 36;

            cboProSimModel = AddCombo("20377::ProSim Model");
            cboPatient = AddCombo("20901::Patient");
            nudHeartRate = AddNumeric("20601::Heart Rate", 10, 360, 0);
            cboAxis = AddCombo("20905::Axis");
            cboSTDeviation = AddCombo("20906::ST Deviation");
            cboPerfWave = AddCombo("20910::Wave");
            cboPerfRate = AddCombo("20602::Rate");
            cboArrhythmia = AddCombo("20913::Arrhythmia");
            cboArrType = AddCombo("20914::Arrhythmia Type");
            cboType = AddCombo("20342::Type");
            cboPVCRate = AddCombo("20602::Rate");
            cboNoOfPVC = AddCombo("20244::PVCs");
            nudRateArr = AddNumeric("20602::Rate", 120, 300, 0);
            cboPolyVT = AddCombo("20342::Type");
            cboAtrWidth = AddCombo("20946::Atrial Width");
            cboAtrAmp = AddCombo("20947::Atrial Amplitude");
            cboAtrPol = AddCombo("20948::Atrial Polarity");
            cboVentWidth = AddCombo("20949::Vent Width");
            cboVentAmp = AddCombo("20950::Vent Amplitude");
            cboVentPol = AddCombo("20951::Vent Polarity");
            cboWidth = AddCombo("20911::Width");
            cboRate = AddCombo("20602::Rate");
            txtFixed = new TextBox();
            txtFixed.ReadOnly = true;
            AddRow("20911::Width", txtFixed);
            cboTWaveAmp = AddCombo("20912::T Wave Amplitude");
            cboArtifactType = AddCombo("20904::Artifact Type");
            cboArtifactSize = AddCombo("20903::Artifact Size");
            cboArtifactLead = AddCombo("20902::Artifact Lead");
            cboAmplitude = AddCombo("20907::Amplitude");
            nudDuration = AddNumeric("20380::Duration", 1, 300, 0);
            chkIndefinite = AddCheck("20909::Indefinite");

            this.Controls.Add(grpECG);
            this.Controls.Add(grpTGSettings);
            this.Controls.Add(HelpText);
            this.Size = new Size(740, 287);
        }

        /// <summary>
        /// The item order here is the stored index, as GenerateCommand and the report read it.
        /// </summary>
        void InitGUI()
        {
            try
            {
                // Translates the group boxes and help text first; the row panels are then
                // translated separately through _dicRows.
                GlobalClasses.TranslateCtrls(this.Controls);
                foreach (Panel pnlRow in _dicRows.Values)
                    GlobalClasses.TranslateCtrls(pnlRow.Controls);
                // Index 0 is the ProSim 6 and 1 is the ProSim 8, the values FillArrTypes and
                // ProSimView test.
                Fill(cboProSimModel, "20001::ProSim 6", "20002::ProSim 8");
                Fill(cboPatient, "20201::Adult", "20202::Pediatric");
                Fill(cboAxis, "20203::Intermediate", "20204::Horizontal", "20205::Vertical");
                // Index 0–7 is -0.80 to -0.10, 8 -0.05, 9 0.00, 10 +0.05, 11–18 +0.10 to +0.80 mV.
                cboSTDeviation.Items.Clear();
                // Builds 19 items. For example, i = 3 gives -0.8 + 0.3 = "-0.50", i = 9 gives
                // "0.00", and i = 12 gives "+0.20".
                for (int i = 0; i <= 18; i++)
                {
                    // The float sums are not exact (i = 7 gives about -0.1), but the two-decimal
                    // format rounds them for display.
                    float fltST = i < 8 ? -0.8f + i * 0.1f : (i > 10 ? (i - 10) * 0.1f : (i - 9) * 0.05f);
                    // The format string shows a sign on any nonzero value and plain "0.00" at
                    // zero.
                    cboSTDeviation.Items.Add(fltST.ToString("+0.00;-0.00;0.00") + " " + GlobalClasses.Translate("20653::mV"));
                }
                // Index 1 (sine) and 3 (pulse) are the cases FillPerfRates switches on; 0 and 2
                // take its default list.
                Fill(cboPerfWave, "20211::Square", "20212::Sine", "20213::Triangle", "20214::Pulse");
                // This order is the group index into _strArrTypes and _intProSim6Types.
                Fill(cboArrhythmia, "20215::Supraventricular", "20216::Premature", "20218::Ventricular", "20219::Conduction", "20220::TV Paced", "20221::ACLS");
                Fill(cboPVCRate, "20356::6 per minute", "20357::12 per minute", "20358::24 per minute");
                Fill(cboNoOfPVC, "20359::Pair of PVCs", "20360::Run of 5 PVCs", "20361::Run of 11 PVCs");
                cboPolyVT.Items.Clear();
                // Items "Type 1" to "Type 5" sit at indices 0–4, which PolyVTachProperty stores.
                for (int i = 1; i <= 5; i++)
                    cboPolyVT.Items.Add(GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + i);
                foreach (ComboBox cbo in new ComboBox[] { cboAtrWidth, cboVentWidth })
                    Fill(cbo, "0.1", "0.2", "0.5", "1.0", "1.5", "2.0");
                // Index 0–10 is 0 to 20 in steps of 2, then 50, 100, 200, 500 and 700.
                foreach (ComboBox cbo in new ComboBox[] { cboAtrAmp, cboVentAmp })
                {
                    cbo.Items.Clear();
                    // Produces 16 items in all. For example, index 5 is "10", 11 is "50" and 15 is
                    // "700".
                    for (int i = 0; i <= 10; i++)
                        cbo.Items.Add((i * 2).ToString());
                    cbo.Items.AddRange(new object[] { "50", "100", "200", "500", "700" });
                }
                // Index 0 (Positive) is stored as true; Setting_Changed and Initialize both
                // convert between the index and the bool.
                Fill(cboAtrPol, "20953::Positive", "20954::Negative");
                Fill(cboVentPol, "20953::Positive", "20954::Negative");
                // Index 0–5 is 8 to 18 ms in steps of 2, 6 and up 20 ms and up in steps of 10.
                cboWidth.Items.Clear();
                // Produces 25 items. For example, i = 5 is "18 ms", i = 6 is "20 ms" and i = 24 is
                // "200 ms".
                for (int i = 0; i <= 24; i++)
                    cboWidth.Items.Add((i < 6 ? 8 + i * 2 : 20 + (i - 6) * 10).ToString() + " " + GlobalClasses.Translate("20659::ms"));
                Fill(cboRate, "30", "60", "80", "120", "200", "250");
                cboTWaveAmp.Items.Clear();
                // Produces 16 items from 0 % to 150 % in steps of 10.
                for (int i = 0; i <= 15; i++)
                    cboTWaveAmp.Items.Add((i * 10).ToString() + " %");
                Fill(cboArtifactType, "20209::Off", "50 Hz", "60 Hz", "20206::Muscular", "20207::Baseline Wander", "20208::Respiration");
                Fill(cboArtifactSize, "100 %", "50 %", "25 %");
                Fill(cboArtifactLead, "20210::All Leads", "RA", "LL", "LA", "V1", "V2", "V3", "V4", "V5", "V6");
                // Index 0–9 is 0.05 to 0.50 mV, 10 and up 0.75 mV and up in steps of 0.25, as sent.
                cboAmplitude.Items.Clear();
                // Each label is the amplitude text from MakeAmplitudeCommand with its '|' removed,
                // so the list shows exactly what would be sent; 28 items in all.
                for (int i = 0; i <= 27; i++)
                    cboAmplitude.Items.Add(_cdConfiguration.MakeAmplitudeCommand(i).Replace("|", string.Empty) + " " + GlobalClasses.Translate("20653::mV"));
                // The text is fixed: only the units are translated.
                txtFixed.Text = "180 " + GlobalClasses.Translate("20659::ms") + ", 80 " + GlobalClasses.Translate("20652::BPM");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Fills the rate list of the performance wave: Hz for square, sine and triangle, BPM for
        /// pulse (the lists of GenerateCommand).
        /// </summary>
        private void FillPerfRates()
        {
            string strHz = " " + GlobalClasses.Translate("20657::Hz");
            string strBPM = " " + GlobalClasses.Translate("20652::BPM");
            cboPerfRate.Items.Clear();
            // The wave index is read from the configuration, not from cboPerfWave, so the list
            // always follows the stored wave.
            switch (_ecgcConfiguration.PerfWaveProperty)
            {
                // Sine offers 13 rates in Hz.
                case 1:
                    foreach (string strRate in "0.05,0.5,1,2,5,10,25,30,40,50,60,100,150".Split(','))
                        cboPerfRate.Items.Add(strRate + strHz);
                    break;
                // Pulse is given in BPM with two rates.
                case 3:
                    cboPerfRate.Items.AddRange(new object[] { "30" + strBPM, "60" + strBPM });
                    break;
                // Square, triangle and any other index get three Hz rates. Since each list has a
                // different length, Setting_Changed resets the rate to 0 whenever the wave
                // changes.
                default:
                    cboPerfRate.Items.AddRange(new object[] { "0.125" + strHz, "2.0" + strHz, "2.5" + strHz });
                    break;
            }
        }

        /// <summary>
        /// Fills the type list of the arrhythmia group for the model: the short list of the
        /// ProSim 6 where it has one.
        /// </summary>
        private void FillArrTypes()
        {
            // An unset group (-1) falls back to group 0.
            int intGroup = Math.Max(0, _ecgcConfiguration.ArrhythmiaProperty);
            string[] strTypes = _strArrTypes[intGroup];
            cboArrType.Items.Clear();
            // Groups 4 and 5 have no short list, so even the ProSim 6 shows their full list. For
            // example, the ProSim 6 in group 2 shows six types, and list index 1 is full entry 5,
            // "Mono VTach".
            if (_ecgcConfiguration.ProSimModelProperty == 0 && _intProSim6Types[intGroup] != null)
            {
                foreach (int intType in _intProSim6Types[intGroup])
                    cboArrType.Items.Add(GlobalClasses.Translate(strTypes[intType]));
            }
            else
            {
                // The full list is used for the ProSim 8 or where the ProSim 6 has no short list;
                // list index equals full index.
                foreach (string strType in strTypes)
                    cboArrType.Items.Add(GlobalClasses.Translate(strType));
            }
        }

        /// <summary>
        /// Fills the variant list of the chosen type: coarse or fine for the fibrillations, sinus
        /// or SVT for the QRS tachycardias of ACLS. Returns false when the type has none.
        /// </summary>
        private bool FillTypeVariants(int intGroup, int intType)
        {
            // intType is an index into the full list. Coarse and fine apply to Atrial Fibrillation
            // 1 and 2 (group 0: 0, 9), Ventricular Fibrillation 1 and 2 (group 2: 7, 9) and the
            // four fibrillations of ACLS (group 5: 0, 11, 15, 16).
            if ((intGroup == 0 && (intType == 0 || intType == 9)) || (intGroup == 2 && (intType == 7 || intType == 9))
                || (intGroup == 5 && (intType == 0 || intType == 11 || intType == 15 || intType == 16)))
                Fill(cboType, "20231::Coarse", "20232::Fine");
            else if (intGroup == 5 && intType == 9)
                Fill(cboType, "20350::Narrow QRS Tach Sinus", "20351::Narrow QRS Tach SVT");
            else if (intGroup == 5 && intType == 10)
                Fill(cboType, "20352::Wide QRS Tach Sinus", "20353::Wide QRS Tach SVT");
            else
                return false;
            return true;
        }

        /// <summary>
        /// Shows the rows of the test and, for 210 and 260, of the patient and the arrhythmia
        /// chosen; fills the lists that depend on other settings and selects the stored values.
        /// </summary>
        private void DisplayGroupBox()
        {
            // Keeps the caller's flag rather than clearing it afterwards, because Initialize calls
            // this while booInit is already true and needs it to stay true.
            bool boolWasInit = booInit;
            // Refilling and selecting lists below changes selections, which must not be written
            // back or reported.
            booInit = true;
            try
            {
                // Every row is hidden first; each case then shows only what its test uses.
                foreach (Panel pnlRow in _dicRows.Values)
                    pnlRow.Visible = false;
                // Amplitude, duration and the indefinite check are shown for every test.
                ShowRows(cboAmplitude, nudDuration, chkIndefinite);
                switch (intTestID)
                {
                    case 210:
                        ShowRows(cboProSimModel, cboPatient, nudHeartRate, cboAxis, cboArtifactType, cboArtifactSize, cboArtifactLead);
                        // ST deviation is shown only for patient index 0 (Adult).
                        _dicRows[cboSTDeviation].Visible = _ecgcConfiguration.PatientProperty == 0;
                        break;
                    case 220:
                        ShowRows(cboProSimModel, cboPerfWave, cboPerfRate);
                        // The rate list is refilled for the stored wave before the stored rate
                        // index is selected in it.
                        FillPerfRates();
                        Select(cboPerfRate, _ecgcConfiguration.PerfRateProperty);
                        break;
                    case 230:
                    case 240:
                        ShowRows(cboWidth, cboRate);
                        break;
                    case 250:
                        ShowRows(txtFixed, cboTWaveAmp);
                        break;
                    case 260:
                        ShowRows(cboProSimModel, cboArrhythmia, cboArrType, cboArtifactType, cboArtifactSize, cboArtifactLead);
                        // The type list depends on both the model and the group, so it is rebuilt
                        // on each call.
                        FillArrTypes();
                        Select(cboArrType, _ecgcConfiguration.ArrTypeProperty);
                        // The group is used raw, while the type is the full-list index from
                        // ArrhythmiaType, so the checks below hold for both models.
                        int intGroup = _ecgcConfiguration.ArrhythmiaProperty;
                        int intType = _ecgcConfiguration.ArrhythmiaType();
                        // The variant row appears only for types that have variants; otherwise it
                        // stays hidden.
                        if (FillTypeVariants(intGroup, intType))
                        {
                            ShowRows(cboType);
                            Select(cboType, _ecgcConfiguration.TypeProperty);
                        }
                        if (intGroup == 2)
                        {
                            // In the Ventricular group: PVCs (0) show their rate, Runs of PVCs (4)
                            // their count, Mono VTach (5) its numeric rate and Poly VTach (6) its
                            // type.
                            _dicRows[cboPVCRate].Visible = intType == 0;
                            _dicRows[cboNoOfPVC].Visible = intType == 4;
                            _dicRows[nudRateArr].Visible = intType == 5;
                            _dicRows[cboPolyVT].Visible = intType == 6;
                        }
                        else if (intGroup == 4)
                        {
                            // Atrial and AV sequential pacing use the atrial pacer, every other
                            // type and AV sequential the ventricular one.
                            bool boolAtrial = intType == 0 || intType == 4;
                            // For example, type 4 (AV sequential) shows both pacer sets, while
                            // type 0 shows only the atrial one.
                            _dicRows[cboAtrWidth].Visible = _dicRows[cboAtrAmp].Visible = _dicRows[cboAtrPol].Visible = boolAtrial;
                            _dicRows[cboVentWidth].Visible = _dicRows[cboVentAmp].Visible = _dicRows[cboVentPol].Visible = intType != 0;
                        }
                        break;
                }
                // The duration is locked while Indefinite is checked; checking it re-runs this
                // method through Setting_Changed.
                nudDuration.Enabled = !chkIndefinite.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                booInit = boolWasInit;
            }
        }

        /// <summary>
        /// The ProSim view of the host runs only the ProSim 8: the model is set to it and locked.
        /// </summary>
        private void ProSimView()
        {
            // Reads the view flag from the global translator object, which is cast to the core
            // translator type.
            if (((ansurCore._GTranslate)GlobalData.Translator).ProSimPlugInView == true)
            {
                // Runs while Initialize holds booInit, so the selection is not stored by
                // Setting_Changed; the model is therefore written to the configuration directly.
                cboProSimModel.SelectedIndex = 1;
                _ecgcConfiguration.ProSimModelProperty = 1;
                cboProSimModel.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the setting that changed and reports "Change". A change of the model, the
        /// patient, the wave, the group or the type redoes the rows that depend on it; a new
        /// group or model starts at the first type.
        /// </summary>
        protected override void Setting_Changed(object sender, EventArgs e)
        {
            try
            {
                // Ignores events raised while the panel fills itself, and any raised before
                // Initialize.
                if (!booInit && _ecgcConfiguration != null)
                {
                    ComboBox cbo = sender as ComboBox;
                    // Numeric and check box senders have no list index; their branches read their
                    // own values instead.
                    int intIndex = cbo != null ? cbo.SelectedIndex : 0;
                    bool boolLayout = false;
                    // ArrTypeProperty counts in a list whose length depends on the model. For
                    // example, type 7 of the ProSim 8's group 2 has no entry in the ProSim 6's
                    // six-item list, so it is reset to 0.
                    if (sender == cboProSimModel) { _ecgcConfiguration.ProSimModelProperty = intIndex; _ecgcConfiguration.ArrTypeProperty = 0; boolLayout = true; }
                    else if (sender == cboPatient) { _ecgcConfiguration.PatientProperty = intIndex; boolLayout = true; }
                    else if (sender == nudHeartRate) _ecgcConfiguration.HeartRateProperty = (int)nudHeartRate.Value;
                    else if (sender == cboAxis) _ecgcConfiguration.AxisProperty = intIndex;
                    else if (sender == cboSTDeviation) _ecgcConfiguration.STDeviationProperty = intIndex;
                    else if (sender == cboPerfWave) { _ecgcConfiguration.PerfWaveProperty = intIndex; _ecgcConfiguration.PerfRateProperty = 0; boolLayout = true; }
                    else if (sender == cboPerfRate) _ecgcConfiguration.PerfRateProperty = intIndex;
                    else if (sender == cboArrhythmia) { _ecgcConfiguration.ArrhythmiaProperty = intIndex; _ecgcConfiguration.ArrTypeProperty = 0; boolLayout = true; }
                    else if (sender == cboArrType) { _ecgcConfiguration.ArrTypeProperty = intIndex; boolLayout = true; }
                    else if (sender == cboType) _ecgcConfiguration.TypeProperty = intIndex;
                    else if (sender == cboPVCRate || sender == cboRate) _ecgcConfiguration.RateProperty = intIndex;
                    else if (sender == cboNoOfPVC) _ecgcConfiguration.NoOfPVCProperty = intIndex;
                    else if (sender == nudRateArr) _ecgcConfiguration.RateArrProperty = (int)nudRateArr.Value;
                    else if (sender == cboPolyVT) _ecgcConfiguration.PolyVTachProperty = intIndex;
                    else if (sender == cboAtrWidth) _ecgcConfiguration.AtrialWidthProperty = intIndex;
                    else if (sender == cboAtrAmp) _ecgcConfiguration.AtrialAmplitudeProperty = intIndex;
                    else if (sender == cboAtrPol) _ecgcConfiguration.AtrialPolProperty = intIndex == 0;
                    else if (sender == cboVentWidth) _ecgcConfiguration.VentWidthProperty = intIndex;
                    else if (sender == cboVentAmp) _ecgcConfiguration.VentAmplitudeProperty = intIndex;
                    else if (sender == cboVentPol) _ecgcConfiguration.VentricularPolProperty = intIndex == 0;
                    else if (sender == cboWidth) _ecgcConfiguration.WidthProperty = intIndex;
                    else if (sender == cboTWaveAmp) _ecgcConfiguration.TWaveAmpProperty = intIndex;
                    else if (sender == cboArtifactType) _ecgcConfiguration.ArtifactTypeProperty = intIndex;
                    else if (sender == cboArtifactSize) _ecgcConfiguration.ArtifactSizeProperty = intIndex;
                    else if (sender == cboArtifactLead) _ecgcConfiguration.ArtifactLeadProperty = intIndex;
                    else if (sender == cboAmplitude) _ecgcConfiguration.AmplitudeProperty = intIndex;
                    else if (sender == nudDuration) _ecgcConfiguration.DurationProperty = (int)nudDuration.Value;
                    else if (sender == chkIndefinite) { _ecgcConfiguration.IndefiniteProperty = chkIndefinite.Checked ? 1 : 0; boolLayout = true; }

                    // DisplayGroupBox sets booInit itself, so the refills it does are not handled
                    // again here.
                    if (boolLayout)
                        DisplayGroupBox();
                    // Only raised for a wave change and only when a handler is attached.
                    if (sender == cboPerfWave && UnitCallBack != null)
                    {
                        // The limits follow the new rate unit (LimitData.RefreshLimits).
                        GlobalData.__strLimitsChanged = true;
                        UnitCallBack(this, e);
                        GlobalData.__strLimitsChanged = false;
                    }
                    // Every stored change is reported, including those that redid the layout.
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
            // Suppressed while Initialize loads the test guide settings.
            if (!booInit)
            {
                GlobalClasses.SendCallBackChange(_icbEvent, "Change");
            }
        }

        private void ECGConfiguration_Resize(object sender, EventArgs e)
        {
            // As in IBPConfiguration: the groups stop above the help text when it leaves them
            // more than 450 twips, otherwise they run to the bottom.
            float f = (Height - HelpText.Height - 5) * 15;
            float fltHelp = HelpText.AutoSize(f);
            // Continuing the example: if AutoSize returned 540, then 3690 − 540 = 3150 > 450, so
            // the groups end at 246 and the help text gets its own strip.
            int intHeight = (f - fltHelp) > 450 ? this.Height - HelpText.Height - 5 : this.Height - 5;
            grpECG.SetBounds(0, 0, grpECG.Width, intHeight);
            grpTGSettings.SetBounds(grpECG.Width + 5, 0, grpTGSettings.Width, intHeight);
            // Clamped so a very short panel never gives the settings control a negative height.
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
            // Reading Handle creates the window handle if it does not exist yet.
            get { return this.Handle.ToInt32(); }
        }

        bool ICustomControl.Locked
        {
            get { return boolLocked; }
            set
            {
                boolLocked = value;
                // Locking disables every control in the panel at once.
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
            // There is no single field to focus, so this does nothing.
            return;
        }

        /// <summary>
        /// Binds the panel to the configuration it is given (a ConfigurationData): the ECGConfig
        /// of its test and the test ID. The controls are filled and set from the stored values
        /// with booInit set; the rows of the test, the model lock of the ProSim view and the help
        /// text follow.
        /// </summary>
        void ICustomControl.Initialize(object vInData)
        {
            try
            {
                // A value that is not a ConfigurationData throws here; the exception is shown and
                // finally still clears booInit.
                _cdConfiguration = (ConfigurationData)vInData;
                booInit = true;
                intTestID = _cdConfiguration.TestID;
                // The ECGConfig of the test; every control below reads from it and writes to it.
                _ecgcConfiguration = (ECGConfig)_cdConfiguration.ConfigClassData();
                // Must run after _cdConfiguration is set, because the amplitude list is built from
                // it.
                InitGUI();
                // Only lists already filled are selected here; the rate, arrhythmia type and
                // variant lists are filled and selected in DisplayGroupBox.
                Select(cboProSimModel, _ecgcConfiguration.ProSimModelProperty);
                Select(cboPatient, _ecgcConfiguration.PatientProperty);
                SetNumeric(nudHeartRate, _ecgcConfiguration.HeartRateProperty);
                Select(cboAxis, _ecgcConfiguration.AxisProperty);
                Select(cboSTDeviation, _ecgcConfiguration.STDeviationProperty);
                Select(cboPerfWave, _ecgcConfiguration.PerfWaveProperty);
                Select(cboArrhythmia, _ecgcConfiguration.ArrhythmiaProperty);
                // RateProperty goes to the PVC rate list for test 260 and to the pacer rate list
                // for the other tests.
                Select(intTestID == 260 ? cboPVCRate : cboRate, _ecgcConfiguration.RateProperty);
                Select(cboNoOfPVC, _ecgcConfiguration.NoOfPVCProperty);
                SetNumeric(nudRateArr, _ecgcConfiguration.RateArrProperty);
                Select(cboPolyVT, _ecgcConfiguration.PolyVTachProperty);
                Select(cboAtrWidth, _ecgcConfiguration.AtrialWidthProperty);
                Select(cboAtrAmp, _ecgcConfiguration.AtrialAmplitudeProperty);
                // The bool true is index 0 (Positive), as InitGUI filled the list.
                Select(cboAtrPol, _ecgcConfiguration.AtrialPolProperty ? 0 : 1);
                Select(cboVentWidth, _ecgcConfiguration.VentWidthProperty);
                Select(cboVentAmp, _ecgcConfiguration.VentAmplitudeProperty);
                Select(cboVentPol, _ecgcConfiguration.VentricularPolProperty ? 0 : 1);
                Select(cboWidth, _ecgcConfiguration.WidthProperty);
                Select(cboTWaveAmp, _ecgcConfiguration.TWaveAmpProperty);
                Select(cboArtifactType, _ecgcConfiguration.ArtifactTypeProperty);
                Select(cboArtifactSize, _ecgcConfiguration.ArtifactSizeProperty);
                Select(cboArtifactLead, _ecgcConfiguration.ArtifactLeadProperty);
                Select(cboAmplitude, _ecgcConfiguration.AmplitudeProperty);
                SetNumeric(nudDuration, _ecgcConfiguration.DurationProperty);
                // A stored 1 means indefinite; any other value leaves the box unchecked.
                chkIndefinite.Checked = _ecgcConfiguration.IndefiniteProperty == 1;
                // Runs after all values are set, so rows and dependent lists match the stored
                // configuration.
                DisplayGroupBox();
                // Runs after DisplayGroupBox and may force the model to the ProSim 8.
                ProSimView();
                axtgSettings.ShowSettings(_cdConfiguration.TestGuideConfiguration);
                HelpText.Caption = LanguageConstants.GetHelpText(intTestID);
                // Lays out the groups once the help text is known, since its size sets their
                // height.
                ECGConfiguration_Resize(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                // Re-enables the change handlers whether or not loading succeeded.
                booInit = false;
            }
        }
        #endregion
    }
}
