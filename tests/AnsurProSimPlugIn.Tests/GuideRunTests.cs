/*
 * Drives a test element's guide through a scripted operator against a simulated instrument kept in
 * a temporary folder, then checks the commands the instrument got and the result the element kept.
 * A run is built with chained step builders that only queue steps. Perform starts a 50 ms timer
 * and hands control to the element. Each tick answers any open message box and takes the next
 * queued step once its readiness check on the visible guide holds. The constructor swaps
 * process-wide state (the core, the profile, an environment variable) that Dispose puts back, so
 * each run must be disposed before the next one is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ansurCore;
using AnsurTypeLib;
using AxrenmeLia;
using renmeLia;
using Xunit;

namespace AnsurProSimPlugIn.Tests
{
    /// <summary>
    /// The host performing one test element (ITestElement.Perform) against a simulated instrument
    /// of its own (a temporary PROSIM_SIM_DIR), while a timer plays the operator: it answers the
    /// message boxes (Yes or OK, keeping their texts) and, once the step before it is done, takes
    /// the next step of the script as soon as the guide lets it (a button shown and enabled, a
    /// value to enter). On Mono the guide's toolbar, AxrenmeLia's AxHost, gets no ActiveX control: the
    /// run stands in for the host there. When the guide asks the host's core for its caption, the
    /// wrapper gets the toolbar control (stubs/Controls XTgToolbarControl) through its own
    /// AttachInterfaces, as AxHost does on Windows, and the AxHost is taken off the form (Mono
    /// cannot make its window); its clicks are raised through the wrapper's ButtonClick event.
    /// The toolbar calls a single test makes before that fail with a message box.
    /// </summary>
    internal sealed class GuideRun : IDisposable
    {
        /// <summary>
        /// A new folder per run, so one run's command log is never read by another; Dispose deletes
        /// it.
        /// </summary>
        public readonly string SimFolder = Path.Combine(Path.GetTempPath(), "prosim-guide-" + Guid.NewGuid().ToString("N"));
        public readonly CTestSetupClass Setup = new CTestSetupClass();
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each tuple holds a name used in the failure message, a readiness check on the visible
        /// guide, and the action; _intStep indexes the first step not yet taken.
        /// </summary>
        private readonly List<Tuple<string, Func<TestGuide, bool>, Action<TestGuide>>> _lstSteps = new List<Tuple<string, Func<TestGuide, bool>, Action<TestGuide>>>();
        /// <summary>
        /// Field initializers run before the constructor body replaces the core with HostCore, so
        /// this keeps the previous core for Dispose to restore.
        /// </summary>
        private readonly GAnsurCoreUtils _gcuCore = GlobalData.Core;
        private int _intStep;

        public GuideRun()
        {
            Directory.CreateDirectory(SimFolder);
            // The simulated instrument reads its description from the folder PROSIM_SIM_DIR names;
            // the serial and firmware written here come back in the first test's instrument
            // assertion.
            File.WriteAllLines(Path.Combine(SimFolder, "instrument.txt"), new[] { "model=PROSIM8", "firmware=2.0.1", "serial=PS8-0042", "leak=6", "relief=300" });
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", SimFolder);
            // Errors are not popped up, and the emptied profile makes the first Start look for the
            // instrument afresh, as the tests expect IDENT first.
            GErrorClass.ShowErrors = false;
            GlobalData.__strProSimProfile = string.Empty;
            GlobalData.Core = new HostCore();
        }

        /// <summary>The message boxes shown, but for the toolbar's before it has its control.</summary>
        public IEnumerable<string> Errors
        {
            // Only texts mentioning InvalidActiveXStateException are left out, so a test asserting
            // an empty list still sees every other box.
            get { return Messages.Where(m => !m.Contains("InvalidActiveXStateException")); }
        }

        /// <summary>The command lines the instrument got, in order.</summary>
        public string[] Commands
        {
            get
            {
                string strLog = Path.Combine(SimFolder, "commands.log");
                // Split with a limit of 4 puts everything after the third space into element 3;
                // for a line "a b c PST=300,001" the command is "PST=300,001". When there is no
                // log yet, the result is an empty array.
                return File.Exists(strLog) ? File.ReadAllLines(strLog).Select(l => l.Split(new[] { ' ' }, 4)[3]).ToArray() : new string[0];
            }
        }

        /// <summary>A step: once the steps before it are done and the guide is ready for it, it acts.</summary>
        public GuideRun Then(string strName, Func<TestGuide, bool> ready, Action<TestGuide> act = null)
        {
            // A missing action becomes a no-op, so a step can serve purely as a wait until its
            // condition holds.
            _lstSteps.Add(Tuple.Create(strName, ready, act ?? (g => { })));
            return this;
        }

        /// <summary>A toolbar button, or a Tools menu item by its number, once shown and enabled.</summary>
        public GuideRun Click(object objID)
        {
            // Convert.ToInt32 lets a B value or a plain number be passed; the readiness check
            // looks the button up through the toolbar indexer each time.
            int intID = Convert.ToInt32(objID);
            return Then("click " + objID, g => Button(g, intID) != null && Button(g, intID).Visible && Button(g, intID).Enabled, g =>
            {
                AxXTgToolbar axtb = (AxXTgToolbar)Field(g, "axtgToolbar");
                // The click is raised through the wrapper's non-public RaiseOnButtonClick, with
                // the looked-up button as the event's item.
                typeof(AxXTgToolbar).GetMethod("RaiseOnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(axtb, new object[] { axtb, new __XTgToolbar_ButtonClickEvent(Button(g, intID), false) });
            });
        }

        /// <summary>Types the values into the result view's editor, one row after the other.</summary>
        public GuideRun Enter(params string[] astrValues)
        {
            return Then("enter " + string.Join(",", astrValues), g => Find<TextBox>(g, "txtEdit") != null && Find<TextBox>(g, "txtEdit").Visible, g =>
            {
                TextBox txtEdit = Find<TextBox>(g, "txtEdit");
                // The rows are in the ListView that shares the editor's parent.
                ListView lv = txtEdit.Parent.Controls.OfType<ListView>().First();
                for (int i = 0; i < astrValues.Length; i++)
                {
                    // Clearing first leaves row i as the only selected row, so value i lands in
                    // row i; there must be at least as many rows as values.
                    lv.SelectedItems.Clear();
                    lv.Items[i].Selected = true;
                    txtEdit.Text = astrValues[i];
                }
            });
        }

        /// <summary>Enters the readings into the driver's countdown window once it asks for them.</summary>
        public GuideRun Readings(params string[] astrValues)
        {
            // The countdown form is found through Application.OpenForms, not among the guide's
            // children, and it must be showing its first reading box.
            return Then("readings " + string.Join(",", astrValues), g => Window("TimerAnimation") != null && Find<TextBox>(Window("TimerAnimation"), "txtValue1").Visible, g =>
            {
                Form frm = Window("TimerAnimation");
                for (int i = 0; i < astrValues.Length; i++)
                    Find<TextBox>(frm, "txtValue" + (i + 1)).Text = astrValues[i];
                Find<Button>(frm, "btnOK").PerformClick();
            });
        }

        /// <summary>Types the readings into a step overlay of the result view (AnsurProSimPlugIn's StepContainer
        /// or Banner, by its type name), then clicks its button (a field name).</summary>
        public GuideRun Overlay(string strType, string strButton, params string[] astrValues)
        {
            // The first visible control with that type name, at any depth under the guide.
            Func<TestGuide, Control> overlay = g => All(g).FirstOrDefault(c => c.GetType().Name == strType && c.Visible);
            // With no button named, readiness needs only the overlay; otherwise that button must
            // also be visible and enabled.
            return Then(strType + " " + string.Join(",", astrValues) + " " + strButton,
                g => overlay(g) != null && (strButton == null || ((Button)Field(overlay(g), strButton)).Visible && ((Button)Field(overlay(g), strButton)).Enabled), g =>
            {
                // Even with no values, this needs a DataGridView inside the overlay, because First
                // throws when there is none; the tick handler records such an exception.
                DataGridView dgv = All(overlay(g)).OfType<DataGridView>().First();
                for (int i = 0; i < astrValues.Length; i++)
                    dgv.Rows[i].Cells[dgv.Columns.Count - 1].Value = astrValues[i];
                // A null button leaves the readings typed in for a later toolbar click, such as
                // Stop, to take.
                if (strButton != null)
                    ((Button)Field(overlay(g), strButton)).PerformClick();
            });
        }

        /// <summary>
        /// Depth-first, each control before its children, over everything below ctl but not ctl
        /// itself.
        /// </summary>
        private static IEnumerable<Control> All(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static Form Window(string strTypeName)
        {
            // Only visible forms match; null when none of that type is shown.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == strTypeName);
        }

        /// <summary>Clicks the pass/fail grid's cell in row 1 (column 2 Pass, 3 Fail).</summary>
        public GuideRun Mark(int intCol)
        {
            // Ready once any pass/fail view in the guide reports its result enabled.
            return Then("mark " + intCol, g => All(g).OfType<TestPassFail>().Any(t => ((IProSimResults)t).EnableResult), g =>
            {
                AxdorneVan.AxvbalGrid grd = Find<AxdorneVan.AxvbalGrid>(g, "axvgBalGrid");
                int intLeft = 0, intTop = 0, intWidth = 0, intHeight = 0;
                // CellBoundary fills in the left, top, width and height of the cell at row 1 and
                // the given column.
                grd.CellBoundary(1, intCol, ref intLeft, ref intTop, ref intWidth, ref intHeight);
                // The point is the cell's centre with each coordinate divided by 15; with left 300
                // and width 600, x is (300 + 300) / 15 = 40.
                MouseEventArgs mea = new MouseEventArgs(MouseButtons.Left, 1, (intLeft + intWidth / 2) / 15, (intTop + intHeight / 2) / 15, 0);
                // Down then up, through Control's protected handlers, so the grid sees a whole
                // left click.
                foreach (string strEvent in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(strEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grd, new object[] { mea });
            });
        }

        public void Perform(ITestElement ite)
        {
            // A WinForms timer ticks from the UI thread's message loop, so its ticks run while
            // ite.Perform pumps messages for the guide.
            using (Timer tmr = new Timer())
            {
                // After this 60 second deadline, each tick hides every open form instead of taking
                // steps.
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                tmr.Interval = 50;
                tmr.Tick += (s, e) =>
                {
                    try
                    {
                        Tick(dtEnd);
                    }
                    catch (Exception ex)
                    {
                        // A failing step is recorded with its index, and the deadline the lambda
                        // captures is set to MinValue, so the next tick hides the forms at once.
                        Messages.Add("step " + _intStep + ": " + ex);
                        dtEnd = DateTime.MinValue;
                    }
                };
                tmr.Start();
                // Returns when the element's guide is done; the timer is disposed as the using
                // block ends.
                ite.Perform(Setup);
            }
            // Every queued step must have been taken; the message names the first one that was not
            // and joins all recorded messages.
            Assert.True(_intStep == _lstSteps.Count, "not done: " + (_intStep < _lstSteps.Count ? _lstSteps[_intStep].Item1 : string.Empty) + " " + string.Join(" / ", Messages));
        }

        private void Tick(DateTime dtEnd)
        {
            // Copied to an array because answering a box can change Application.OpenForms while it
            // is walked.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (frm.GetType().Name == "MessageBoxForm")
                {
                    // Mono's message box keeps its text and buttons in these fields.
                    Messages.Add((string)Field(frm, "msgbox_text"));
                    // Boxes whose buttons start with Yes get Yes; all others get OK.
                    frm.DialogResult = Field(frm, "msgbox_buttons").ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                }
            }
            // Steps are only taken while a guide is shown.
            TestGuide tg = Application.OpenForms.OfType<TestGuide>().FirstOrDefault(f => f.Visible);
            if (DateTime.Now > dtEnd)
            {
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                    frm.Hide();
            }
            else if (tg != null && _intStep < _lstSteps.Count)
            {
                // The step acts from the message queue, not inside this tick: Mono does not tick a
                // timer again while its tick runs, and the next step may have to act during this one.
                Tuple<string, Func<TestGuide, bool>, Action<TestGuide>> tplStep = _lstSteps[_intStep];
                if (tplStep.Item2(tg))
                {
                    // Advanced before the action is queued, so the next tick checks the following
                    // step's readiness rather than this one's again.
                    _intStep++;
                    tg.BeginInvoke(tplStep.Item3, tg);
                }
            }
        }

        public static XTgToolbarControl Toolbar(TestGuide tg)
        {
            // Button and the readiness checks in the tests read the toolbar through this.
            return (XTgToolbarControl)((AxHost)Field(tg, "axtgToolbar")).GetOcx();
        }

        private static XTgToolbarControl.Button Button(TestGuide tg, int intID)
        {
            // The int is cast to the toolbar's ID type, so the numbers in B that are not named IDs
            // go through the same indexer.
            return (XTgToolbarControl.Button)Toolbar(tg)[(ETgToolbarButtonID)intID];
        }

        public static T Find<T>(Control ctlParent, string strName) where T : Control
        {
            // Searches all descendants by Name; null when no control of that name has type T.
            return ctlParent.Controls.Find(strName, true).OfType<T>().FirstOrDefault();
        }

        public static object Field(object obj, string strName)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class, such as AxHost's.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return fi.GetValue(obj);
            }
            // A name missing at every level throws, naming the object's own type.
            throw new MissingFieldException(obj.GetType().Name, strName);
        }

        public void Dispose()
        {
            // The profile is emptied again rather than restored to what it held before the run.
            GlobalData.Core = _gcuCore;
            GlobalData.__strProSimProfile = string.Empty;
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", null);
            try
            {
                // A folder still in use is left behind, and the test does not fail.
                Directory.Delete(SimFolder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The host's core: the guide's caption, and Yes to "abort the test?".</summary>
        private sealed class HostCore : GAnsurCoreUtils
        {
            public string CreateTestGuideCaption(ITestElement ite)
            {
                // The guide is reached through the element's private field, since the call passes
                // only the element.
                TestGuide tg = (TestGuide)Field(ite, "_tgTestGuide");
                AxXTgToolbar axtb = (AxXTgToolbar)Field(tg, "axtgToolbar");
                // Attaches once per toolbar: AxHost's GetOcx returns its instance field, so after
                // the set below it is no longer null.
                if (axtb.GetOcx() == null)
                {
                    typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(axtb, new XTgToolbarControl());
                    typeof(AxXTgToolbar).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(axtb, null);
                    tg.Controls.Remove(axtb);
                }
                // The caption itself comes from the library's own core class.
                return new GAnsurCoreUtilsClass().CreateTestGuideCaption(ite);
            }

            public bool QueryAbortTest()
            {
                return true;
            }
        }
    }

    public class GuideRunTests
    {
        /// <summary>
        /// Started once for the class and shared by every test in it.
        /// </summary>
        private static readonly IPlugIn _ipi = LifecycleTests.Start();
        /// <summary>
        /// Only incremented, so element IDs are never reused within the process; the first element
        /// gets 1001.
        /// </summary>
        private static int _intID = 1000;
        /// <summary>What a 210 test at its defaults (60 BPM) sets in the instrument.</summary>
        private static readonly string[] _astrNSR60 = { "NSRA=060", "NSRAX=INT", "STDEV=+0.00", "EART=OFF", "EARTSZ=100", "EARTLD=ALL", "ECGAMPL=1.00" };

        /// <summary>
        /// Disconnect and ZeroPressure are plain numbers rather than named toolbar IDs; Click and
        /// the toolbar indexer take them all the same.
        /// </summary>
        private enum B
        {
            Abort = ETgToolbarButtonID.ID_TGTBAR_ABORT, Previous = ETgToolbarButtonID.ID_TGTBAR_PREV, Next = ETgToolbarButtonID.ID_TGTBAR_NEXT,
            Stop = ETgToolbarButtonID.ID_TGTBAR_STOP, Start = ETgToolbarButtonID.ID_TGTBAR_START, Step = ETgToolbarButtonID.ID_TGTBAR_STEP,
            Skip = ETgToolbarButtonID.ID_TGTBAR_SKIP, Disconnect = 1100, ZeroPressure = 1200,
        }

        /// <summary>A new test with the default standard, running for one second, whose limits
        /// are set "key:lower:upper"; like the host, the run numbers the elements it holds.</summary>
        private static ITestElement Test(int intTestID, params string[] astrLimits)
        {
            ITestElement ite = LifecycleTests.Create(_ipi, intTestID);
            ite.ID = ++_intID;
            object objConfig = ((ConfigurationData)ite.Configuration).ConfigClassData();
            // Only ECG, NIBP and IBP configurations get the one-second duration; other tests keep
            // their own.
            if (objConfig is ECGConfig)
                ((ECGConfig)objConfig).DurationProperty = 1;
            else if (objConfig is NIBPConfig)
                ((NIBPConfig)objConfig).DurationProperty = 1;
            else if (objConfig is IBPConfig)
                ((IBPConfig)objConfig).DurationProperty = 1;
            // "HERA:55:65" sets HERA's lower limit to 55 and its upper limit to 65; a text with
            // fewer than two colons throws.
            foreach (string[] astrLimit in astrLimits.Select(l => l.Split(':')))
            {
                LifecycleTests.Limit(ite, astrLimit[0]).set_value(ELimitValueType.ELV_Lower, float.Parse(astrLimit[1]));
                LifecycleTests.Limit(ite, astrLimit[0]).set_value(ELimitValueType.ELV_Upper, float.Parse(astrLimit[2]));
            }
            return ite;
        }

        /// <summary>An autosequence group (100) holding the elements.</summary>
        private static ITestElement Autosequence(params ITestElement[] aiteChildren)
        {
            // ID 100 creates the group; children are added in argument order.
            ITestContainer itc = (ITestContainer)LifecycleTests.Create(_ipi, 100);
            ((ITestElement)itc).ID = ++_intID;
            foreach (ITestElement ite in aiteChildren)
                itc.Add(ite, null, EElementChildRelation.eecrChildOf);
            return (ITestElement)itc;
        }

        private static string Value(ITestElement ite, int intMeasurement = 1)
        {
            // Measurements count from 1, and the value is turned into text so assertions compare
            // strings such as "6.0".
            return Convert.ToString(ite.Result.get_Measurement(intMeasurement).value);
        }

        [Fact]
        public void AStartedTestRunsOnTheInstrumentAndTheReadingEnteredGivesItsVerdict()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(210, "HERA:55:65");
                // After Start, the script waits until the editor shows while Next is still
                // disabled, then types 60 and clicks Next.
                run.Click(B.Start).Then("no Next before a reading", g => GuideRun.Find<TextBox>(g, "txtEdit").Visible
                    && !GuideRun.Toolbar(g)[ETgToolbarButtonID.ID_TGTBAR_NEXT].Enabled).Enter("60").Click(B.Next);
                run.Perform(ite);
                // Identify and go remote, send the seven settings, then release the instrument.
                Assert.Equal(new[] { "IDENT", "REMOTE" }.Concat(_astrNSR60).Concat(new[] { "LOCAL" }), run.Commands);
                // 60 lies within the 55 to 65 limit, so the test passes.
                Assert.Equal(EResultStatus.ersPass, ite.Result.Status);
                Assert.Equal(ETestAction.taNext, run.Setup.Action);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
                CMTIDataClass mti = (CMTIDataClass)run.Setup.Instruments.Cast<IMTIData>().Single();
                // The instrument record carries the serial and firmware written to instrument.txt.
                Assert.Equal("ProSim 8 PS8-0042 2.0.1", mti.MTIType + " " + mti.SerialNo + " " + mti.Firmware);
                Assert.Equal(mti.MTIID, ite.Result.MTIID);
                Assert.Empty(run.Errors);
            }
        }

        [Fact]
        public void APassFailTestIsJudgedByTheMarkTheOperatorClicks()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(260);
                // Column 3 is the Fail cell, so the clicked mark alone decides the result.
                run.Click(B.Start).Mark(3).Click(B.Next);
                run.Perform(ite);
                Assert.Equal(new[] { "IDENT", "REMOTE", "AFIB=COARSE", "EART=OFF", "EARTSZ=100", "EARTLD=ALL", "ECGAMPL=1.00", "LOCAL" }, run.Commands);
                Assert.Equal("Fail", Value(ite));
                Assert.Equal(EResultStatus.ersFail, ite.Result.Status);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
            }
        }

        [Fact]
        public void ALeakTestIsJudgedFromWhatTheInstrumentMeasured()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(720, "LERA:0:10");
                run.Click(B.Start).Click(B.Next);
                run.Perform(ite);
                // Only the opening and closing commands are checked; what lies between is not.
                Assert.Equal(new[] { "IDENT", "REMOTE", "PST=300,001", "LKSTAT" }, run.Commands.Take(4));
                Assert.Equal(new[] { "LKSTAT", "NIBPRUN=FALSE", "STVENT", "LOCAL" }, run.Commands.Skip(run.Commands.Length - 4));
                // 6 mmHg/min, as the instrument's cuff loses it.
                Assert.Equal("6.0", Value(ite));
                // 6.0 lies within the 0 to 10 limit.
                Assert.Equal(EResultStatus.ersPass, ite.Result.Status);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
            }
        }

        [Fact]
        public void AGroupRunsItsTestsOneByOneAsNextSkipAndPreviousSay()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestContainer itc = (ITestContainer)LifecycleTests.Create(_ipi, 200);
                // Every child of group 200 is cast to ECGConfig, so each child must have an ECG
                // configuration.
                foreach (ITestElement ite in itc)
                    ((ECGConfig)((ConfigurationData)ite.Configuration).ConfigClassData()).DurationProperty = 1;
                // 210 is run, 220 skipped, 230 goes back to 220, which is run; the rest skipped.
                run.Click(B.Start).Enter("60").Click(B.Next).Click(B.Skip).Click(B.Previous).Click(B.Start).Enter("70").Click(B.Next)
                   .Click(B.Skip).Click(B.Skip).Click(B.Skip).Click(B.Skip);
                run.Perform((ITestElement)itc);
                // Only the two tests that were run reach the instrument, each in its own remote
                // session.
                Assert.Equal(new[] { "IDENT", "REMOTE" }.Concat(_astrNSR60).Concat(new[] { "LOCAL", "REMOTE", "SQUARE=2.0", "ECGAMPL=1.00", "LOCAL" }), run.Commands);
                Assert.Equal(new[] { "60", "70" }, new[] { Value(itc.get_item(1)), Value(itc.get_item(2)) });
                Assert.True(itc.Cast<ITestElement>().Skip(2).All(ite => ite.Result == null));
                // Registered in the order run: 210, then 220, then the group itself.
                Assert.Equal(new[] { 210, 220, 200 }, run.Setup.Registered.Select(ite => ite.TestID));
                Assert.Empty(run.Errors);
            }
        }

        [Fact]
        public void TheAutosequenceRunsAllItsTestsOnStart()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Autosequence(Test(210, "HERA:55:65"), Test(720, "LERA:0:10"));
                // One Start runs both children; only the first asks for a reading, through the
                // countdown window.
                run.Click(B.Start).Readings("60").Click(B.Next);
                run.Perform(ite);
                // Both children share one remote session, with LOCAL only at the end.
                Assert.Equal(new[] { "IDENT", "REMOTE" }.Concat(_astrNSR60).Concat(new[] { "PST=300,001", "LKSTAT", "NIBPRUN=FALSE", "STVENT", "LOCAL" }), run.Commands);
                ITestContainer itc = (ITestContainer)ite;
                Assert.Equal(new[] { "60", "6.0" }, new[] { Value(itc.get_item(1)), Value(itc.get_item(2)) });
                Assert.Equal(EResultStatus.ersPass, ite.Result.Status);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
                Assert.Equal("PS8-0042", run.Setup.Instruments.Cast<IMTIData>().Single().SerialNo);
                Assert.Empty(run.Errors);
            }
        }

        [Fact]
        public void TheAutosequenceStepsThroughItsTestsByHand()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Autosequence(Test(210, "HERA:55:65"), Test(220));
                // Step selects the first test; each Start runs it on the instrument and lets the operator
                // read it, then selects the next.
                run.Click(B.Step).Click(B.Start).Readings("60").Click(B.Start).Readings("70").Click(B.Next);
                run.Perform(ite);
                Assert.Equal(new[] { "IDENT", "REMOTE" }.Concat(_astrNSR60).Concat(new[] { "LOCAL", "REMOTE", "SQUARE=2.0", "ECGAMPL=1.00", "LOCAL" }), run.Commands);
                ITestContainer itc = (ITestContainer)ite;
                Assert.Equal(new[] { "60", "70" }, new[] { Value(itc.get_item(1)), Value(itc.get_item(2)) });
                // Only the first child's status is checked; 220 has no limits set here.
                Assert.Equal(EResultStatus.ersPass, itc.get_item(1).Result.Status);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
                Assert.Empty(run.Errors);
            }
        }

        [Fact]
        public void TheAutosequenceRunsItsStepGroupsOneAfterTheOther()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestContainer itcECG = (ITestContainer)Autosequence(Test(210, "HERA:55:65"));
                // PRES1 must lie in 20 to 30 and PRES2 in -5 to 5, so the readings 25 and 0 pass.
                ITestContainer itcIBP = (ITestContainer)Autosequence(Test(520, "PRES1:20:30", "PRES2:-5:5"));
                ITestElement ite = Autosequence((ITestElement)itcECG, (ITestElement)itcIBP);
                // The readings of the last step go with Stop.
                run.Click(B.Start).Overlay("StepContainer", "btnNext", "60").Overlay("StepContainer", null, "25", "0").Click(B.Stop).Click(B.Next);
                run.Perform(ite);
                // The IBP group opens its own REMOTE inside the first session, and the two LOCALs
                // close both.
                Assert.Equal(new[] { "IDENT", "REMOTE" }.Concat(_astrNSR60).Concat(new[] { "REMOTE", "IBPS=1,+000", "IBPS=2,+000", "LOCAL", "LOCAL" }), run.Commands);
                Assert.Equal(new[] { "60", "25", "0" }, new[] { Value(itcECG.get_item(1)), Value(itcIBP.get_item(1)), Value(itcIBP.get_item(1), 2) });
                Assert.Equal(EResultStatus.ersPass, ite.Result.Status);
                Assert.Equal(new[] { ite }, run.Setup.Registered);
                Assert.Empty(run.Errors);
            }
        }

        /// <summary>The host's translator, with the ProSim plug-in view on and the instrument
        /// information the host was started with.</summary>
        private sealed class HostTranslator : GTranslateClass
        {
            public override bool ProSimPlugInView
            {
                get { return true; }
            }

            public override string ProSimInstInfo
            {
                get { return "PS8-0042|C|8|2.0.1%0%00010"; }
            }
        }

        [Fact]
        public void TheInstrumentsAutosequenceIsFollowedStepByStep()
        {
            using (GuideRun run = new GuideRun())
            {
                // Sixty-five zero fields, shared by both step rows of the sequence file.
                string strRow = string.Join(",", Enumerable.Repeat("0", 65));
                Directory.CreateDirectory(Path.Combine(run.SimFolder, "autoseq"));
                // Each step row is the zero fields followed by 3 and the step's name.
                File.WriteAllLines(Path.Combine(run.SimFolder, "autoseq", "0001.txt"), new[] { "MFT_AUTOSEQUENCE,03", "Check", strRow + ",3,Step 1", strRow + ",3,Step 2" });
                // The host performs the sequence's steps, each an autosequence group under its root.
                ITestContainer itcRoot = (ITestContainer)Autosequence(Autosequence(Test(210)), Autosequence(Test(520)));
                // The first step group is the one performed; it is told it is step 1 of 2 under
                // the root.
                _IStepExe ise = (_IStepExe)itcRoot.get_item(1);
                ise.StepNumber = 1;
                ise.NoOfSteps = 2;
                ise.Root = itcRoot;
                GTranslate gtHost = GlobalData.Translator;
                // Restored in finally, so later tests get the host's translator back even when
                // this one fails.
                GlobalData.Translator = new HostTranslator();
                try
                {
                    // The Banner overlay takes no readings; its btnNext is clicked once it is
                    // shown and enabled.
                    run.Click(B.Start).Overlay("Banner", "btnNext");
                    run.Perform((ITestElement)ise);
                }
                finally
                {
                    GlobalData.Translator = gtHost;
                }
                string[] astrSent = run.Commands;
                // The sequence is started and advanced first, and checked and stopped last; the
                // commands between are not checked.
                Assert.Equal(new[] { "IDENT", "REMOTE", "AUTOSEQSTART=00010", "AUTOSEQNEXT" }, astrSent.Take(4));
                Assert.Equal(new[] { "AUTOSEQSTAT", "AUTOSEQSTOP", "LOCAL" }, astrSent.Skip(astrSent.Length - 3));
                Assert.True(ise.MoveToSummaryWindow);
                Assert.True(ise.IsTestStopped);
                Assert.Equal(ETestAction.taNext, run.Setup.Action);
                Assert.Empty(run.Errors);
            }
        }

        [Fact]
        public void ZeroPressureZeroesTheInstrumentsManometer()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(750);
                run.Click(B.ZeroPressure).Click(B.Skip);
                run.Perform(ite);
                Assert.Equal(new[] { "IDENT", "REMOTE", "PZERO", "LOCAL" }, run.Commands);
                // The confirmation box counts in Errors because it does not mention
                // InvalidActiveXStateException.
                Assert.Equal(new[] { "Zeroed the Pressure. The pressure Zero factor =  0.0 mmHg" }, run.Errors);
                // Skip leaves the test without a result.
                Assert.Null(ite.Result);
            }
        }

        [Fact]
        public void DisconnectForgetsTheInstrumentSoTheNextStartLooksForItAgain()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(210);
                // Without Disconnect the second start opens the instrument it knows, without IDENT.
                run.Click(B.Start).Click(B.Disconnect).Then("forgotten", g => GlobalData.__strProSimProfile == string.Empty
                    && !GuideRun.Toolbar(g)[(ETgToolbarButtonID)B.Disconnect].Enabled).Click(B.Start).Enter("60").Click(B.Next);
                run.Perform(ite);
                // Dropping the commands that contain '=' leaves two whole sessions, each opened
                // with IDENT.
                Assert.Equal(new[] { "IDENT", "REMOTE", "LOCAL", "IDENT", "REMOTE", "LOCAL" }, run.Commands.Where(c => !c.Contains("=")));
                // The second Start stored a profile again.
                Assert.NotEqual(string.Empty, GlobalData.__strProSimProfile);
            }
        }

        [Fact]
        public void AbortStopsTheRunningTestAndDropsItsResult()
        {
            using (GuideRun run = new GuideRun())
            {
                ITestElement ite = Test(720);
                ((NIBPConfig)((ConfigurationData)ite.Configuration).ConfigClassData()).DurationProperty = 20;
                // The log is read on each tick until LKSTAT has been sent; only then is Abort
                // clicked.
                run.Click(B.Start).Then("holding", g => run.Commands.Contains("LKSTAT")).Click(B.Abort);
                DateTime dtStart = DateTime.Now;
                run.Perform(ite);
                // Far short of the 20 second duration, so the abort cut the run short.
                Assert.True(DateTime.Now - dtStart < TimeSpan.FromSeconds(10));
                // From NIBPRUN=FALSE on, these three commands follow each other in this order.
                Assert.Equal(new[] { "NIBPRUN=FALSE", "STVENT", "LOCAL" }, run.Commands.SkipWhile(c => c != "NIBPRUN=FALSE").Take(3));
                Assert.Equal(ETestAction.taAbort, run.Setup.Action);
                Assert.Null(ite.Result);
                // An aborted test is not registered.
                Assert.Empty(run.Setup.Registered);
            }
        }
    }
}
