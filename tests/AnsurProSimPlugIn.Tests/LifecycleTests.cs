/*
 * Drives the plug-in through its host-facing lifecycle using real registry values, temporary XML
 * files and report files. Start points the registry at a template file, initializes a plug-in and
 * restores the registry value at once, because the template tree is already built by the time
 * Initialize returns. Create clones a test and gives it one standard, Limit looks a limit up by
 * key, and Measured sets limits and readings and judges them. SaveXml and LoadBack share one fixed
 * temp file, so a save must come before the load that reads it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ansurCore;
using AnsurTypeLib;
using Microsoft.Win32;
using Xunit;

namespace AnsurProSimPlugIn.Tests
{
    /// <summary>The plug-in as its host drives it: Initialize with the template file named in the
    /// registry (as the host's installer sets it), the catalogue, CreateTest, limits, judging,
    /// XML, the report, the instrument record and Dispose.</summary>
    public class LifecycleTests
    {
        /// <summary>
        /// This is the full key path needed by Registry.GetValue and SetValue. The cleanup in Start
        /// opens the same key relative to LocalMachine instead.
        /// </summary>
        private const string REG_KEY = @"HKEY_LOCAL_MACHINE\Software\Selmetra\Ansur\ProSim";

        /// <summary>Initializes a plug-in on the template file given (by default the one built
        /// beside the tests), restoring the registry value afterwards.</summary>
        internal static IPlugIn Start(string strTemplate = null)
        {
            GErrorClass.ShowErrors = false;
            // Registry.GetValue returns null both when the key is missing and when the value is
            // missing, so null here means there is nothing to restore.
            object oOld = Registry.GetValue(REG_KEY, "ConfigFile", null);
            // Without an argument, the template file copied next to the test assembly is used.
            Registry.SetValue(REG_KEY, "ConfigFile", strTemplate ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProSimTemplates.xml"));
            try
            {
                IPlugIn ipi = new ProSimPlugIn();
                ipi.Initialize(new CProgressClass());
                return ipi;
            }
            finally
            {
                // If no value existed before, the value is deleted. The key itself stays, as
                // SetValue created it.
                if (oOld != null)
                    Registry.SetValue(REG_KEY, "ConfigFile", oOld);
                else
                    using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Selmetra\Ansur\ProSim", true))
                        rk.DeleteValue("ConfigFile", false);
            }
        }

        private static string TempTemplate(string strElements)
        {
            // The file name is fixed, so each call overwrites the template of the previous one.
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-template-test.xml");
            // The elements are wrapped in the MetronFile root and the TemplateData element that
            // Initialize reads the tree from.
            File.WriteAllText(strFile, "<MetronFile><TemplateData>" + strElements + "</TemplateData></MetronFile>");
            return strFile;
        }

        internal static ITestElement Create(IPlugIn ipi, int intTestID)
        {
            // CreateTest hands back a clone with no standards. The standard added here is the one
            // the plug-in fills with default limits, and the one Limit reads as standard 1.
            ITestElement ite = ipi.CreateTest(intTestID);
            string strAlpha = "Ansur", strComplete = "User defined";
            ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
            return ite;
        }

        internal static ILimit Limit(ITestElement ite, string strKey)
        {
            string strAlpha = string.Empty, strComplete = string.Empty;
            // Only the first standard is searched, and get_item is one-based. A key that the
            // standard lacks yields null, as the SYST1 check relies on.
            foreach (ILimit ilm in ite.Limits.Standards.get_item(1, ref strAlpha, ref strComplete).Limits)
                if (ilm.Key == strKey)
                    return ilm;
            return null;
        }

        /// <summary>
        /// Walks the tree depth-first, writing "ID Name", so each group's children follow the group
        /// directly in the list.
        /// </summary>
        private static List<string> Names(ITestContainer itc)
        {
            List<string> lst = new List<string>();
            foreach (ITestElement ite in itc)
            {
                lst.Add(ite.ID + " " + ite.Info.Name);
                if (ite is ITestContainer)
                    lst.AddRange(Names((ITestContainer)ite));
            }
            return lst;
        }

        /// <summary>A 710 test whose standard holds systolic 115..125 and diastolic 75..85, with
        /// the given readings entered for every measurement.</summary>
        private static TestSingle Measured(IPlugIn ipi, string strSyst, string strDist)
        {
            // Test 710 carries SYST and DIST limits. Here all four bounds are set before the
            // result object exists, so judging sees these values rather than the defaults.
            TestSingle ts = (TestSingle)Create(ipi, 710);
            ITestElement ite = ts;
            Limit(ite, "SYST").set_value(ELimitValueType.ELV_Lower, 115);
            Limit(ite, "SYST").set_value(ELimitValueType.ELV_Upper, 125);
            Limit(ite, "DIST").set_value(ELimitValueType.ELV_Lower, 75);
            Limit(ite, "DIST").set_value(ELimitValueType.ELV_Upper, 85);
            ts.CreateResultObject(true);
            // The readings go to the measurements in order: systolic, diastolic, then "1" for each
            // of the next two. A test with more than four measurements would run past the end of
            // this array.
            string[] astrValues = { strSyst, strDist, "1", "1" };
            for (int i = 1; i <= ite.Result.MeasurementCount; i++)
            {
                MeasurementData md = (MeasurementData)ite.Result.get_Measurement(i);
                md.Value = astrValues[i - 1];
                // UpdateValue marks the reading as entered. UpdateStatus judges only the marked
                // readings, as the checks near the end of AReadingIsJudgedAgainstTheStandards
                // show.
                md.UpdateValue = true;
            }
            ((ResultData)ite.Result).UpdateStatus(ite, null, false);
            return ts;
        }

        internal static string SaveXml(ITestElement ite)
        {
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            ((IXmlDocument)imf).documentElement.appendChild(ite.Save((IXmlDocument)imf, 0));
            // This fixed file is the one LoadBack reads. The text is returned so that two saves
            // can be compared string for string.
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-save-test.xml");
            imf.Save(ref strFile);
            return File.ReadAllText(strFile);
        }

        [Fact]
        public void InitializeBuildsTheTemplateTreeNamedInTheRegistry()
        {
            // Group 700 holds 720, and 800 stands at the top level. The expected names show that
            // the text after "::" in LID becomes the element's name.
            IPlugIn ipi = Start(TempTemplate("<TestElement ClassName='TestGroup' ID='700' LID='21001::My NIBP'>"
                + "<TestElement ClassName='TestSingle' ID='720' LID='Leak' /></TestElement>"
                + "<TestElement ClassName='TestSingle' ID='800' LID='SpO2' />"));
            Assert.Equal(new[] { "700 My NIBP", "720 Leak", "800 SpO2" }, Names(ipi.Tests));
            // get_item(1) is the first top-level element. The child found by ID must point back to
            // that same object as its Parent.
            Assert.Same(ipi.Tests.get_item(1), ipi.Tests.FindElement(720).Parent);

            // The template file shipped with the tests builds 23 elements, nested ones included.
            Assert.Equal(23, Names(Start().Tests).Count);
        }

        [Fact]
        public void WithoutTemplateDataInitializeRaisesTheTemplateErrorAndHasNoTests()
        {
            string strLog = GErrorClass.LogFile;
            GErrorClass.LogFile = Path.Combine(Path.GetTempPath(), "prosim-template-test.log");
            try
            {
                File.Delete(GErrorClass.LogFile);
                // A file that does not exist leaves the plug-in with no test tree at all, rather
                // than an empty one.
                Assert.Null(Start(Path.Combine(Path.GetTempPath(), "no-such-template.xml")).Tests);
                Assert.Contains("Error 0x8004A22C in ProSim", File.ReadAllText(GErrorClass.LogFile));
            }
            finally
            {
                GErrorClass.LogFile = strLog;
            }
        }

        /// <summary>Mono has no AxHost.GetIPictureFromPicture: there every icon, found in the
        /// resources first, stops in the picture converter.</summary>
        [Fact]
        public void IdentityAndAnIconForEveryTestAndSize()
        {
            IPlugIn ipi = Start();
            Version v = typeof(ProSimPlugIn).Assembly.GetName().Version;
            Assert.Equal("ProSim", ipi.ID);
            Assert.Equal("ProSim 6/8 Vital Signs Simulator", ipi.Name);
            Assert.Equal(v.Major + "." + v.Minor + "." + v.Revision, ipi.Version);
            Assert.Equal(1, ipi.Flags);
            // IDs 0 and 999 match no test (CreateTest(999) returns null), yet each still has to
            // give an icon at every size.
            foreach (int intID in new[] { 0, 100, 210, 520, 750, 800, 999 })
                foreach (EImageSize eis in new[] { EImageSize.IE16x16, EImageSize.IE32x32, EImageSize.IE48x48 })
                {
                    try
                    {
                        Assert.NotNull(ipi.get_Icon(intID, eis, default(EImageColors)));
                    }
                    catch (NotImplementedException ex)
                    {
                        // A NotImplementedException is accepted only when it was raised in the
                        // picture conversion.
                        Assert.Contains("GetIPictureFromPicture", ex.StackTrace);
                    }
                }
        }

        [Fact]
        public void CreateTestGivesACloneWithItsOwnConfigurationAndLimits()
        {
            IPlugIn ipi = Start();
            ITestElement iteTemplate = ipi.Tests.FindElement(210);
            ITestElement ite = Create(ipi, 210);
            Assert.NotSame(iteTemplate, ite);
            Assert.Equal(210, ite.TestID);
            Assert.Equal("Normal Sinus Rhythm", ite.Info.Name);
            // The clone gets its own configuration object, so the heart-rate change below must not
            // reach the template.
            Assert.NotSame(iteTemplate.Configuration, ite.Configuration);
            Assert.Same(ite, ite.Limits.Owner);
            ((ECGConfig)((ConfigurationData)ite.Configuration).ConfigClassData()).HeartRateProperty = 150;
            Assert.NotEqual(150, ((ECGConfig)((ConfigurationData)iteTemplate.Configuration).ConfigClassData()).HeartRateProperty);
            Assert.Equal(1, ite.Limits.Standards.Count);
            // Templates hold no standards; only Create adds one, to the clone.
            Assert.Null(iteTemplate.Limits.Standards);

            // Cloning group 500 clones its four children too. Each child is re-parented to the new
            // group and keeps its own configuration.
            ITestContainer itcGroup = (ITestContainer)ipi.CreateTest(500);
            Assert.Equal(4, itcGroup.Count);
            foreach (ITestElement iteChild in itcGroup)
            {
                Assert.Same(itcGroup, iteChild.Parent);
                Assert.NotSame(ipi.Tests.FindElement(iteChild.ID), iteChild);
                Assert.NotSame(ipi.Tests.FindElement(iteChild.ID).Configuration, iteChild.Configuration);
            }

            Assert.Null(ipi.CreateTest(999));
        }

        [Fact]
        public void DefaultStandardHasTheLimitsOfEachTestInItsUnits()
        {
            // Test 510 is given pressure unit 1 and two channels, and test 220 is given wave 1.
            // The checks below show how these options change the keys and units of the default
            // limits.
            IPlugIn ipi = Start(TempTemplate("<TestElement ClassName='TestSingle' ID='520' />"
                + "<TestElement ClassName='TestSingle' ID='510'><PlugInData><IBPOptions PMUnit='1' IBPChannels='2' /></PlugInData></TestElement>"
                + "<TestElement ClassName='TestSingle' ID='220'><PlugInData><ECGOptions Wave='1' /></PlugInData></TestElement>"
                + "<TestElement ClassName='TestSingle' ID='800' />"));
            ITestElement ite520 = Create(ipi, 520);
            Assert.Equal(-10f, Limit(ite520, "PRES1").get_value(ELimitValueType.ELV_Lower));
            Assert.Equal(300f, Limit(ite520, "PRES2").get_value(ELimitValueType.ELV_Upper));
            Assert.Equal("mmHg", ((CLimitClass)Limit(ite520, "PRES1")).Unit);

            ITestElement ite510 = Create(ipi, 510);
            Assert.Null(Limit(ite510, "SYST1"));
            // The 400 mmHg upper limit is stored in kPa: 400 × 0.13332237 ≈ 53.329, compared to
            // three decimal places.
            Assert.Equal(400 * 0.13332237f, Limit(ite510, "SYST2").get_value(ELimitValueType.ELV_Upper), 3);
            Assert.Equal("kPa", ((CLimitClass)Limit(ite510, "DIST2")).Unit);

            Assert.Equal("Hz", ((CLimitClass)Limit(Create(ipi, 220), "RATE")).Unit);
            ITestElement ite800 = Create(ipi, 800);
            Assert.Equal("BPM", ((CLimitClass)Limit(ite800, "HEARTRATE")).Unit);
            Assert.Equal(1f, Limit(ite800, "SPO2").get_value(ELimitValueType.ELV_Upper));
        }

        [Fact]
        public void TheStandardOfATemplateIsHandedToEachNewTest()
        {
            // The template's own standard has the same names that Create passes to CreateStandard,
            // and Limit still finds PRES at 140 in standard 1.
            IPlugIn ipi = Start(TempTemplate("<TestElement ClassName='TestSingle' ID='730'><Limits>"
                + "<Standard AlphaName='Ansur' CompleteName='User defined'><Limit Key='PRES' Unit='mmHg' Lower='140' Upper='160' /></Standard>"
                + "</Limits></TestElement>"));
            ITestElement ite = Create(ipi, 730);
            Assert.Equal(140f, Limit(ite, "PRES").get_value(ELimitValueType.ELV_Lower));
            // The new test gets its own limit objects, not the template's.
            Assert.NotSame(Limit(ipi.Tests.FindElement(730), "PRES"), Limit(ite, "PRES"));
        }

        [Fact]
        public void AReadingIsJudgedAgainstTheStandards()
        {
            IPlugIn ipi = Start();
            // A reading of 121/80 lies within 115..125 and 75..85, so the test passes.
            ITestElement itePass = Measured(ipi, "121", "80");
            Assert.Equal(EResultStatus.ersPass, itePass.Result.Status);

            // Diastolic 92 is above 85. That one failed reading fails the whole test, while
            // systolic still passes.
            ITestElement iteFail = Measured(ipi, "121", "92");
            Assert.Equal(EResultStatus.ersFail, iteFail.Result.Status);
            IMeasurement imDist = iteFail.Result.get_Measurement("DIST");
            Assert.Equal(EResultStatus.ersFail, imDist.Status);
            Assert.Equal(EResultStatus.ersPass, iteFail.Result.get_Measurement("SYST").Status);
            // Only the one standard that holds the broken limit is returned. The systolic reading
            // fails none.
            IStandardColl iscFailed = iteFail.Limits.FindFailedStandards(imDist, null);
            Assert.Equal(1, iscFailed.Count);
            string strAlpha = string.Empty, strComplete = string.Empty;
            IStandard ist = iscFailed.get_item(1, ref strAlpha, ref strComplete);
            Assert.Equal("User defined", strComplete);
            Assert.Equal(0, iteFail.Limits.FindFailedStandards(iteFail.Result.get_Measurement("SYST"), null).Count);
            // The limit is formatted with its value and its unit.
            Assert.Equal("85 mmHg", ((IMeasurement2)imDist).GetLimitValue(ist, ELimitValueType.ELV_Upper, EGetValueFormatFlag.GVFF_VALUE | EGetValueFormatFlag.GVFF_UNIT));

            // A reading nobody entered leaves the test without a result.
            ((MeasurementData)iteFail.Result.get_Measurement(1)).UpdateValue = false;
            ((ResultData)iteFail.Result).UpdateStatus(iteFail, null, false);
            Assert.Equal(EResultStatus.ersNotTested, iteFail.Result.Status);
            // A failed reading that is not judged again keeps its verdict.
            ((MeasurementData)iteFail.Result.get_Measurement(1)).UpdateValue = true;
            ((MeasurementData)imDist).UpdateValue = false;
            ((ResultData)iteFail.Result).UpdateStatus(iteFail, null, false);
            Assert.Equal(EResultStatus.ersFail, imDist.Status);
        }

        [Fact]
        public void ATestWithItsResultIsSavedAndLoadedBackTheSame()
        {
            IPlugIn ipi = Start();
            ITestElement ite = Measured(ipi, "121", "92");
            ((ResultData)ite.Result).MTIID = 2;
            string strComment = "cuff replaced";
            ite.Result.set_Comment(ref strComment);
            string strSaved = SaveXml(ite);
            Assert.Contains("MTI=\"2\"", strSaved);

            ITestElement iteLoaded = LoadBack(ipi, 710);
            // Saving the loaded test must give exactly the same text as the first save.
            Assert.Equal(strSaved, SaveXml(iteLoaded));
            Assert.Equal(EResultStatus.ersFail, iteLoaded.Result.Status);
            Assert.Equal(2, iteLoaded.Result.MTIID);
            Assert.Equal("92", iteLoaded.Result.get_Measurement("DIST").value);
            Assert.Equal(85f, Limit(iteLoaded, "DIST").get_value(ELimitValueType.ELV_Upper));

            // A group holding a group (100 holding 700) loads back with its tests' results.
            TestGroup tg = (TestGroup)ipi.CreateTest(100);
            ((ITestContainer)tg).Add(ipi.CreateTest(700), null, EElementChildRelation.eecrChildOf);
            // This creates results for the nested tests as well. Measure reads each test's Result
            // without creating one.
            tg.CreateResultObject(true);
            Measure(((ITestContainer)tg).FindElement(720), "4.5");
            Measure(((ITestContainer)tg).FindElement(730), "165");
            strSaved = SaveXml(tg);
            ITestContainer itcLoaded = (ITestContainer)LoadBack(ipi, 100);
            Assert.Equal(strSaved, SaveXml((ITestElement)itcLoaded));
            Assert.Equal("4.5", itcLoaded.FindElement(720).Result.get_Measurement("LERA").value);
            Assert.Equal("165", itcLoaded.FindElement(730).Result.get_Measurement("PRES").value);
            Assert.NotEqual(EResultStatus.ersNotTested, itcLoaded.FindElement(730).Result.Status);
            string strReport = Path.Combine(Path.GetTempPath(), "prosim-report-test.txt");
            ((ITestElement)itcLoaded).PrintReport(new CAnsurReportClass(strReport), new CTestSetupClass());
            // The empty column between the label and the reading comes from the report's row
            // layout.
            Assert.Contains("Leak Rate |  | 4.5 |", File.ReadAllText(strReport));
            Assert.Contains("Pressure |  | 165 |", File.ReadAllText(strReport));
            ((IDisposable)itcLoaded).Dispose();
        }

        /// <summary>Gives the test of a group a standard and the reading for its first measurement.</summary>
        private static void Measure(ITestElement ite, string strValue)
        {
            // Unlike Measured, the standard is added here after the result object already exists.
            string strAlpha = "Ansur", strComplete = "User defined";
            ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
            MeasurementData md = (MeasurementData)ite.Result.get_Measurement(1);
            md.Value = strValue;
            md.UpdateValue = true;
            ((ResultData)ite.Result).UpdateStatus(ite, null, false);
        }

        /// <summary>Loads the file SaveXml wrote into a test made anew, as the host does: a
        /// group's result before its element, a single test's after.</summary>
        private static ITestElement LoadBack(IPlugIn ipi, int intTestID)
        {
            IXmlMetronFile imf = new GMetronXMLClass().CreateMetronFile();
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-save-test.xml");
            // This reads the file that the last SaveXml call wrote.
            imf.Load(ref strFile);
            string strTag = "TestElement";
            IXmlElement ixe = (IXmlElement)((IXmlDocument)imf).documentElement.FindFirst(ref strTag, false);
            strTag = "ResultItem";
            IXmlElement ixeResult = (IXmlElement)ixe.FindFirst(ref strTag, false);
            ITestElement iteLoaded = ipi.CreateTest(intTestID);
            // A group loads its result before its element, and a single test loads it after. This
            // is the order the host uses.
            if (iteLoaded is ITestContainer)
                iteLoaded.Load(ixeResult, null);
            iteLoaded.Load(ixe, null);
            if (!(iteLoaded is ITestContainer))
                iteLoaded.Load(ixeResult, null);
            return iteLoaded;
        }

        [Fact]
        public void TheReportHoldsTheConfigurationAndTheResultWithItsLimits()
        {
            IPlugIn ipi = Start();
            string strFile = Path.Combine(Path.GetTempPath(), "prosim-report-test.txt");
            ((ITestElement)Measured(ipi, "121", "92")).PrintReport(new CAnsurReportClass(strFile), new CTestSetupClass());
            string strReport = File.ReadAllText(strFile);
            // The report opens with the test's name and lists configuration rows such as the heart
            // rate.
            Assert.StartsWith("NIBP Dynamic", strReport);
            Assert.Contains("Heart Rate | 60 BPM", strReport);
            // The expected row fixes the column order: label, 80.00, reading, unit, upper limit,
            // lower limit and standard name.
            Assert.Contains("Diastolic | 80.00 | 92 | mmHg | 85 | 75 | User defined", strReport);

            // With a second standard, the row has a line for each.
            ITestElement ite = Measured(ipi, "121", "92");
            string strAlpha = "IEC", strComplete = "IEC 80601-2-30";
            // With a second standard, the report must print a line for each standard.
            ite.Limits.CreateStandard(ref strAlpha, ref strComplete);
            ite.PrintReport(new CAnsurReportClass(strFile), new CTestSetupClass());
            strReport = File.ReadAllText(strFile);
            Assert.Contains("Diastolic | 80.00 | 92 | mmHg | 85 | 75 | User defined", strReport);
            Assert.Contains("IEC 80601-2-30", strReport);

            // A test that has not run prints nothing.
            Create(ipi, 710).PrintReport(new CAnsurReportClass(strFile), new CTestSetupClass());
            // The report file is still written, but it is empty.
            Assert.Equal(string.Empty, File.ReadAllText(strFile));
        }

        [Fact]
        public void EachInstrumentIsRecordedOnceWithItsOwnNumber()
        {
            CTestSetupClass tsSetup = new CTestSetupClass();
            MTIData md = new MTIData { MTIType = "ProSim 8", SerialNO = "1001", FWVersion = "2.1" };
            // Numbers are one-based. Storing the same data again returns the same number instead
            // of adding an entry.
            Assert.Equal(1, GlobalClasses.StoreMtiData(tsSetup.TestInstruments, md));
            Assert.Equal(1, GlobalClasses.StoreMtiData(tsSetup.TestInstruments, md));
            // A different serial number gets a new entry, number 2.
            Assert.Equal(2, GlobalClasses.StoreMtiData(tsSetup.TestInstruments, new MTIData { MTIType = "ProSim 8", SerialNO = "1002" }));
            Assert.Equal(2, tsSetup.Instruments.Count);
            // Empty data returns 1 and adds nothing, leaving the count at two.
            Assert.Equal(1, GlobalClasses.StoreMtiData(tsSetup.TestInstruments, new MTIData()));
            Assert.Equal(2, tsSetup.Instruments.Count);
        }

        /// <summary>A group marked N/A hands its tests back without the guide: each is skipped,
        /// registered and given its instrument number; a global skip drops the result.</summary>
        [Fact]
        public void PerformWithoutTheGuideRegistersOrDropsTheResult()
        {
            IPlugIn ipi = Start();
            CTestSetupClass tsSetup = new CTestSetupClass();
            ITestElement ite = Create(ipi, 730);
            // With the group flag set, Perform skips the test without the guide. It still gives
            // the test instrument number 1 and registers it with the setup.
            GlobalClasses.GroupStatus = true;
            ite.Perform(tsSetup);
            Assert.Equal(ETestAction.taNext, tsSetup.Action);
            Assert.Equal(EResultStatus.ersSkipped, ite.Result.Status);
            Assert.Equal(1, ite.Result.MTIID);
            Assert.Equal(new[] { ite }, tsSetup.Registered);

            ITestElement iteSkipped = Create(ipi, 720);
            // With the global skip flag set, the result is dropped and the test is not registered.
            // Registered still holds only the first test.
            GlobalClasses.SkipStatus = true;
            iteSkipped.Perform(tsSetup);
            Assert.Equal(ETestAction.taSkip, tsSetup.Action);
            Assert.Null(iteSkipped.Result);
            Assert.Single(tsSetup.Registered);
            // Perform clears both static flags, so no later test inherits them.
            Assert.False(GlobalClasses.SkipStatus || GlobalClasses.GroupStatus);
        }

        [Fact]
        public void DisposeTerminatesTheTemplateTreeButNotTheTestsHandedOut()
        {
            IPlugIn ipi = Start();
            ITestElement iteTemplate = ipi.Tests.FindElement(510);
            ITestElement iteGroup = ipi.Tests.FindElement(500);
            ITestElement ite = ipi.CreateTest(510);
            ((IDisposable)ipi).Dispose();
            Assert.Null(ipi.Tests);
            Assert.Throws<NullReferenceException>(() => iteTemplate.Info);
            Assert.Throws<NullReferenceException>(() => iteGroup.Info);
            Assert.Equal("IBP Dynamic Waves", ite.Info.Name);
            ((IDisposable)ipi).Dispose();
        }
    }
}
