/*
 * Checks how test data becomes instrument commands, and how a test run drives the instrument and
 * the windows it opens. GBFunctions.ResourceCommand fills the template for a test ID from
 * "|"-separated fields, producing "|"-separated commands. RunTest sends REMOTE, then each command,
 * then LOCAL. Along the way it polls the leak status for the leak test, shows a refused command
 * when IsError is set, and shows the manometer reading. Window answers are queued with User.When
 * before the call that opens the window, and are checked after that call returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AnsurProSimVti.Tests
{
    public class TestRunTests
    {
        [Fact]
        public void TestDataFillsTheCommandTemplates()
        {
            // The first field picks the rhythm: "A" gives NSRA and NSRAX. In the run below, "P"
            // gives NSRP.
            Assert.Equal("NSRA=060|NSRAX=INT|STDEV=+0.05|EART=OFF|EARTSZ=100|EARTLD=ALL|ECGAMPL=1.00",
                GBFunctions.ResourceCommand(210, "A|060|INT|+0.05|OFF|100|ALL|1.00|"));
            // Each field fills the next item of the template, in order.
            Assert.Equal("RESPWAVE=NORM|RESPRATE=015|RESPRATION=1|RESPAMPL=1.00|RESPLEAD=LA|RESPBASE=0500|RESPAPNEA=FALSE",
                GBFunctions.ResourceCommand(300, "NORM|015|1|1.00|LA|0500|FALSE"));
            // Two channels: the second set of seven fields fills a second copy of the template.
            Assert.Equal("IBPW=1,ART|IBPP=1,120,080|IBPARTP=1,0|IBPW=2,PA|IBPP=2,025,010|IBPARTM=2,5",
                GBFunctions.ResourceCommand(510, "W|1|ART|120|080|P|0|W|2|PA|025|010|M|5|"));
            // Only PST takes data here. LKSTAT, NIBPRUN=FALSE and STVENT are fixed items.
            Assert.Equal("PST=150,030|LKSTAT|NIBPRUN=FALSE|STVENT", GBFunctions.ResourceCommand(720, "150|030|"));
            Assert.Equal("IBPS=1,+025|IBPS=2,-010", GBFunctions.ResourceCommand(520, "S|1|+025|S|2|-010|"));
            // A missing trailing "|" still yields the item.
            Assert.Equal("IBPS=1,+000", GBFunctions.ResourceCommand(540, "S|1|+000"));
            // An arrhythmia drops the sinus rhythm item; "@" parts become items of their own.
            Assert.Equal("NIBPP=120,080,+00|NIBPV=0.20|PREWAVE=PAC|NIBPRUN=TRUE", GBFunctions.ResourceCommand(710, "120|080|0.20@PREWAVE=PAC|A|060|+00"));
            Assert.Equal("SPO2UTYPE=02|TRANS=030.00|RESPS=0|RESPM=OFF|SAT=097|PERF=02.00|AMBM=ON|AMBF=50Hz|NSRA=060",
                GBFunctions.ResourceCommand(800, "SPO2UTYPE=02|030.00|0@RESPM=OFF|097|02.00|ON@AMBF=50Hz|060|"));
            // With empty data, only the fixed items of the template remain.
            Assert.Equal("NIBPRUN=FALSE|PRESSX", GBFunctions.ResourceCommand(750, string.Empty));
            Assert.Equal("PZERO", GBFunctions.ResourceCommand(751, string.Empty));
        }

        [Fact]
        public void TestRunSendsRemoteTheSettingsAndLocal()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                int intInfo = 0;
                // Counts the info-text events raised during the run.
                proSim.EnableInfoText += (s, e) => intInfo++;
                // A paediatric rhythm has no ST deviation: its "$" item is not sent.
                proSim.RunTest(proSim.ResourceCommand(210, "P|080|INT|$|OFF|100|ALL|1.00|"), 1, false);
                // IDENT comes from the connect. The run adds REMOTE, the settings in order, and
                // LOCAL.
                Assert.Equal(new[] { "IDENT", "REMOTE", "NSRP=080", "NSRPX=INT", "EART=OFF", "EARTSZ=100", "EARTLD=ALL", "ECGAMPL=1.00", "LOCAL" }, sim.Commands);
                // One run raises the info-text event once.
                Assert.Equal(1, intInfo);
                Assert.True(proSim.EnableResults);
                Assert.False(proSim.CommError);
                proSim.DisConnect();
            }
        }

        [Fact]
        public void LeakTestIsPolledUntilTheInstrumentIsDone()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                // A leak test of 150 with duration field 001.
                proSim.RunTest(proSim.ResourceCommand(720, "150|001|"), 5, false);
                // 6 mmHg/min over 1 s: the instrument reports the leak rate in field 3.
                Assert.Equal("6.0", proSim.ReceivedData.TrimEnd());
                Assert.True(proSim.EnableResults);
                string[] strSent = sim.Commands;
                // The run starts by setting the pressure and then asking for the leak status.
                Assert.Equal(new[] { "IDENT", "REMOTE", "PST=150,001", "LKSTAT" }, strSent.Take(4));
                // After the last status poll the run stops, vents and returns to LOCAL.
                Assert.Equal(new[] { "LKSTAT", "NIBPRUN=FALSE", "STVENT", "LOCAL" }, strSent.Skip(strSent.Length - 4));
                proSim.DisConnect();
            }
        }

        [Fact]
        public void RefusedCommandShowsTheErrorAndPutsTheInstrumentInLocal()
        {
            // "spo2=" replaces the default SPO2 entry with an empty one, and the instrument then
            // refuses SPO2TYPE.
            using (SimulatedInstrument sim = new SimulatedInstrument("spo2="))
            using (new Watchdog())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                bool boolError = false;
                // With IsError set, the refusal is shown in a message window and the Error event
                // is raised.
                proSim.IsError = true;
                proSim.Error += (s, e) => boolError = true;
                string strMessage = null;
                // Records the message window's title, then closes it so the run can go on.
                User.When(() => User.Window("MessageBoxForm") != null, () =>
                {
                    strMessage = User.Window("MessageBoxForm").Text;
                    User.Window("MessageBoxForm").Close();
                });
                proSim.RunTest(proSim.ResourceCommand(800, "NELCR|030.00|0@RESPM=OFF|097|02.00|OFF|060|"), 1, false);
                Assert.Equal("Ansur ProSim Plug-In Response", strMessage);
                Assert.True(proSim.CommError);
                Assert.True(boolError);
                // "!27" three times (the driver retries), then LOCAL; nothing after the refused item.
                Assert.Equal(new[] { "IDENT", "REMOTE", "SPO2TYPE=NELCR", "SPO2TYPE=NELCR", "SPO2TYPE=NELCR", "LOCAL" }, sim.Commands);
                proSim.DisConnect();
            }
        }

        [Fact]
        public void CountdownWindowReturnsTheValuesEntered()
        {
            using (new SimulatedInstrument())
            using (new Watchdog())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                // The return value is not read here; only the driver's state after this call is
                // used.
                proSim.ResourceCommand(210, "A|060|INT|+0.05|OFF|100|ALL|1.00|");
                proSim.MeasurementNames = "Heart rate|Amplitude|";
                proSim.TestName = "Normal Sinus Rhythm";
                string strCountdown = null;
                // Reads the countdown text while the window is up.
                User.When(() => User.Find<Label>("lblMessage") != null, () => strCountdown = User.Find<Label>("lblMessage").Text);
                User.When(() => User.Find<TextBox>("txtValue2") != null, () =>
                {
                    User.Find<TextBox>("txtValue1").Text = "72";
                    User.Find<TextBox>("txtValue2").Text = "1.1";
                    User.Find<Button>("btnOK").PerformClick();
                });
                // A two-second countdown, which the message text below repeats.
                proSim.DisplayTimer(2);
                Assert.Equal("Normal Sinus Rhythm stops in 2 seconds. Clicking on 'Stop' button will stop this test.", strCountdown);
                Assert.True(proSim.IsDataUpdated);
                // The entered values in field order, each followed by "|".
                Assert.Equal("72|1.1|", proSim.Value);
                proSim.DisConnect();
            }
        }

        [Fact]
        public void ManometerTestShowsThePressureTheInstrumentReads()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                ProSimVti proSim = SimulatedInstrument.Connect();
                // Sets the pressure that the instrument reads back during test 750.
                proSim.SendCommand("PS=120", 1);
                proSim.PressureUnitSelected = "mmHg";
                string strShown = null;
                User.When(() => User.Find<Label>("lblPressureValue") != null,
                          () => strShown = User.Find<Label>("lblPressureValue").Text + " " + User.Find<Label>("lblPressureUnit").Text);
                proSim.RunTest(proSim.ResourceCommand(750, string.Empty), 1, false);
                // Carriage returns are removed from the shown text before comparing.
                Assert.Equal("120 mmHg", strShown.Replace("\r", string.Empty));
                Assert.Equal("120", proSim.ReceivedData.TrimEnd());
                // The pressure window is closed once the run returns.
                Assert.Null(User.Window("MeasurementPressure"));
                // The run ends by putting the instrument back in LOCAL.
                Assert.Equal(new[] { "LOCAL" }, sim.Commands.Skip(sim.Commands.Length - 1));
                proSim.DisConnect();
            }
        }
    }
}
