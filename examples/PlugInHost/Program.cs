// The host's part of running the ProSim plug-in, and no more: it creates ProSimPlugIn, calls
// IPlugIn.Initialize, prints its identity and test tree, creates a test, opens its configuration
// and limit dialogs and its result's comment dialog, prints the commands its settings make,
// performs it, saves it with its result to XML and loads it back, prints its report, and disposes
// the plug-in. It opens the plug-in's preferences and keeps the plug-in's settings in a file, as
// the host keeps them. The host objects it hands over are the stand-ins of stubs/Host.
//
//   PlugInHost.exe [--icons] [--settings FILE] [--setup] [ID | --load FILE] [--dialog] [--comment]
//                  [--commands] [--perform] [--save FILE] [--report FILE]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ansurCore;
using AnsurProSimPlugIn;
using AnsurProSimVti;
using AnsurTypeLib;
using Microsoft.Win32;

namespace PlugInHost
{
    /// <summary>
    /// Runs each step that was asked for in a fixed order, whatever order the arguments came in:
    /// settings, preferences, then the test's dialog, comment, commands, perform, save and report,
    /// and last dispose.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The full registry path, hive included, as Registry.GetValue and SetValue need it.
        /// SetValue creates the key if it is missing.
        /// </summary>
        private const string REG_KEY = @"HKEY_LOCAL_MACHINE\Software\Selmetra\Ansur\ProSim";
        /// <summary>
        /// The alpha and complete names that AddStandard gives to the limits of every leaf test.
        /// </summary>
        private const string STD_ALPHA = "Ansur";
        private const string STD_COMPLETE = "User defined";

        /// <summary>
        /// Windows Forms and the COM objects used here run on a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            List<string> lstArgs = new List<string>(args);
            // Options that take a value are removed first, value included, so a value is never
            // read as the test ID. Each returns a full path, or null when it is absent.
            string strLoad = Option(lstArgs, "--load"), strSave = Option(lstArgs, "--save"), strReport = Option(lstArgs, "--report"), strSettings = Option(lstArgs, "--settings");
            // List.Remove returns true only when the flag was there, and it takes the flag out of
            // the list.
            bool boolIcons = lstArgs.Remove("--icons"), boolDialog = lstArgs.Remove("--dialog"), boolPerform = lstArgs.Remove("--perform");
            bool boolSetup = lstArgs.Remove("--setup"), boolComment = lstArgs.Remove("--comment"), boolCommands = lstArgs.Remove("--commands");
            // Whatever is left first is the test ID; -1 means no test. For example, "--perform 3
            // --save a.xml" leaves ["3"], which gives ID 3.
            int intTestID = lstArgs.Count > 0 ? int.Parse(lstArgs[0]) : -1;

            // Runs before the plug-in is created and initialized.
            InstallTemplate();
            IPlugIn ipi = new ProSimPlugIn();
            ipi.Initialize(new CProgressClass());
            // Bit 1 of Flags marks a demo. For example, Flags 3 prints "3 (demo)" and Flags 2
            // prints just "2".
            Console.WriteLine("ID: {0}\nName: {1}\nVersion: {2}\nFlags: {3}{4}", ipi.ID, ipi.Name, ipi.Version, ipi.Flags, (ipi.Flags & 1) != 0 ? " (demo)" : "");
            Console.WriteLine("Template file: {0}", Registry.GetValue(REG_KEY, "ConfigFile", null));
            Console.WriteLine("Tests:");
            if (ipi.Tests == null)
                Console.WriteLine("  (none)");
            else
                PrintTree(ipi.Tests, "  ");
            if (boolIcons && ipi.Tests != null)
                PrintIcons(ipi, ipi.Tests);
            // A missing settings file is skipped. The value is trimmed and passed by reference,
            // and the line printed after the call shows it as set_Settings left it.
            if (strSettings != null && File.Exists(strSettings))
            {
                string strValue = File.ReadAllText(strSettings).Trim();
                ipi.Setup.set_Settings(ref strValue);
                Console.WriteLine("Settings from {0}: {1}", strSettings, strValue);
            }
            if (boolSetup)
                OpenSetup(ipi, strSettings);

            if (intTestID >= 0 || strLoad != null)
            {
                // One setup object is shared by printing, Perform, SaveAndLoadBack and the report,
                // so what Perform records shows up in their output.
                CTestSetupClass tsSetup = new CTestSetupClass();
                ITestElement ite = strLoad != null ? LoadTest(ipi, strLoad) : CreateTest(ipi, intTestID);
                if (ite != null)
                {
                    PrintTest(ite, tsSetup, "");
                    if (boolDialog)
                        OpenDialog(ite);
                    if (boolComment)
                        OpenComment(ite);
                    if (boolCommands)
                        PrintCommands(ite, "");
                    if (boolPerform)
                        Perform(ite, tsSetup);
                    if (strSave != null)
                        SaveAndLoadBack(ipi, ite, strSave, tsSetup);
                    if (strReport != null)
                    {
                        ite.PrintReport(new CAnsurReportClass(strReport), tsSetup);
                        Console.WriteLine("Report: {0} ({1} lines)", strReport, File.ReadAllLines(strReport).Length);
                    }
                    ((IDisposable)ite).Dispose();
                }
            }

            // The first template (the collection is 1-based) is fetched before Dispose, so that
            // Terminated can check it afterwards.
            ITestElement iteTemplate = ipi.Tests == null ? null : ipi.Tests.get_item(1);
            ((IDisposable)ipi).Dispose();
            Console.WriteLine("Disposed: Tests {0}, first template {1}", ipi.Tests == null ? "null" : "kept", Terminated(iteTemplate) ? "terminated" : "alive");
            return 0;
        }

        /// <summary>
        /// Takes only the first occurrence of the option and the argument after it. For example,
        /// ["--save","out.xml","5"] returns the full path of out.xml and leaves ["5"].
        /// </summary>
        private static string Option(List<string> lstArgs, string strName)
        {
            int i = lstArgs.IndexOf(strName);
            if (i < 0 || i + 1 >= lstArgs.Count)
                return null;
            // A relative path is resolved against the current directory at start-up.
            string strValue = Path.GetFullPath(lstArgs[i + 1]);
            lstArgs.RemoveRange(i, 2);
            return strValue;
        }

        /// <summary>As the host's installer does: points ConfigFile at the template file beside
        /// this program, unless it already names a file that exists.</summary>
        private static void InstallTemplate()
        {
            // A missing or non-string value gives null, which counts as no file.
            string strFile = Registry.GetValue(REG_KEY, "ConfigFile", null) as string;
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                Registry.SetValue(REG_KEY, "ConfigFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProSimTemplates.xml"));
        }

        /// <summary>
        /// Walks the tree depth first, indenting each level two more spaces. Each line shows the
        /// element's ID, its runtime class name and its Info.Name.
        /// </summary>
        private static void PrintTree(ITestContainer itc, string strIndent)
        {
            foreach (ITestElement ite in itc)
            {
                Console.WriteLine("{0}{1} {2} \"{3}\"", strIndent, ite.ID, ite.GetType().Name, ite.Info.Name);
                if (ite is ITestContainer)
                    PrintTree((ITestContainer)ite, strIndent + "  ");
            }
        }

        private static void PrintIcons(IPlugIn ipi, ITestContainer itc)
        {
            // ID 0 is asked for first, then every ID in the tree in tree order, each in three
            // sizes.
            List<int> lstIDs = new List<int> { 0 };
            CollectIDs(itc, lstIDs);
            foreach (int intID in lstIDs)
                foreach (EImageSize eis in new[] { EImageSize.IE16x16, EImageSize.IE32x32, EImageSize.IE48x48 })
                {
                    string strIcon;
                    try
                    {
                        // default(EImageColors) is the enum's zero value. Each icon's exception is
                        // caught and printed, so one failure doesn't stop the listing.
                        stdole.StdPicture sp = ipi.get_Icon(intID, eis, default(EImageColors));
                        strIcon = sp == null ? "null" : "picture";
                    }
                    catch (Exception ex)
                    {
                        strIcon = ex.GetType().Name + ": " + ex.Message;
                    }
                    Console.WriteLine("Icon {0} {1}: {2}", intID, eis, strIcon);
                }
        }

        /// <summary>
        /// Adds IDs in preorder, a parent before its children, and keeps duplicates.
        /// </summary>
        private static void CollectIDs(ITestContainer itc, List<int> lstIDs)
        {
            foreach (ITestElement ite in itc)
            {
                lstIDs.Add(ite.ID);
                if (ite is ITestContainer)
                    CollectIDs((ITestContainer)ite, lstIDs);
            }
        }

        /// <summary>A new test from the plug-in, given the default standard as the host gives
        /// one to each test it adds.</summary>
        private static ITestElement CreateTest(IPlugIn ipi, int intTestID)
        {
            ITestElement ite = ipi.CreateTest(intTestID);
            Console.WriteLine("CreateTest({0}): {1}", intTestID, ite == null ? "null" : ite.GetType().Name);
            if (ite != null)
                AddStandard(ite);
            return ite;
        }

        private static void AddStandard(ITestElement ite)
        {
            // Fresh locals on each call, since CreateStandard takes both names by reference and
            // could change them.
            string strAlpha = STD_ALPHA, strComplete = STD_COMPLETE;
            // Containers only recurse; only leaves that have Limits get the standard.
            if (ite is ITestContainer)
            {
                foreach (ITestElement iteChild in (ITestContainer)ite)
                    AddStandard(iteChild);
            }
            else if (ite.Limits != null)
                ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
        }

        /// <summary>
        /// Prints the element, then each standard with its limits, then the result, then the step
        /// state when the test implements _IStepExe, then its children two spaces deeper.
        /// </summary>
        private static void PrintTest(ITestElement ite, CTestSetupClass tsSetup, string strIndent)
        {
            Console.WriteLine("{0}Test {1} (TestID {2}) \"{3}\" plug-in {4}, configuration {5}, limits {6}",
                strIndent, ite.ID, ite.TestID, ite.Info.Name, ite.PlugInID,
                ite.Configuration == null ? "none" : ite.Configuration.HasDialog ? "with dialog" : "without dialog",
                ite.Limits == null ? "none" : ite.Limits.HasDialog ? "with dialog" : "without dialog");
            if (ite.Limits != null && ite.Limits.Standards != null)
                foreach (IStandard ist in ite.Limits.Standards)
                {
                    Console.WriteLine("{0}  Standard {1} / {2}", strIndent, ist.AlphaName, ist.CompleteName);
                    foreach (ILimit ilm in ist.Limits)
                        Console.WriteLine("{0}    Limit {1}: {2} .. {3} {4}", strIndent, ilm.Key,
                            LimitText(ilm, ELimitValueType.ELV_Lower), LimitText(ilm, ELimitValueType.ELV_Upper), ((CLimitClass)ilm).Unit);
                }
            if (ite.Result != null)
                PrintResult(ite, tsSetup, strIndent + "  ");
            if (ite is _IStepExe)
            {
                _IStepExe ise = (_IStepExe)ite;
                Console.WriteLine("{0}  Step state: step {1} of {2}, started {3}, stopped {4}, repeat {5}, to first step {6}, to summary {7}, template \"{8}\"",
                    strIndent, ise.StepNumber, ise.NoOfSteps, ise.IsTestStarted, ise.IsTestStopped, ise.RepeatTest, ise.MoveToFirstStep, ise.MoveToSummaryWindow, ise.TemplateName);
            }
            if (ite is ITestContainer)
                foreach (ITestElement iteChild in (ITestContainer)ite)
                    PrintTest(iteChild, tsSetup, strIndent + "  ");
        }

        /// <summary>The status by its meaning: the type library spells each value in many ways.</summary>
        private static string StatusText(EResultStatus ers)
        {
            // Indexed by the enum's integer value: 0 gives "not tested" and 2 gives "fail". Values
            // outside 0 to 5 fall back to the enum's own name.
            string[] astrNames = { "not tested", "pass", "fail", "skipped", "pending", "inconclusive" };
            return (int)ers >= 0 && (int)ers < astrNames.Length ? astrNames[(int)ers] : ers.ToString();
        }

        private static string LimitText(ILimit ilm, ELimitValueType elv)
        {
            // A bound that is not defined prints as "-".
            return ilm.get_Defined(elv) ? ilm.get_value(elv).ToString() : "-";
        }

        /// <summary>The result as the host's result view shows it: each measurement judged
        /// against each standard of the test, and the standards it fails.</summary>
        private static void PrintResult(ITestElement ite, CTestSetupClass tsSetup, string strIndent)
        {
            IResultData ird = ite.Result;
            Console.WriteLine("{0}Result: {1}, MTI {2}, comment \"{3}\", {4} measurements", strIndent, StatusText(ird.Status), ird.MTIID, ird.get_Comment(), ird.MeasurementCount);
            // Measurements are 1-based, from 1 to MeasurementCount; a count of 0 prints none.
            for (int i = 1; i <= ird.MeasurementCount; i++)
            {
                IMeasurement im = ird.get_Measurement(i);
                // The cast throws InvalidCastException for a measurement that does not implement
                // IMeasurement2.
                IMeasurement2 im2 = (IMeasurement2)im;
                Console.WriteLine("{0}  {1} \"{2}\": {3} (preset {4}) {5}", strIndent, im.Key, im.Description,
                    im2.GetResultValue(EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT), im.PresetValue, StatusText(im.Status));
                // Limit lines and failed standards are printed only when the test has standards
                // and the measurement supports an upper limit.
                if (ite.Limits == null || ite.Limits.Standards == null || !im2.SupportsLimit(ELimitValueType.ELV_Upper))
                    continue;
                foreach (IStandard ist in ite.Limits.Standards)
                    Console.WriteLine("{0}    {1}: low {2}, high {3}: {4}", strIndent, ist.CompleteName,
                        im2.GetLimitValue(ist, ELimitValueType.ELV_Lower, EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT),
                        im2.GetLimitValue(ist, ELimitValueType.ELV_Upper, EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT),
                        StatusText(im2.ValidateLimits(ist)));
                // Judged only against the standards selected in the setup object; null and an
                // empty collection both print "none".
                IStandardColl iscFailed = ite.Limits.FindFailedStandards(im, tsSetup.SelectedStandards);
                List<string> lstFailed = new List<string>();
                if (iscFailed != null)
                    foreach (IStandard ist in iscFailed)
                        lstFailed.Add(ist.CompleteName);
                Console.WriteLine("{0}    failed standards: {1}", strIndent, lstFailed.Count == 0 ? "none" : string.Join(", ", lstFailed));
            }
        }

        /// <summary>Docks the test's configuration dialog and, below it, its limit dialog in a host
        /// window, as the host shows a test's setup, until the window is closed.</summary>
        private static void OpenDialog(ITestElement ite)
        {
            // A dialog is created only when that part exists and reports HasDialog.
            IDialog idlConfig = ite.Configuration == null || !ite.Configuration.HasDialog ? null : ite.Configuration.CreateDialog();
            IDialog idlLimits = ite.Limits == null || !ite.Limits.HasDialog ? null : ite.Limits.CreateDialog();
            Console.WriteLine("Configuration dialog: {0}; limit dialog: {1}", idlConfig == null ? "none" : "created", idlLimits == null ? "none" : "created");
            if (idlConfig == null && idlLimits == null)
                return;
            ShowDocked("PlugInHost - " + ite.Info.Name, idlConfig, idlLimits);
            // Printed again with a fresh setup, so changes made in the dialogs show.
            PrintTest(ite, new CTestSetupClass(), "");
        }

        /// <summary>The comment dialog of the test's result, as the host opens it for a result.</summary>
        private static void OpenComment(ITestElement ite)
        {
            if (ite.Result == null)
            {
                Console.WriteLine("Comment dialog: the test has no result");
                return;
            }
            // ShowDocked skips a null dialog, so a result without one shows just the Close button.
            ShowDocked("PlugInHost - comment on " + ite.Info.Name, ite.Result.CreateDialog());
            Console.WriteLine("Result comment: \"{0}\"", ite.Result.get_Comment());
        }

        /// <summary>The plug-in's preferences; afterwards its settings are kept in the file, as the
        /// host keeps them.</summary>
        private static void OpenSetup(IPlugIn ipi, string strSettings)
        {
            // Nothing is shown, and nothing written, when the plug-in has no setup dialog.
            IDialog idl = ipi.Setup != null && ipi.Setup.HasDialog ? ipi.Setup.CreateDialog() : null;
            Console.WriteLine("Preferences dialog: {0}", idl == null ? "none" : "created");
            if (idl == null)
                return;
            ShowDocked("PlugInHost - ProSim preferences", idl);
            string strValue = ipi.Setup.get_Settings();
            Console.WriteLine("Settings: {0}", strValue);
            // The file is written, replacing its content, only when --settings was given. The next
            // run then applies it at start-up.
            if (strSettings != null)
            {
                File.WriteAllText(strSettings, strValue);
                Console.WriteLine("Settings kept in {0}", strSettings);
            }
        }

        /// <summary>Docks the dialogs one under another in a host window (the first one taking
        /// most of it), with CallBack, Dock, Move and Show, as the host does; Unload when the
        /// window is closed. Where Dock fails (user32 SetParent is missing on Mono; the dialog
        /// reports it) the host puts the dialog's control into its pane itself, as SetParent
        /// would have, and says so.</summary>
        private static void ShowDocked(string strTitle, params IDialog[] aidl)
        {
            // Null dialogs are dropped, so pane i always belongs to dialog i.
            List<IDialog> lstDialogs = new List<IDialog>();
            foreach (IDialog idl in aidl)
                if (idl != null)
                    lstDialogs.Add(idl);
            Form frmHost = new Form { Text = strTitle, Width = 1000, Height = 760, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            Button btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom };
            btnClose.Click += delegate { frmHost.Close(); };
            frmHost.CancelButton = btnClose;
            List<Panel> lstPanes = new List<Panel>();
            // Pane heights come from the client area minus the Close button.
            int intTop = 0, intHeight = frmHost.ClientSize.Height - btnClose.Height;
            for (int i = 0; i < lstDialogs.Count; i++)
            {
                // Every pane except the last takes two thirds of the whole height, and the last
                // takes what remains. For example, with a height of 700 and two dialogs, the first
                // pane gets 466 and the second 234. Each panel is drawn 4 pixels shorter, leaving
                // a gap.
                int intPane = i < lstDialogs.Count - 1 ? intHeight * 2 / 3 : intHeight - intTop;
                Panel pnlPane = new Panel { Bounds = new Rectangle(0, intTop, frmHost.ClientSize.Width, intPane - 4) };
                frmHost.Controls.Add(pnlPane);
                lstPanes.Add(pnlPane);
                intTop += intPane;
            }
            // Added after the panes; docked at the bottom, it takes the strip the panes left free.
            frmHost.Controls.Add(btnClose);
            List<CCallBackClass> lstCallBacks = new List<CCallBackClass>();
            // Docking waits until the form is shown, so the panels are on screen when the dialogs
            // attach to them.
            frmHost.Shown += delegate
            {
                for (int i = 0; i < lstDialogs.Count; i++)
                {
                    IDialog idl = lstDialogs[i];
                    Panel pnlPane = lstPanes[i];
                    CCallBackClass cbc = new CCallBackClass();
                    lstCallBacks.Add(cbc);
                    // The callback is set before Dock, and each one is kept so its events can be
                    // printed after the window closes.
                    idl.CallBack = cbc;
                    idl.Dock(pnlPane.Handle.ToInt32());
                    // Move takes twips: 15 per pixel at 96 dpi, so a 984-pixel-wide pane is passed
                    // as 14760.
                    idl.Move(0, 0, pnlPane.Width * 15, pnlPane.Height * 15);
                    if (!idl.IsDocked)
                    {
                        // Looks up the dialog's child control named "ControlName". This needs the
                        // dialog to be a Form, or the cast throws.
                        Control ctl = ((Form)idl).Controls["ControlName"];
                        Console.WriteLine("Dock failed (IsDocked false); the host puts the dialog's {0} into its pane itself", ctl == null ? "control (none found)" : ctl.GetType().Name);
                        if (ctl != null)
                        {
                            pnlPane.Controls.Add(ctl);
                            ctl.Bounds = pnlPane.ClientRectangle;
                        }
                    }
                    // Shown only after it is docked or its control has been moved.
                    idl.Show(1);
                }
            };
            // Blocks until the window closes; every dialog is unloaded only after that.
            Application.Run(frmHost);
            for (int i = 0; i < lstDialogs.Count; i++)
            {
                lstDialogs[i].Unload();
                // The guard covers dialogs whose callback was never created because Shown did not
                // run.
                if (i < lstCallBacks.Count)
                    Console.WriteLine("Dialog {0} closed; callback events: {1}", i + 1, lstCallBacks[i].Events.Count == 0 ? "none" : string.Join(", ", lstCallBacks[i].Events));
            }
        }

        /// <summary>The parameters ConfigurationData.GenerateCommand makes from the test's settings
        /// and the instrument commands the driver (GBFunctions.ResourceCommand) makes from them:
        /// what a run sends.</summary>
        private static void PrintCommands(ITestElement ite, string strIndent)
        {
            // Recurses through containers; only leaves whose Configuration is a ConfigurationData
            // print anything.
            if (ite is ITestContainer)
            {
                foreach (ITestElement iteChild in (ITestContainer)ite)
                    PrintCommands(iteChild, strIndent + "  ");
                return;
            }
            ConfigurationData cd = ite.Configuration as ConfigurationData;
            if (cd == null)
                return;
            // ResourceCommand turns the TestID and this string into commands separated by '|'. For
            // example, "A|B$|#C" prints A as sent and the other two as not sent.
            string strParameters = cd.GenerateCommand();
            Console.WriteLine("{0}Test {1} parameters: {2}", strIndent, ite.TestID, strParameters);
            // ProSimVti.RunTest leaves out an item ending in "$" or starting with "#".
            foreach (string strCommand in GBFunctions.ResourceCommand(ite.TestID, strParameters).Split('|'))
                Console.WriteLine("{0}  command: {1}{2}", strIndent, strCommand, strCommand.EndsWith("$") || strCommand.StartsWith("#") ? " (not sent)" : "");
        }

        private static void Perform(ITestElement ite, CTestSetupClass tsSetup)
        {
            Console.WriteLine("Perform ...");
            // Perform fills the shared setup object with the action, the registered items and the
            // instruments printed next.
            ite.Perform(tsSetup);
            Console.WriteLine("Performed: action {0}, registered {1}, instruments {2}", tsSetup.Action, tsSetup.Registered.Count, tsSetup.Instruments.Count);
            foreach (CMTIDataClass md in tsSetup.Instruments)
                Console.WriteLine("  Instrument {0}: {1} serial {2} firmware {3}", md.MTIID, md.MTIType, md.SerialNo, md.Firmware);
            PrintTest(ite, tsSetup, "");
        }

        private static void SaveAndLoadBack(IPlugIn ipi, ITestElement ite, string strFile, CTestSetupClass tsSetup)
        {
            // A round trip: the test is saved, loaded into a new test, and that one saved to a
            // temp file. The two texts are compared, and the temp file is overwritten on every
            // run.
            string strSaved = Save(ite, strFile);
            Console.WriteLine("Saved: {0}", strFile);
            ITestElement iteLoaded = LoadTest(ipi, strFile);
            if (iteLoaded == null)
                return;
            string strCheck = Path.Combine(Path.GetTempPath(), "PlugInHost-check.xml");
            Console.WriteLine("Loaded back: {0}", Save(iteLoaded, strCheck) == strSaved ? "the same" : "DIFFERENT (see " + strCheck + ")");
            PrintTest(iteLoaded, tsSetup, "");
            ((IDisposable)iteLoaded).Dispose();
        }

        private static string Save(ITestElement ite, string strFile)
        {
            // A new XML file with the test's element appended under the document element. The
            // file's text is read back for comparison.
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            IXmlDocument ixd = (IXmlDocument)imf;
            ixd.documentElement.appendChild(ite.Save(ixd, 0));
            // Save takes the path by reference.
            imf.Save(ref strFile);
            return File.ReadAllText(strFile);
        }

        /// <summary>A test made anew by the plug-in from the TestID the file names, then loaded
        /// with the element and its result (a group's result first).</summary>
        private static ITestElement LoadTest(IPlugIn ipi, string strFile)
        {
            // The plug-in makes a new test from the first TestElement's TestID attribute;
            // int.Parse throws when that attribute is missing or not a number.
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            imf.Load(ref strFile);
            string strTag = "TestElement";
            IXmlElement ixe = (IXmlElement)((IXmlDocument)imf).documentElement.FindFirst(ref strTag, false);
            ITestElement ite = ipi.CreateTest(int.Parse(ixe.getAttribute("TestID")));
            Console.WriteLine("Loading {0}: {1}", strFile, ite == null ? "no such test" : "test " + ite.TestID);
            if (ite == null)
                return null;
            CProgressClass cp = new CProgressClass();
            strTag = "ResultItem";
            // The element's ResultItem is loaded exactly once when present: before the element for
            // a container, after it for a leaf.
            IXmlElement ixeResult = (IXmlElement)ixe.FindFirst(ref strTag, false);
            if (ixeResult != null && ite is ITestContainer)
                ite.Load(ixeResult, cp);
            ite.Load(ixe, cp);
            if (ixeResult != null && !(ite is ITestContainer))
                ite.Load(ixeResult, cp);
            return ite;
        }

        /// <summary>
        /// Counts as terminated when Info is null or reading it throws NullReferenceException. A
        /// null template counts as alive.
        /// </summary>
        private static bool Terminated(ITestElement ite)
        {
            try
            {
                return ite != null && ite.Info == null;
            }
            catch (NullReferenceException)
            {
                return true;
            }
        }
    }
}
