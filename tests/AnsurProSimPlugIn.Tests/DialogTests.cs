/*
 * Tests that open the plug-in's configuration, limit, result and setup dialogs, drive their
 * private controls through reflection, and then check the command string from GenerateCommand and
 * the XML from LifecycleTests.SaveXml. Every test runs its body inside Answering, which closes any
 * message box and records its text. Most tests then assert that no message appeared; the last one
 * asserts the exact message instead. Reload saves a test and loads it into a new test, so the same
 * checks can be made on a panel built from loaded data. Combo boxes are set by index, and the
 * assertions show which sent value or saved index each one becomes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ansurCore;
using AnsurTypeLib;
using AxansurView;
using Xunit;

namespace AnsurProSimPlugIn.Tests
{
    /// <summary>The plug-in's dialogs as the host opens them (IConfigData, ILimitData,
    /// IResultData and ISetup CreateDialog), changed through the panels' own controls and
    /// handlers; what comes back is read from the command the settings make and the saved XML.</summary>
    public class DialogTests
    {
        /// <summary>
        /// A new plug-in for each test, because xUnit builds a new instance of the class for every
        /// test it runs.
        /// </summary>
        private readonly IPlugIn _ipi = LifecycleTests.Start();
        /// <summary>
        /// The text of each message box that Answering closed, in order; tests check it after
        /// Answering returns.
        /// </summary>
        private readonly List<string> _lstMessages = new List<string>();

        /// <summary>
        /// Reads a private instance field by name, so tests can reach a panel's controls without
        /// making them public.
        /// </summary>
        private static T Field<T>(object obj, string strName)
        {
            // GetField with Instance|NonPublic finds only fields declared on the runtime type
            // itself; for a missing or misspelled name it returns null, and GetValue then throws a
            // NullReferenceException.
            return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        /// <summary>Runs the action with a timer that answers (OK) and records every message box.</summary>
        private void Answering(Action act)
        {
            // This is a Windows Forms timer, so Tick runs on the UI thread and only while a
            // message loop is pumping, such as the modal loop of an open message box.
            using (Timer tmr = new Timer { Interval = 100 })
            {
                tmr.Tick += delegate
                {
                    // Matches forms by the type name "MessageBoxForm" and reads their private
                    // msgbox_text field. ToArray copies the matches first, so closing them does
                    // not change the collection being iterated.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        _lstMessages.Add(Field<string>(frm, "msgbox_text"));
                        // Setting DialogResult on a form shown modally closes it, so the code that
                        // opened the box goes on as if OK had been pressed.
                        frm.DialogResult = DialogResult.OK;
                    }
                };
                // Started before act so that a box opened anywhere inside act is answered. The
                // using block disposes the timer when act returns or throws.
                tmr.Start();
                act();
            }
        }

        /// <summary>The control a dialog hosts (CreateSetupCtl names it "ControlName").</summary>
        private static T Panel<T>(IDialog idl, CCallBackClass cbc = null) where T : Control
        {
            // The recorder is set before the panel is read, so every Change event raised by later
            // edits lands in cbc.Events; without cbc the dialog's callback is left as it was.
            if (cbc != null)
                idl.CallBack = cbc;
            // Controls[string] gives null when no child has that key, and a control of another
            // type makes the cast throw InvalidCastException.
            return (T)((Dialog)idl).Controls["ControlName"];
        }

        private static DataGridView LimitGrid(ITestElement ite)
        {
            // Each call opens a new limits dialog and returns its private grid, so a grid taken
            // earlier in a test shows whether later configuration changes reach the limits.
            return Field<DataGridView>(Panel<AxXLimitView>(ite.Limits.CreateDialog()), "_dgvLimits");
        }

        private static string Command(ITestElement ite)
        {
            // The string under test; the assertions compare its pipe-separated fields, zero
            // padding included.
            return ((ConfigurationData)ite.Configuration).GenerateCommand();
        }

        /// <summary>The test saved and loaded into a new test of the same ID, as the host does.</summary>
        private ITestElement Reload(ITestElement ite)
        {
            // This relies on SaveXml leaving the test in prosim-save-test.xml in the temp folder,
            // which is the file loaded next.
            LifecycleTests.SaveXml(ite);
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-save-test.xml"), strTag = "TestElement";
            // The path is passed by ref, as the COM interface requires.
            imf.Load(ref strFile);
            ITestElement iteLoaded = _ipi.CreateTest(ite.TestID);
            // The first TestElement element of the loaded document is loaded into a new test that
            // was created with the same ID as the saved one.
            iteLoaded.Load((IXmlElement)((IXmlDocument)imf).documentElement.FindFirst(ref strTag, false), null);
            return iteLoaded;
        }

        [Fact]
        public void Ecg210SendsPatientRateAxisArtifactAndTheStDeviationOfAdultsOnly()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 210);
                ECGConfiguration ecg = Panel<ECGConfiguration>(ite.Configuration.CreateDialog());
                // With patient index 0, a heart rate of 75 is sent as 075, axis index 1 as HOR and
                // ST index 11 as +0.10.
                Field<NumericUpDown>(ecg, "nudHeartRate").Value = 75;
                Field<ComboBox>(ecg, "cboAxis").SelectedIndex = 1;
                Field<ComboBox>(ecg, "cboSTDeviation").SelectedIndex = 11;
                Field<ComboBox>(ecg, "cboArtifactType").SelectedIndex = 2;
                Field<ComboBox>(ecg, "cboArtifactSize").SelectedIndex = 1;
                Field<ComboBox>(ecg, "cboArtifactLead").SelectedIndex = 2;
                // The XML keeps the raw control values (ST index 11, rate 75), not the text sent
                // in the command.
                Assert.Equal("A|075|HOR|+0.10|60|050|LL|1.00|", Command(ite));
                Assert.Contains("STDeviation=\"11\" HeartRate=\"75\" AFType=\"2\" AFSize=\"1\" AFLead=\"2\"", LifecycleTests.SaveXml(ite));

                // Patient index 1 changes the first field to P, replaces the ST deviation with $
                // and removes STDeviation from the saved XML.
                Field<ComboBox>(ecg, "cboPatient").SelectedIndex = 1;
                Assert.Equal("P|075|HOR|$|60|050|LL|1.00|", Command(ite));
                Assert.DoesNotContain("STDeviation", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void Ecg220WaveSwitchesTheRateListBetweenHzAndBpmAndTheLimitsFollow()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 220);
                ECGConfiguration ecg = Panel<ECGConfiguration>(ite.Configuration.CreateDialog());
                // The grid is taken before the wave changes, so the BPM check below shows that the
                // limit unit follows the configuration live.
                DataGridView dgv = LimitGrid(ite);
                Assert.Equal("Hz", dgv.Rows[0].Cells["Unit"].Value);

                // Wave index 3 turns the rate list from Hz into BPM entries, so rate index 1 reads
                // "60 BPM" and the command becomes PULSE|60.
                Field<ComboBox>(ecg, "cboPerfWave").SelectedIndex = 3;
                Field<ComboBox>(ecg, "cboPerfRate").SelectedIndex = 1;
                Assert.Equal("60 BPM", Field<ComboBox>(ecg, "cboPerfRate").Text);
                Assert.Equal("BPM", dgv.Rows[0].Cells["Unit"].Value);
                Assert.Equal("PULSE|60|1.00|", Command(ite));
                Assert.Contains("<ECGOptions Wave=\"3\" Rate=\"1\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void Ecg230To250SendWidthRateAndTWaveAmplitude()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 230);
                ECGConfiguration ecg = Panel<ECGConfiguration>(ite.Configuration.CreateDialog());
                Field<ComboBox>(ecg, "cboWidth").SelectedIndex = 12;
                Field<ComboBox>(ecg, "cboRate").SelectedIndex = 3;
                // Only width and rate are changed here. The command is compared whole, so a change
                // to any other field also fails this assertion.
                Assert.Equal("080|120|1.00|", Command(ite));

                // A separate test element with its own dialog. The XML stores T-wave amplitude
                // index 13 itself, not the amplitude it stands for.
                ite = LifecycleTests.Create(_ipi, 250);
                ecg = Panel<ECGConfiguration>(ite.Configuration.CreateDialog());
                Field<ComboBox>(ecg, "cboTWaveAmp").SelectedIndex = 13;
                Assert.Equal("180|80|130|1.00|", Command(ite));
                Assert.Contains("TWaveAmp=\"13\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void Ecg260ListsTheTypesOfTheGroupAndModelAndSendsThePacerSettings()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 260);
                ECGConfiguration ecg = Panel<ECGConfiguration>(ite.Configuration.CreateDialog());
                ComboBox cboTypes = Field<ComboBox>(ecg, "cboArrType");
                // The type list depends on both the model and the arrhythmia group: with model 0
                // and group 2 it holds the six names below.
                Field<ComboBox>(ecg, "cboProSimModel").SelectedIndex = 0;
                Field<ComboBox>(ecg, "cboArrhythmia").SelectedIndex = 2;
                Assert.Equal(new[] { "Bigeminy", "Mono VTach", "Poly VTach", "Ventricular Fibrillation 1", "Asystole", "Ventricular Fibrillation 2" }, cboTypes.Items.Cast<string>());
                cboTypes.SelectedIndex = 1;
                Assert.StartsWith("MONOVTACH=120|", Command(ite));
                // Changing only the model rebuilds the list for the same group, which grows to 10
                // entries.
                Field<ComboBox>(ecg, "cboProSimModel").SelectedIndex = 1;
                Assert.Equal(10, cboTypes.Items.Count);

                Field<ComboBox>(ecg, "cboArrhythmia").SelectedIndex = 4;
                cboTypes.SelectedIndex = 4;
                Field<ComboBox>(ecg, "cboAtrWidth").SelectedIndex = 2;
                Field<ComboBox>(ecg, "cboVentAmp").SelectedIndex = 11;
                Field<ComboBox>(ecg, "cboVentPol").SelectedIndex = 1;
                // Pacer settings are joined by @ in one field. Atrial width index 2 shows as
                // TVPWID=A,0.5, ventricular amplitude index 11 as TVPAMPL=V,050 and polarity index
                // 1 as TVPPOL=V,N.
                Assert.StartsWith("TVPWAVE=AVS@TVPPOL=A,P@TVPAMPL=A,010@TVPWID=A,0.5@TVPPOL=V,N@TVPAMPL=V,050@TVPWID=V,1.0@|", Command(ite));
                Assert.Contains("Arrhythmia=\"4\" ArrType=\"4\" AtrWidth=\"2\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void RespirationTemperatureCardiacOutputAndSpO2SendTheirSettings()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 300);
                ResTemSpo2CardiacConfiguration rts = Panel<ResTemSpo2CardiacConfiguration>(ite.Configuration.CreateDialog());
                Field<ComboBox>(rts, "cboWaveResp").SelectedIndex = 1;
                // A rate of 30 is sent as 030 and ratio index 2 as 3.
                Field<NumericUpDown>(rts, "nudRate").Value = 30;
                Field<ComboBox>(rts, "cboRatio").SelectedIndex = 2;
                Field<ComboBox>(rts, "cboAmplitude").SelectedIndex = 21;
                Field<ComboBox>(rts, "cboBaseLine").SelectedIndex = 2;
                // The amplitude after 1.00 Ohm is 1.25, in the list and in the command.
                Assert.Equal("1.25 Ohm", Field<ComboBox>(rts, "cboAmplitude").Text);
                Assert.Equal("VENT|030|3|1.25|LL|1500|FALSE", Command(ite));

                ite = LifecycleTests.Create(_ipi, 400);
                rts = Panel<ResTemSpo2CardiacConfiguration>(ite.Configuration.CreateDialog());
                // Temperature index 18 is sent as 39.0 followed by a pipe.
                Field<ComboBox>(rts, "cboTemperature").SelectedIndex = 18;
                Assert.Equal("39.0|", Command(ite));

                ite = LifecycleTests.Create(_ipi, 600);
                rts = Panel<ResTemSpo2CardiacConfiguration>(ite.Configuration.CreateDialog());
                // Cardiac wave index 3 is sent as FAULTY, base temperature index 2 as 38 and
                // injectate index 1 as 24.
                Field<ComboBox>(rts, "cboWaveCardiac").SelectedIndex = 3;
                Field<ComboBox>(rts, "cboBaseTemp").SelectedIndex = 2;
                Field<ComboBox>(rts, "cboInjectTemp").SelectedIndex = 1;
                Assert.Equal("FAULTY|38|24|", Command(ite));

                ite = LifecycleTests.Create(_ipi, 800);
                rts = Panel<ResTemSpo2CardiacConfiguration>(ite.Configuration.CreateDialog());
                // Brand index 1 is sent as MASIM. SpO2 90 and heart rate 80 are padded to 090 and
                // 080, and an @ separates a second setting inside the command.
                Field<ComboBox>(rts, "cboBrand").SelectedIndex = 1;
                Field<NumericUpDown>(rts, "nudSpO2").Value = 90;
                Field<NumericUpDown>(rts, "nudHeartRate").Value = 80;
                Assert.Equal("MASIM|060.00|0@RESPM=OFF|090|03.00|OFF|080|", Command(ite));
                // The XML keeps the brand as its index but SpO2 as its value, under the attribute
                // spelling SPo2.
                Assert.Contains("Brand=\"1\"", LifecycleTests.SaveXml(ite));
                Assert.Contains("SPo2=\"90\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void IbpUnitSwitchesToKpaAndTheLimitsFollowTheUnitAndChannels()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 510);
                CCallBackClass cbc = new CCallBackClass();
                IBPConfiguration ibp = Panel<IBPConfiguration>(ite.Configuration.CreateDialog(), cbc);
                DataGridView dgv = LimitGrid(ite);
                Field<ComboBox>(ibp, "cboPresMeasUnit").SelectedIndex = 1;
                // Unit index 1 converts the systolic text: 120 mmHg × 0.133322 = 15.9987, shown as
                // 16.00 kPa.
                Assert.Equal("16.00", Field<TextBox>(ibp, "txtSystole").Text);
                Assert.Equal("kPa", dgv.Rows[0].Cells["Unit"].Value);

                // With channel index 1 the grid shows two rows, yet the limit set holds no SYST2
                // key.
                Field<ComboBox>(ibp, "cboIBPChannels").SelectedIndex = 1;
                Assert.Equal(2, dgv.Rows.Count);
                Assert.Null(LifecycleTests.Limit(ite, "SYST2"));
                // The command still carries 120|080 after the switch to kPa, so the unit changes
                // what is shown, not the pressures sent.
                Assert.Equal("W|1|ART|120|080|P|0|", Command(ite));
                Assert.Contains("<IBPOptions PMUnit=\"1\" IBPChannels=\"1\"", LifecycleTests.SaveXml(ite));
                // Two combo changes give exactly two Change events through the callback set by
                // Panel.
                Assert.Equal(new[] { "Change", "Change" }, cbc.Events);
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void IbpPanelWithoutADialogChangesItsUnitWithoutAnError()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 520);
                // The panel is built without a dialog and given only the configuration, so it has
                // no host or callback. The unit change must still save PMUnit and show no message.
                IBPConfiguration ibp = new IBPConfiguration();
                ((ICustomControl)ibp).Initialize(ite.Configuration);
                Field<ComboBox>(ibp, "cboPresMeasUnit").SelectedIndex = 1;
                Assert.Contains("PMUnit=\"1\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void IbpChamberLoadedBackKeepsItsRangeUnitAndPressures()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 510);
                ComboBox cboChamber = Field<ComboBox>(Panel<IBPConfiguration>(ite.Configuration.CreateDialog()), "cboChamber");
                // After the reload, the panel built from the loaded data must show chamber index 3
                // again, with slider maximum 30, systole 14, diastole 4 and the mmHg label.
                cboChamber.SelectedIndex = 3;

                IBPConfiguration ibp = Panel<IBPConfiguration>(Reload(ite).Configuration.CreateDialog());
                Assert.Equal(3, Field<ComboBox>(ibp, "cboChamber").SelectedIndex);
                Assert.Equal(30, Field<TrackBar>(ibp, "tkbSystole").Maximum);
                Assert.Equal(14, Field<TrackBar>(ibp, "tkbSystole").Value);
                Assert.Equal(4, Field<TrackBar>(ibp, "tkbDiastole").Value);
                Assert.Equal("mmHg", Field<Label>(ibp, "lblUnitPercentage").Text);
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void CatheterInsertSendsThePressuresTheDialogLists()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 530);
                IBPConfiguration ibp = Panel<IBPConfiguration>(ite.Configuration.CreateDialog());
                ComboBox cboPressure = Field<ComboBox>(ibp, "cboPressureCH2");
                // Covers every entry of the channel-2 pressure list for each of the three valve
                // choices.
                for (int intValve = 0; intValve < 3; intValve++)
                {
                    Field<ComboBox>(ibp, "cboValve").SelectedIndex = intValve;
                    for (int i = 0; i < cboPressure.Items.Count; i++)
                    {
                        cboPressure.SelectedIndex = i;
                        string[] astr = cboPressure.Text.Split('/');
                        // Each entry reads "systolic/diastolic", and the command must end with
                        // both parts padded to three digits; for example, "25/10" must give
                        // "|025|010".
                        Assert.EndsWith("|" + astr[0].PadLeft(3, '0') + "|" + astr[1].PadLeft(3, '0'), Command(ite));
                    }
                }
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void ValveAndSwanGanzReportsShowTheChambersTheInstrumentIsSent()
        {
            // PrintReport overwrites this one temp file, so each read sees only the latest report.
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-report-test.txt");
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 530);
                IBPConfiguration ibp = Panel<IBPConfiguration>(ite.Configuration.CreateDialog());
                Field<ComboBox>(ibp, "cboValve").SelectedIndex = 1;
                // With valve index 1 and pull-back checked, both channels are sent as PA 25/10.
                Field<RadioButton>(ibp, "rdoPullBack").Checked = true;
                Assert.Equal("1|PA|025|010|2|PA|025|010", Command(ite));
                ite.Configuration.PrintReport(new CAnsurReportClass(strFile));
                // Both channels print the pulmonary artery and its pressure.
                Assert.Equal(3, File.ReadAllText(strFile).Split(new[] { "Chamber | Pulmonary Artery\n         Pressure | 25/10  mmHg" }, StringSplitOptions.None).Length);

                // A pulled back catheter whose chamber is not Right Atrium is in the Right Ventricle.
                ite = LifecycleTests.Create(_ipi, 540);
                // The settings are changed on the config object behind the panel, not through a
                // dialog, and the command still reflects them.
                IBPConfig cfg = (IBPConfig)((ConfigurationData)ite.Configuration).ConfigClassData();
                cfg.StepProperty = 4;
                cfg.ChamberProperty = 2;
                Assert.Equal("W|1|RV|025|000|", Command(ite));
                ite.Configuration.PrintReport(new CAnsurReportClass(strFile));
                Assert.Contains("Chamber | Right Ventricle", File.ReadAllText(strFile));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void TheLimitViewGivesEveryStandardTheLimitsOfItsChannels()
        {
            Answering(() =>
            {
                foreach (int intTestID in new[] { 510, 520 })
                {
                    ITestElement ite = LifecycleTests.Create(_ipi, intTestID);
                    // The standard is created by the test, and its limits are counted after
                    // creation.
                    string strAlpha = "IEC", strComplete = "IEC 60601-2-34";
                    IStandard ist = ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
                    int intCount = ist.Limits.Count;
                    // Removes the entry at index Count. Opening the limit view must bring the
                    // count back, so the view restores the channel limits a standard lacks.
                    ist.Limits.Remove(intCount);
                    LimitGrid(ite);
                    Assert.Equal(intCount, ist.Limits.Count);
                }
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void NibpPresetLocksThePressuresUntilCustomAndTheUnitReachesTheLimits()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 710);
                NIBPConfiguration nibp = Panel<NIBPConfiguration>(ite.Configuration.CreateDialog());
                DataGridView dgv = LimitGrid(ite);
                // The systolic and diastolic panel stays disabled until preset index 7 is chosen.
                Assert.False(Field<Panel>(nibp, "pnlSysDiastole").Enabled);
                Field<ComboBox>(nibp, "cboSelectedPresetAdult").SelectedIndex = 7;
                Assert.True(Field<Panel>(nibp, "pnlSysDiastole").Enabled);
                Field<TrackBar>(nibp, "tkbSystole").Value = 140;
                Field<ComboBox>(nibp, "cboPresMeasUnit").SelectedIndex = 1;
                Assert.Equal("kPa", dgv.Rows[0].Cells["Unit"].Value);
                // The slider value 140 reaches the command, while the unit index 1 shows only in
                // the grid and in the saved PMUnit.
                Assert.StartsWith("140|080|", Command(ite));
                Assert.Contains("PMUnit=\"1\" Arrhythmia=\"0\" Patient=\"0\" Preset=\"7\"", LifecycleTests.SaveXml(ite));

                ite = LifecycleTests.Create(_ipi, 720);
                nibp = Panel<NIBPConfiguration>(ite.Configuration.CreateDialog());
                // For test 720 the target pressure slider value 250 becomes the first field of the
                // command.
                Field<TrackBar>(nibp, "tkbTargetPressure").Value = 250;
                Assert.Equal("250|060|", Command(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void TestGuideSettingsOfATestAreShownAndKept()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 400);
                CCallBackClass cbc = new CCallBackClass();
                AxXTestGuideSettings tgs = Field<AxXTestGuideSettings>(Panel<ResTemSpo2CardiacConfiguration>(ite.Configuration.CreateDialog(), cbc), "axtgSettings");
                // Clearing this box sets EnableButton to 1 on the configuration, raises one Change
                // event and saves it as TestGuideSettings.
                Field<CheckBox>(tgs, "_chkNA").Checked = false;
                Assert.Equal(1, ((ConfigurationData)ite.Configuration).TestGuideConfiguration.EnableButton);
                Assert.Equal(new[] { "Change" }, cbc.Events);
                Assert.Contains("<TestGuideSettings EnableButton=\"1\" />", LifecycleTests.SaveXml(ite));

                // After the reload the settings control shows _chkSkip checked and _chkNA cleared,
                // which is what was saved.
                tgs = Field<AxXTestGuideSettings>(Panel<ResTemSpo2CardiacConfiguration>(Reload(ite).Configuration.CreateDialog()), "axtgSettings");
                Assert.True(Field<CheckBox>(tgs, "_chkSkip").Checked);
                Assert.False(Field<CheckBox>(tgs, "_chkNA").Checked);
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void LimitsTypedInTheLimitViewAreKeptInTheStandard()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 210);
                IDialog idl = ite.Limits.CreateDialog();
                CCallBackClass cbc = new CCallBackClass();
                idl.CallBack = cbc;
                DataGridView dgv = Field<DataGridView>(Panel<AxXLimitView>(idl), "_dgvLimits");
                // The first row of the limit grid holds these five cells for test 210.
                Assert.Equal(new object[] { "User defined", "Heart Rate", "BPM", "1", "1" }, dgv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // Cell values are strings. Each edit is written to the HERA limit as a float and
                // raises its own Change event, which gives two events for two cells.
                dgv.Rows[0].Cells["Lower"].Value = "50";
                dgv.Rows[0].Cells["Upper"].Value = "120";
                Assert.Equal(50f, LifecycleTests.Limit(ite, "HERA").get_value(ELimitValueType.ELV_Lower));
                Assert.Equal(new[] { "Change", "Change" }, cbc.Events);
                // Operators and subject stay empty, and the bounds are saved as typed.
                Assert.Contains("Key=\"HERA\" Unit=\"BPM\" Subject=\"\" LowerOp=\"\" UpperOp=\"\" Lower=\"50\" Upper=\"120\"", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void PreferencesAreKeptInThePlugInSettings()
        {
            Answering(() =>
            {
                PrefScreen pref = Panel<PrefScreen>(_ipi.Setup.CreateDialog());
                Field<ComboBox>(pref, "cboProSimModel").SelectedIndex = 1;
                Field<ComboBox>(pref, "cboPresMeasUnit").SelectedIndex = 1;
                // Settings are saved as semicolon-separated Key=value pairs holding the combo
                // indexes.
                string strSettings = _ipi.Setup.get_Settings();
                Assert.Equal("ProSimModel=1;PressureUnit=1", strSettings);

                // A second plug-in given the same string must show the same two selections, so the
                // string alone carries the preferences.
                IPlugIn ipiNext = LifecycleTests.Start();
                ipiNext.Setup.set_Settings(ref strSettings);
                pref = Panel<PrefScreen>(ipiNext.Setup.CreateDialog());
                Assert.Equal(1, Field<ComboBox>(pref, "cboProSimModel").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(pref, "cboPresMeasUnit").SelectedIndex);
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void ACommentTypedIsKeptInTheResult()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 400);
                ((TestSingle)ite).CreateResultObject(true);
                // The text typed goes straight into the result, with no save step, and is written
                // as a Comment element.
                Field<TextBox>(Panel<Comments>(ite.Result.CreateDialog()), "txtComment").Text = "probe replaced";
                Assert.Equal("probe replaced", ite.Result.get_Comment());
                Assert.Contains("<Comment>probe replaced</Comment>", LifecycleTests.SaveXml(ite));
            });
            Assert.Empty(_lstMessages);
        }

        [Fact]
        public void ASystolicDraggedBelowTheDiastolicIsRefusedWithAMessage()
        {
            Answering(() =>
            {
                ITestElement ite = LifecycleTests.Create(_ipi, 510);
                IBPConfiguration ibp = Panel<IBPConfiguration>(ite.Configuration.CreateDialog());
                // As a drag does: the slider's value, then its Scroll event.
                Field<TrackBar>(ibp, "tkbSystole").Value = 50;
                // Setting Value does not raise Scroll, so the private handler is invoked directly
                // with the panel as sender.
                typeof(IBPConfiguration).GetMethod("tkbSystole_Scroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ibp, new object[] { ibp, EventArgs.Empty });
                // A systolic value below the diastolic is refused: the slider goes back to the
                // diastolic 80, and the command sends 080|080.
                Assert.Equal(80, Field<TrackBar>(ibp, "tkbSystole").Value);
                Assert.StartsWith("W|1|ART|080|080|", Command(ite));
            });
            // Checked after Answering returns and its timer is gone: exactly one box was shown,
            // with this text.
            Assert.Equal(new[] { "Systolic Pressure cannot be lesser than Diastolic pressure" }, _lstMessages);
        }
    }
}
