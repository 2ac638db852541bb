// The host's part of running the ProSim plug-in, and no more: it creates ProSimPlugIn, calls
// IPlugIn.Initialize, prints its identity and test tree, creates a test, opens its configuration
// dialog, performs it, saves it with its result to XML and loads it back, prints its report, and
// disposes the plug-in. The host objects it hands over are the stand-ins of stubs/Host.
//
//   PlugInHost.exe [--icons] [ID | --load FILE] [--dialog] [--perform] [--save FILE] [--report FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ansurCore;
using AnsurProSimPlugIn;
using AnsurTypeLib;
using Microsoft.Win32;

namespace PlugInHost
{
    internal static class Program
    {
        private const string REG_KEY = @"HKEY_LOCAL_MACHINE\Software\Selmetra\Ansur\ProSim";
        private const string STD_ALPHA = "Ansur";
        private const string STD_COMPLETE = "User defined";

        [STAThread]
        private static int Main(string[] args)
        {
            List<string> lstArgs = new List<string>(args);
            string strLoad = Option(lstArgs, "--load"), strSave = Option(lstArgs, "--save"), strReport = Option(lstArgs, "--report");
            bool boolIcons = lstArgs.Remove("--icons"), boolDialog = lstArgs.Remove("--dialog"), boolPerform = lstArgs.Remove("--perform");
            int intTestID = lstArgs.Count > 0 ? int.Parse(lstArgs[0]) : -1;

            InstallTemplate();
            IPlugIn ipi = new ProSimPlugIn();
            ipi.Initialize(new CProgressClass());
            Console.WriteLine("ID: {0}\nName: {1}\nVersion: {2}\nFlags: {3}{4}", ipi.ID, ipi.Name, ipi.Version, ipi.Flags, (ipi.Flags & 1) != 0 ? " (demo)" : "");
            Console.WriteLine("Template file: {0}", Registry.GetValue(REG_KEY, "ConfigFile", null));
            Console.WriteLine("Tests:");
            if (ipi.Tests == null)
                Console.WriteLine("  (none)");
            else
                PrintTree(ipi.Tests, "  ");
            if (boolIcons && ipi.Tests != null)
                PrintIcons(ipi, ipi.Tests);

            if (intTestID >= 0 || strLoad != null)
            {
                CTestSetupClass tsSetup = new CTestSetupClass();
                ITestElement ite = strLoad != null ? LoadTest(ipi, strLoad) : CreateTest(ipi, intTestID);
                if (ite != null)
                {
                    PrintTest(ite, tsSetup, "");
                    if (boolDialog)
                        OpenDialog(ite);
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

            ITestElement iteTemplate = ipi.Tests == null ? null : ipi.Tests.get_item(1);
            ((IDisposable)ipi).Dispose();
            Console.WriteLine("Disposed: Tests {0}, first template {1}", ipi.Tests == null ? "null" : "kept", Terminated(iteTemplate) ? "terminated" : "alive");
            return 0;
        }

        private static string Option(List<string> lstArgs, string strName)
        {
            int i = lstArgs.IndexOf(strName);
            if (i < 0 || i + 1 >= lstArgs.Count)
                return null;
            string strValue = Path.GetFullPath(lstArgs[i + 1]);
            lstArgs.RemoveRange(i, 2);
            return strValue;
        }

        /// <summary>As the host's installer does: points ConfigFile at the template file beside
        /// this program, unless it already names a file that exists.</summary>
        private static void InstallTemplate()
        {
            string strFile = Registry.GetValue(REG_KEY, "ConfigFile", null) as string;
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
                Registry.SetValue(REG_KEY, "ConfigFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProSimTemplates.xml"));
        }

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
            List<int> lstIDs = new List<int> { 0 };
            CollectIDs(itc, lstIDs);
            foreach (int intID in lstIDs)
                foreach (EImageSize eis in new[] { EImageSize.IE16x16, EImageSize.IE32x32, EImageSize.IE48x48 })
                {
                    string strIcon;
                    try
                    {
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
            string strAlpha = STD_ALPHA, strComplete = STD_COMPLETE;
            if (ite is ITestContainer)
            {
                foreach (ITestElement iteChild in (ITestContainer)ite)
                    AddStandard(iteChild);
            }
            else if (ite.Limits != null)
                ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
        }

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
            string[] astrNames = { "not tested", "pass", "fail", "skipped", "pending", "inconclusive" };
            return (int)ers >= 0 && (int)ers < astrNames.Length ? astrNames[(int)ers] : ers.ToString();
        }

        private static string LimitText(ILimit ilm, ELimitValueType elv)
        {
            return ilm.get_Defined(elv) ? ilm.get_value(elv).ToString() : "-";
        }

        /// <summary>The result as the host's result view shows it: each measurement judged
        /// against each standard of the test, and the standards it fails.</summary>
        private static void PrintResult(ITestElement ite, CTestSetupClass tsSetup, string strIndent)
        {
            IResultData ird = ite.Result;
            Console.WriteLine("{0}Result: {1}, MTI {2}, comment \"{3}\", {4} measurements", strIndent, StatusText(ird.Status), ird.MTIID, ird.get_Comment(), ird.MeasurementCount);
            for (int i = 1; i <= ird.MeasurementCount; i++)
            {
                IMeasurement im = ird.get_Measurement(i);
                IMeasurement2 im2 = (IMeasurement2)im;
                Console.WriteLine("{0}  {1} \"{2}\": {3} (preset {4}) {5}", strIndent, im.Key, im.Description,
                    im2.GetResultValue(EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT), im.PresetValue, StatusText(im.Status));
                if (ite.Limits == null || ite.Limits.Standards == null || !im2.SupportsLimit(ELimitValueType.ELV_Upper))
                    continue;
                foreach (IStandard ist in ite.Limits.Standards)
                    Console.WriteLine("{0}    {1}: low {2}, high {3}: {4}", strIndent, ist.CompleteName,
                        im2.GetLimitValue(ist, ELimitValueType.ELV_Lower, EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT),
                        im2.GetLimitValue(ist, ELimitValueType.ELV_Upper, EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT),
                        StatusText(im2.ValidateLimits(ist)));
                IStandardColl iscFailed = ite.Limits.FindFailedStandards(im, tsSetup.SelectedStandards);
                List<string> lstFailed = new List<string>();
                if (iscFailed != null)
                    foreach (IStandard ist in iscFailed)
                        lstFailed.Add(ist.CompleteName);
                Console.WriteLine("{0}    failed standards: {1}", strIndent, lstFailed.Count == 0 ? "none" : string.Join(", ", lstFailed));
            }
        }

        /// <summary>Docks the test's configuration dialog in a host window, as the host shows it,
        /// until the window is closed.</summary>
        private static void OpenDialog(ITestElement ite)
        {
            IDialog idl = ite.Configuration == null || !ite.Configuration.HasDialog ? null : ite.Configuration.CreateDialog();
            Console.WriteLine("Configuration dialog: {0}", idl == null ? "none" : "created");
            if (idl == null)
                return;
            CCallBackClass cbc = new CCallBackClass();
            Form frmHost = new Form { Text = "PlugInHost - " + ite.Info.Name, Width = 900, Height = 650 };
            Button btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom };
            btnClose.Click += delegate { frmHost.Close(); };
            frmHost.Controls.Add(btnClose);
            frmHost.CancelButton = btnClose;
            frmHost.Shown += delegate
            {
                idl.CallBack = cbc;
                idl.Dock(frmHost.Handle.ToInt32());
                idl.Move(0, 0, frmHost.ClientSize.Width * 15, (frmHost.ClientSize.Height - btnClose.Height) * 15);
                idl.Show(1);
            };
            Application.Run(frmHost);
            idl.Unload();
            Console.WriteLine("Dialog closed; callback events: {0}", cbc.Events.Count == 0 ? "none" : string.Join(", ", cbc.Events));
            PrintTest(ite, new CTestSetupClass(), "");
        }

        private static void Perform(ITestElement ite, CTestSetupClass tsSetup)
        {
            Console.WriteLine("Perform ...");
            ite.Perform(tsSetup);
            Console.WriteLine("Performed: action {0}, registered {1}, instruments {2}", tsSetup.Action, tsSetup.Registered.Count, tsSetup.Instruments.Count);
            foreach (CMTIDataClass md in tsSetup.Instruments)
                Console.WriteLine("  Instrument {0}: {1} serial {2} firmware {3}", md.MTIID, md.MTIType, md.SerialNo, md.Firmware);
            PrintTest(ite, tsSetup, "");
        }

        private static void SaveAndLoadBack(IPlugIn ipi, ITestElement ite, string strFile, CTestSetupClass tsSetup)
        {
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
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            IXmlDocument ixd = (IXmlDocument)imf;
            ixd.documentElement.appendChild(ite.Save(ixd, 0));
            imf.Save(ref strFile);
            return File.ReadAllText(strFile);
        }

        /// <summary>A test made anew by the plug-in from the TestID the file names, then loaded
        /// with the element and its result.</summary>
        private static ITestElement LoadTest(IPlugIn ipi, string strFile)
        {
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            imf.Load(ref strFile);
            string strTag = "TestElement";
            IXmlElement ixe = (IXmlElement)((IXmlDocument)imf).documentElement.FindFirst(ref strTag, false);
            ITestElement ite = ipi.CreateTest(int.Parse(ixe.getAttribute("TestID")));
            Console.WriteLine("Loading {0}: {1}", strFile, ite == null ? "no such test" : "test " + ite.TestID);
            if (ite == null)
                return null;
            CProgressClass cp = new CProgressClass();
            ite.Load(ixe, cp);
            strTag = "ResultItem";
            IXmlElement ixeResult = (IXmlElement)ixe.FindFirst(ref strTag, false);
            if (ixeResult != null)
                ite.Load(ixeResult, cp);
            return ite;
        }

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
