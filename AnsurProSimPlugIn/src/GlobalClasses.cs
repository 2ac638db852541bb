/*
 * Holds the plug-in's process-wide helpers: shared service objects from the host type library,
 * Win32 imports, registry names and constants, and static helpers for licence checks, XML integer
 * attributes, text translation, instrument records, colour packing and decimal separators. The
 * helpers are static, and several read the shared service objects in GlobalData, so clearing those
 * objects affects every caller. Most helpers catch any exception, show its message, source and
 * stack trace in a message box, and then return a fallback value instead of throwing. The licence
 * path reads the key from the local-machine registry, XOR-decodes it through the utilities object
 * and passes it to the registration object. GlobalClasses also keeps the current test guide and
 * plug-in object in static fields that its Dispose releases.
 */
namespace AnsurProSimPlugIn
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System;
    using AnsurTypeLib;
    using ansurCore;
    using Microsoft.Win32;

    /// <summary>
    /// The shared service objects are created once, when the type is first used, not per instance.
    /// Both the finalizer and Dispose set these statics to null, so any instance going away clears
    /// them for the whole process.
    /// </summary>
    internal class GlobalData : IDisposable
    {
        internal static GUtilities Utilities = new GUtilitiesClass();
        internal static GTranslate Translator = new GTranslateClass();
        internal static GRegistration Registration = new GRegistrationClass();
        internal static GError Error = new GErrorClass();
        internal static GMetronXML XML = new GMetronXMLClass();
        internal static GAnsurCoreUtils Core = new GAnsurCoreUtilsClass();
        /// <summary>
        /// A one-element array whose slot stays null until other code fills it; Dispose replaces
        /// the array itself with null.
        /// </summary>
        internal static IStandard[] __istStandard = new IStandard[1];
        internal static string __strProSimProfile = string.Empty;
        internal static bool __strLimitsChanged = false;

        ~GlobalData()
        {
            Utilities = null;
            Translator = null;
            Registration = null;
            Error = null;
            XML = null;
            Core = null;
        }

        public void Dispose()
        {
          // After this, helpers that use these objects throw inside their try blocks; Translate,
          // for example, then shows the error and returns its input unchanged.
          Utilities = null;
          Translator = null;
          Registration = null;
          Error = null;
          XML = null;
          Core = null;
          __istStandard = null;
        }
    }

    /// <summary>
    /// Win32 imports; SetLastError lets callers read the failure code with
    /// Marshal.GetLastWin32Error right after a call.
    /// </summary>
    internal class GlobalAPIs
    {
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("shell32.dll", SetLastError = true)]
        internal static extern IntPtr ShellExecute(
            IntPtr hWnd,
            string lpOperation,
            string lpFile,
            string lpParameters,
            string lpDirectory,
            int nShowCmd);
    }

    /// <summary>
    /// All members are static, so an instance only serves to release TestGuide and PlugInPointer
    /// through Dispose or its finalizer.
    /// </summary>
    internal class GlobalClasses : IDisposable
    {
        /// <summary>
        /// Two test states; etsIdle is the default value 0, so an unset field reads as idle.
        /// </summary>
        internal enum ETestState
        {
            etsIdle,
            etsRunning
        }

        /// <summary>
        /// Shared by the whole process; Dispose disposes it and sets it to null, so callers must
        /// check for null afterwards.
        /// </summary>
        public static TestGuide TestGuide;
        public static ProSimPlugIn PlugInPointer;
        internal const string PLUGIN_ID = "ProSim";
        private const string APP_ID = "ProSim Plug-In";
        /// <summary>
        /// ValidateLicense opens this subkey read-only in the local machine hive to read the
        /// License value.
        /// </summary>
        internal const string RKEY_PATH = @"Software\Fluke\Ansur\ProSim";
        internal const string RKEY_MODEL = "ProSimModel";
        internal const string RKEY_PRESSURE_UNIT = "PressureUnit";
        internal const string RKEY_MONITOR = "ProSimMonitorData";
        internal const string RKEY_CONFIG_FILE = "ConfigFile";
        /// <summary>
        /// The licence key, stored XOR-encrypted (EncryptLicense) under RKEY_PATH in
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        internal const string RKEY_LICENSE = "License";
        internal const string STR_COMMA = ";";
        /// <summary>
        /// The XOR key passed to the utilities object by both EncryptLicense and DecryptLicense, so
        /// stored keys decode only while this value stays the same.
        /// </summary>
        private const short ENCRYPT_XORVALUE = 6;
        internal const double PRESSURE_CONST = 7.50061561305;
        internal const string STR_SPACE = " ";

        /// <summary>
        /// For DispCanel
        /// </summary>

        private static bool boolSkip = false;
        /// <summary>
        /// Together with boolSkip above, backs GroupStatus; being static, each flag holds one value
        /// for the whole process.
        /// </summary>
        private static bool boolGroup = false;

        ~GlobalClasses()
        {
            if (TestGuide != null)
            {
                TestGuide.Dispose();
                TestGuide = null;
            }

            if (PlugInPointer != null)
            {
                ((IDisposable)PlugInPointer).Dispose();
                PlugInPointer = null;
            }
        }
        /// <summary>
        /// Because both fields are static, disposing any instance releases them for every user; a
        /// second call finds them null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (TestGuide != null)
            {
                TestGuide.Dispose();
                TestGuide = null;
            }

            if (PlugInPointer != null)
            {
                ((IDisposable)PlugInPointer).Dispose();
                PlugInPointer = null;
            }
        }

        /// <summary>
        /// Encodes the key in place through the utilities object, and an empty key is left as is.
        /// On failure the message is shown and the key keeps its previous value, since the
        /// assignment runs only after the call returns.
        /// </summary>
        private static void EncryptLicense(ref string sLicenseKey)
        {
            try
            {
                if (sLicenseKey.Length != 0)
                {
                    sLicenseKey = GlobalData.Utilities.XorEncryptString(ref sLicenseKey, ENCRYPT_XORVALUE);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
        }

        /// <summary>
        /// Reverse of EncryptLicense with the same XOR value and the same rules: an empty key stays
        /// empty, and a failure leaves the argument unchanged.
        /// </summary>
        private static void DecryptLicense(ref string sLicenseKey)
        {
            try
            {
                if (sLicenseKey.Length != 0)
                {
                    sLicenseKey = GlobalData.Utilities.XorDecryptString(ref sLicenseKey, ENCRYPT_XORVALUE);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
        }

        /// <summary>
        /// Asks the host's registration for this plug-in's licence state with the stored key,
        /// decrypted. No stored key is asked as an empty key. Any failure gives ealsInvalid.
        /// </summary>
        internal static EAnsurLicenseStatus ValidateLicense()
        {
            EAnsurLicenseStatus eRet = EAnsurLicenseStatus.ealsInvalid;
            try
            {
                string sLicenseKey = string.Empty;
                using (RegistryKey rkLicense = Registry.LocalMachine.OpenSubKey(RKEY_PATH))
                {
                    if (rkLicense != null)
                    {
                        sLicenseKey = Convert.ToString(rkLicense.GetValue(RKEY_LICENSE, string.Empty));
                    }
                }
                DecryptLicense(ref sLicenseKey);
                eRet = GlobalData.Registration.QueryLicense(APP_ID, sLicenseKey);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
            return eRet;
        }

        /// <summary>
        /// Returns the named attribute as an int, or intValue when the attribute is empty. Text
        /// that Convert.ToInt32 rejects, for example "12a" or a number past the int range, throws,
        /// shows a message box and also falls back to intValue.
        /// </summary>
        internal static int XMLGetIntAttr(IXmlElement ixeEle, string strName, int intValue)
        {
            try
            {
                string sValue = string.Empty;
                sValue = ixeEle.getAttribute(strName);
                if (sValue.Length > 0)
                {
                    return Convert.ToInt32(sValue);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
            return intValue;
        }

        /// <summary>
        /// Convert.ToString formats the number by the current culture; errors from setAttribute are
        /// shown in a message box, not thrown.
        /// </summary>
        internal static void XMLPutIntAttr(IXmlElement ixeEle, string strName, int intValue)
        {
            try
            {
                string sValue = Convert.ToString(intValue);
                ixeEle.setAttribute(strName, sValue);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
        }

        /// <summary>
        /// Looks strName up in the plug-in's own text set, keyed by PLUGIN_ID, with an empty
        /// argument list passed by reference.
        /// </summary>
        internal static string Translate(string strName)
        {
            try
            {
                object[] oArray = new object[0];
                return GlobalData.Translator.Translate(PLUGIN_ID, strName, ref oArray);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
            // The text as given is returned only when translation throws.
            return strName;
        }

        /// <summary>
        /// Replaces each control's Text with its translation and descends only into GroupBox and
        /// Panel children, so controls inside other containers keep their text. Because Translate
        /// catches its own errors, one failed lookup does not stop the loop.
        /// </summary>
        internal static void TranslateCtrls(Control.ControlCollection ccCollection)
        {
            try
            {
                foreach (Control _conItem in ccCollection)
                {
                    string sMenuName = _conItem.Text;
                    _conItem.Text = Translate(_conItem.Text);
                    if (_conItem is GroupBox || _conItem is Panel)
                    {
                        TranslateCtrls(_conItem.Controls);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
        }

        #region "Functions for DispCanel"

        /// <summary>
        /// Plain static flag with no checks; its value is shared by every caller in the process.
        /// </summary>
        internal static bool SkipStatus
        {
            get
            {
                return boolSkip;
            }
            set
            {
                boolSkip = value;
            }
        }

        /// <summary>
        /// Same kind of shared static flag as SkipStatus, backed by boolGroup.
        /// </summary>
        internal static bool GroupStatus
        {
            get
            {
                return boolGroup;
            }
            set
            {
                boolGroup = value;
            }
        }

        /// <summary>
        /// Finds or creates the instrument record for md and returns its ID. A record with the same
        /// type and serial gives back its own ID and nothing is added. Otherwise the ID is one more
        /// than the highest ID seen, starting from 1. Example: same-type IDs 1 and 3 with other
        /// serials give 4, and a new record with ID 4 is added. A null argument or an empty serial
        /// returns 1 and adds nothing.
        /// </summary>
        internal static int StoreMtiData(IMTIDataColl imcInstruments, MTIData md)
        {
            int iCounter = 1;
            try
            {
                bool bNewMTI = true;
                if (md != null && imcInstruments != null)
                {
                    if (md.SerialNO.Length > 0)
                    {
                        foreach (IMTIData imDataItem in imcInstruments)
                        {
                            if (imDataItem.MTIType == md.MTIType)
                            {
                                if (imDataItem.SerialNo == md.SerialNO)
                                {
                                    iCounter = imDataItem.MTIID;
                                    bNewMTI = false;
                                    break;
                                }
                                else if (iCounter <= imDataItem.MTIID)
                                {
                                    iCounter = imDataItem.MTIID + 1;
                                }
                            }
                            else
                            {
                                // An entry of a different type raises the candidate to its ID
                                // plus one only when that is higher than the current candidate.
                                // Example: IDs 5 (same type) then 2 (other type) give 6.
                                iCounter = Math.Max(iCounter, imDataItem.MTIID + 1);
                            }
                        }
                    }

                    if (md.SerialNO.Length > 0)
                    {
                        if (bNewMTI)
                        {
                            IMTIData imDataItem = (IMTIData)new CMTIDataClass();
                            string sInstType = md.MTIType;
                            string sInstSerial = md.SerialNO;
                            string sInstFW = md.FWVersion;
                            // The record is initialised with the plug-in ID and the chosen ID
                            // before its type, serial and firmware are stored and it joins the
                            // collection.
                            imDataItem.Initialize(PLUGIN_ID, iCounter);
                            imDataItem.StoreMTIData(sInstType, sInstSerial, sInstFW);
                            imcInstruments.Add(imDataItem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }

            // If an exception is thrown, the ID reached so far is still returned.
            return iCounter;
        }

        /// <summary>
        /// Packs the colour with red in the lowest byte, green next and blue above it: Red 255,
        /// Green 128, Blue 0 gives 255 + 32768 = 33023. A negative sum makes Convert.ToUInt32
        /// throw, which shows a message box and returns 0.
        /// </summary>
        internal static uint SytemRGB(int Blue, int Green, int Red)
        {
            try
            {
                return Convert.ToUInt32(Red + Green * 256 + Blue * 65536);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
            return 0;
        }

        /// <summary>
        /// Translates through the report's own translator; unlike Translate, it returns an empty
        /// string on failure, not the input.
        /// </summary>
        internal static string PrintTranslate(IAnsurReport iarReport, string strName)
        {
            try
            {
                object[] oArray = new object[0];
                return iarReport.Translate(PLUGIN_ID, strName, ref oArray);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
            return string.Empty;
        }


        /// <summary>
        /// Raises the named event with a null argument array passed by reference; a null callback
        /// sends nothing.
        /// </summary>
        internal static void SendCallBackChange(ICallBack icb, string strName)
        {
            try
            {
                if (icb != null)
                {
                    object[] oArray1 = null;
                    icb.SendEvent(strName, ref oArray1);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    exc.Message + Environment.NewLine
                    + exc.Source + Environment.NewLine
                    + exc.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Formats 0.1f with the current culture to tell whether its decimal separator is a comma,
        /// then swaps every '.' for ',' or the reverse in the value's text. Example: "1.5" becomes
        /// "1,5" under a comma culture. The result is cast back to T, so only string or object
        /// arguments work; for other types the cast throws, and nothing here catches it.
        /// </summary>
        internal static void OSSpecificData<T>(ref T tVal)
        {
            if (0.1f.ToString().Contains(","))
            {
                tVal = (T)(object)tVal.ToString().Replace('.', ',');
            }
            else
            {
                tVal = (T)(object)tVal.ToString().Replace(',', '.');
            }
        }
    } 
}
