// Stand-in for the host program's core services (type library ansurCore, coclasses GUtilities,
// GError, GRegistration, GAnsurCoreUtils, GInitialize and CRegistryKey). The host's settings live
// in the registry under HKEY_CURRENT_USER\Software\AnsurTypeLib (Mono keeps the registry in files
// under ~/.mono/registry); its error log is error.log in the folder AnsurTypeLib of the user's
// local application data (~/.local/share/AnsurTypeLib on Linux).
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AnsurTypeLib;
using Microsoft.Win32;

namespace ansurCore
{
    internal static class HostSettings
    {
        internal const string KEY_PATH = @"Software\AnsurTypeLib";

        internal static object Read(string strName)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(KEY_PATH))
            {
                return rk == null ? null : rk.GetValue(strName);
            }
        }
    }

    #region GUtilities
    public interface _GUtilities
    {
        string XorEncryptString(ref string strText, short intKey);
        string XorDecryptString(ref string strText, short intKey);
        string TrimStr(ref object vValue);
    }

    public interface GUtilities : _GUtilities
    {
    }

    /// <summary>XorEncryptString turns each character, XORed with the key, into four hex digits;
    /// XorDecryptString reverses it.</summary>
    public class GUtilitiesClass : GUtilities
    {
        public string XorEncryptString(ref string strText, short intKey)
        {
            StringBuilder sbOut = new StringBuilder(strText.Length * 4);
            foreach (char ch in strText)
            {
                sbOut.Append(((ch ^ intKey) & 0xFFFF).ToString("X4", CultureInfo.InvariantCulture));
            }
            return sbOut.ToString();
        }

        public string XorDecryptString(ref string strText, short intKey)
        {
            StringBuilder sbOut = new StringBuilder(strText.Length / 4);
            for (int i = 0; i + 4 <= strText.Length; i += 4)
            {
                int intCode = int.Parse(strText.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                sbOut.Append((char)((intCode ^ intKey) & 0xFFFF));
            }
            return sbOut.ToString();
        }

        /// <summary>The value as text without leading and trailing blanks; empty for null.</summary>
        public string TrimStr(ref object vValue)
        {
            return Convert.ToString(vValue, CultureInfo.InvariantCulture).Trim();
        }
    }
    #endregion

    #region GError
    public interface _GError
    {
        void RaiseError(string strSource, int lError, ref string strCaption, EErrorLoggingFlags elfFlags,
            ref object vArg1, ref object vArg2, ref object vArg3, ref object vArg4, ref object vArg5);
    }

    public interface GError : _GError
    {
    }

    /// <summary>
    /// Every error is written to the log; with erlfShowError it is also shown in a message box,
    /// unless the host has set ShowErrors to false (a host or test running without anyone to
    /// close the box does so).
    /// </summary>
    public class GErrorClass : GError
    {
        public static bool ShowErrors { get; set; } = true;

        public static string LogFile { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AnsurTypeLib", "error.log");

        public void RaiseError(string strSource, int lError, ref string strCaption, EErrorLoggingFlags elfFlags,
            ref object vArg1, ref object vArg2, ref object vArg3, ref object vArg4, ref object vArg5)
        {
            StringBuilder sbText = new StringBuilder();
            sbText.AppendFormat(CultureInfo.InvariantCulture, "Error 0x{0:X8} in {1}", lError, strSource);
            foreach (object vArg in new[] { vArg1, vArg2, vArg3, vArg4, vArg5 })
            {
                if (vArg != null)
                {
                    sbText.Append(": ").Append(Convert.ToString(vArg, CultureInfo.InvariantCulture));
                }
            }
            string strText = sbText.ToString();

            Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
            File.AppendAllText(LogFile, DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + " " + strCaption + " " + strText + Environment.NewLine);

            if ((elfFlags & EErrorLoggingFlags.erlfShowError) != 0 && ShowErrors)
            {
                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
    #endregion

    #region GRegistration
    public interface _GRegistration
    {
        EAnsurLicenseStatus QueryLicense(string strPlugInID, string strLicenseKey);
    }

    public interface GRegistration : _GRegistration
    {
    }

    /// <summary>The host's licence registration. This stand-in registers no licence and knows no
    /// valid key: with no key it reports the demo state, with any key an invalid one. It never
    /// reports ealsValid.</summary>
    public class GRegistrationClass : GRegistration
    {
        public EAnsurLicenseStatus QueryLicense(string strPlugInID, string strLicenseKey)
        {
            return string.IsNullOrEmpty(strLicenseKey) ? EAnsurLicenseStatus.ealsDemo : EAnsurLicenseStatus.ealsInvalid;
        }
    }
    #endregion

    #region GAnsurCoreUtils
    public interface _GAnsurCoreUtils
    {
        string CreateTestGuideCaption(ITestElement ite);
        bool QueryAbortTest();
    }

    public interface GAnsurCoreUtils : _GAnsurCoreUtils
    {
    }

    public class GAnsurCoreUtilsClass : GAnsurCoreUtils
    {
        /// <summary>"Test Guide - " and the element's name.</summary>
        public string CreateTestGuideCaption(ITestElement ite)
        {
            return "Test Guide - " + (ite == null || ite.Info == null ? string.Empty : ite.Info.Name);
        }

        /// <summary>Asks the user whether to abort the running test.</summary>
        public bool QueryAbortTest()
        {
            return MessageBox.Show("Do you want to abort the test?", "Test Guide", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
    }
    #endregion

    #region GInitialize and CRegistryKey
    public interface _GInitialize
    {
        void InitCore();
    }

    public interface GInitialize : _GInitialize
    {
    }

    /// <summary>The host core's objects need no preparing here: every one works once created.</summary>
    public class GInitializeClass : GInitialize
    {
        public void InitCore()
        {
        }
    }

    /// <summary>The caller (BraviVan MainScreen.ReadReportHeader) only creates one; it has no members.</summary>
    public class CRegistryKeyClass
    {
    }
    #endregion
}
