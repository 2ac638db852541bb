/*
 * Checks only the lowest bit of the flags a freshly initialized plug-in reports, for two states of
 * the machine-wide registry value that holds the stored licence key. InitializeFlags sets or
 * removes that value, initializes a plug-in without a progress object, and reads the flags. It
 * then puts back whatever value was there before, so each test leaves the registry as it found it.
 * The second test also redirects the static error log and checks the error code written there.
 */
using System.IO;
using ansurCore;
using AnsurTypeLib;
using Microsoft.Win32;
using Xunit;

namespace AnsurProSimPlugIn.Tests
{
    /// <summary>GlobalClasses.ValidateLicense, through IPlugIn.Initialize: the host's registration
    /// (the stand-in knows no valid key) decides between the demo flag and the invalid-licence
    /// error.</summary>
    public class LicenseTests
    {
        private static int InitializeFlags(string strStoredKey)
        {
            // Error dialogs are switched off so that a licence error is only logged and cannot
            // stop the run waiting for input.
            GErrorClass.ShowErrors = false;
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(GlobalClasses.RKEY_PATH))
            {
                // The earlier value, or null if there was none, is what the finally block
                // restores, whether or not Initialize throws.
                object oOld = rk.GetValue(GlobalClasses.RKEY_LICENSE);
                try
                {
                    // A null argument means no stored key. DeleteValue with false does not throw
                    // when the value is already absent.
                    if (strStoredKey == null)
                        rk.DeleteValue(GlobalClasses.RKEY_LICENSE, false);
                    else
                        rk.SetValue(GlobalClasses.RKEY_LICENSE, strStoredKey);
                    IPlugIn ipi = new ProSimPlugIn();
                    ipi.Initialize(null);
                    return ipi.Flags;
                }
                finally
                {
                    if (oOld == null)
                        rk.DeleteValue(GlobalClasses.RKEY_LICENSE, false);
                    else
                        rk.SetValue(GlobalClasses.RKEY_LICENSE, oOld);
                }
            }
        }

        [Fact]
        public void NoStoredKeyRunsAsDemo()
        {
            Assert.Equal(1, InitializeFlags(null) & 1);
        }

        [Fact]
        public void AStoredKeyTheHostDoesNotKnowIsReportedInvalidAndGivesNoDemoFlag()
        {
            string strLog = GErrorClass.LogFile;
            GErrorClass.LogFile = Path.Combine(Path.GetTempPath(), "prosim-license-test.log");
            try
            {
                // The old log is removed first, so the Contains check below can only match what
                // this initialization wrote.
                File.Delete(GErrorClass.LogFile);
                string strKey = "ABCD-1234";
                // The key is stored in the scrambled form produced by the same helper with
                // argument 6, which is how the validator is given a key it cannot accept.
                string strStored = new GUtilitiesClass().XorEncryptString(ref strKey, 6);
                Assert.Equal(0, InitializeFlags(strStored) & 1);
                Assert.Contains("Error 0x8004A22D in ProSim", File.ReadAllText(GErrorClass.LogFile));
            }
            finally
            {
                // The log path is restored because it is static and shared with every other test
                // in the process.
                GErrorClass.LogFile = strLog;
            }
        }
    }
}
