/*
 * Checks the unit that a test's result gives its first measurement, before and after a
 * configuration setting changes. NewTest builds a TestSingle for one test ID, Config reaches that
 * test's configuration object so a property can be set, and FirstUnit builds a new result and
 * reads its unit.
 */
using AnsurTypeLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnsurProSimPlugIn.Tests
{
    /// <summary>LimitData.UpdateUnits, through the measurements a test's result creates.</summary>
    public class UnitTests
    {
        private static TestSingle NewTest(int intTestID)
        {
            TestSingle ts = new TestSingle();
            string strPlugIn = "ProSim";
            ((ITestElement)ts).Initialize(ref strPlugIn, intTestID, intTestID);
            return ts;
        }

        private static object Config(TestSingle ts)
        {
            return ((ConfigurationData)((ITestElement)ts).Configuration).ConfigClassData();
        }

        private static string FirstUnit(TestSingle ts)
        {
            // A new result object is made on every call, so a setting changed since the previous
            // call shows up in the unit read here.
            ts.CreateResultObject(true);
            // Reads the measurement at index 1.
            return ((ITestElement)ts).Result.get_Measurement(1).Unit;
        }

        [Fact]
        public void PressuresFollowThePressureUnitOfIBPAndNIBP()
        {
            TestSingle ibp = NewTest(510);
            Assert.Equal("mmHg", FirstUnit(ibp));
            ((IBPConfig)Config(ibp)).PressureUnitProperty = 1;
            Assert.Equal("kPa", FirstUnit(ibp));

            TestSingle leak = NewTest(720);
            ((NIBPConfig)Config(leak)).PressureUnitProperty = 1;
            // With pressure unit 1, the leak rate of test 720 becomes a rate per minute: kPa/min.
            Assert.Equal("kPa/min", FirstUnit(leak));
        }

        [Fact]
        public void PerformanceRateIsInHertzExceptForThePulseWave()
        {
            TestSingle perf = NewTest(220);
            ((ECGConfig)Config(perf)).PerfWaveProperty = 1;
            Assert.Equal("Hz", FirstUnit(perf));
            ((ECGConfig)Config(perf)).PerfWaveProperty = 3;
            // With PerfWaveProperty at 1 the rate is in Hz; at 3 it is in BPM.
            Assert.Equal("BPM", FirstUnit(perf));

            // Only 220 has a performance wave: the R-wave test keeps BPM.
            Assert.Equal("BPM", FirstUnit(NewTest(230)));
        }
    }
}
