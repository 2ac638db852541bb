/*
 * Checks how the driver finds and talks to the simulated instrument. It covers a USB scan, a
 * reconnect from the saved profile, and the wireless fallback that PROSIM_SIM_WIRELESS turns on.
 * It also covers raw command exchanges over FTDIDevice, including a curve upload that has to reach
 * the instrument with exactly one line end per command.
 */
using System;
using System.Linq;
using Xunit;

namespace AnsurProSimVti.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void UsbScanFindsIdentifiesConnectsAndDisconnects()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                ProSimVti proSim = new ProSimVti();
                string strProfile = string.Empty;
                // On a scan, Connect writes the found instrument's profile into strProfile.
                Assert.True(proSim.Connect(ref strProfile, true));
                Assert.False(proSim.IsWireless);
                // The profile is built from the simulated identity: serial, the letter of the
                // hardware revision, the model digit, the firmware, then 0.
                Assert.Equal("PS8-0042|C|8|2.0.1|0|", strProfile);
                Assert.Equal("PROSIM8,2.0.1\r\n", proSim.SendCommand("IDENT", 5));
                proSim.DisConnect();
                // Once disconnected, SendCommand returns an empty string.
                Assert.Equal(string.Empty, proSim.SendCommand("IDENT", 5));

                // The saved profile reconnects without a scan.
                ProSimVti proSimAgain = new ProSimVti();
                Assert.True(proSimAgain.Connect(ref strProfile, true));
                // Each connection sends one IDENT, and the reconnect sends nothing else.
                Assert.Equal(new[] { "IDENT", "IDENT" }, sim.Commands);
                proSimAgain.DisConnect();
            }
        }

        [Fact]
        public void WirelessInstrumentIsUsedWhenThereIsNoUsbOne()
        {
            using (SimulatedInstrument sim = new SimulatedInstrument())
            {
                // SimulatedInstrument.Dispose clears this variable again, so later tests use USB.
                Environment.SetEnvironmentVariable("PROSIM_SIM_WIRELESS", "1");
                ProSimVti proSim = new ProSimVti();
                string strProfile = string.Empty;
                Assert.True(proSim.Connect(ref strProfile, true));
                Assert.True(proSim.IsWireless);
                Assert.StartsWith("PS8-0042,3,05-Mar-2024,JS", proSim.SendCommand("CALINFO", 5));
                // The log is split into at most three parts so that the WIFI word is kept. The
                // Commands property splits into four parts and would drop it.
                Assert.Equal(new[] { "WIFI IDENT", "WIFI CALINFO" }, System.IO.File.ReadAllLines(sim.Folder + "/commands.log").Select(l => l.Split(new[] { ' ' }, 3)[2]));
            }
        }

        [Fact]
        public void CommandIsSentAndItsReplyRead()
        {
            using (new SimulatedInstrument())
            using (FTDIDevice ftdi = new FTDIDevice())
            {
                Assert.True(ftdi.Connect(true));
                // The serial-number string has four fields, without the trailing "0|" of the
                // driver's profile.
                Assert.Equal("PS8-0042|C|8|2.0.1", ftdi.GetTheSerialNumber);
                Assert.Equal("PS8-0042,3,05-Mar-2024,JS\r\n", ftdi.SendReceiveCommand("CALINFO\r\n", 5));
                // PCAREV has no line end of its own and is still answered.
                Assert.Equal("REV,C\r\n", ftdi.SendReceiveCommand("PCAREV", 3));
            }
        }

        [Fact]
        public void CommandThatEndsInALineEndGoesOutWithOnlyThatOne()
        {
            using (new SimulatedInstrument())
            using (FTDIDevice ftdi = new FTDIDevice())
            {
                Assert.True(ftdi.Connect(true));
                // A second line end would be a blank line, which ends the upload before its data.
                Assert.Equal("%\r\n", ftdi.SendReceiveCommand("RCURVELOAD" + FTDIDevice.CR + FTDIDevice.LF, 1));
                // 101 ratios stepping down by 25: i = 0 gives 10000 and i = 100 gives 7500.
                string strRatios = string.Join(",", Enumerable.Range(0, 101).Select(i => (10000 - i * 25).ToString()));
                // Header, curve name, ratios, and an empty line that ends the upload.
                Assert.True(ftdi.SendData("MFT_RCURVE,01\r\nMy curve\r\n" + strRatios + "\r\n\r\n"));
                uint uiRead;
                // "*" acknowledges the uploaded curve.
                Assert.Equal("*\r\n", ftdi.ReadDataInString(out uiRead));
                // Querying slot 00 returns the name just uploaded.
                Assert.Equal("My curve\r\n", ftdi.SendReceiveCommand("QURCURVE=00", 1));
            }
        }
    }
}
