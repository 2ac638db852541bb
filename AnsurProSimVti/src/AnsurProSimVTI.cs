/*
 * Gathers static helpers for the plugin: text translation through the shared translator, a
 * recursive pass that translates control captions, a builder that turns a test ID and a
 * pipe-delimited field string into a command string, and a packer for colour values.
 * ResourceCommand picks a template from the project resources, fills its numbered %n% placeholders
 * from the fields, applies per-test adjustments and then normalises delimiters. Every helper
 * catches its own exceptions and returns a fallback (the input text, the partly built string or 0)
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using FTD2XX_NET;
using ansurCore;
using System.Runtime.InteropServices;

namespace AnsurProSimVti
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GBFunctions
    {
        /// <summary>
        /// Passed as the plugin identifier on every translation lookup.
        /// </summary>
        public const string PLUGIN_ID = "ProSim";
        #region Translation
        /// <summary>
        /// Returns the text as given when translation throws.
        /// </summary>
        internal static string Translate(string strName, params object[] objArguments)
        {
            try
            {
                // Copied to a local because the translator takes its arguments by ref.
                string strPluginId = PLUGIN_ID;
                // A non-null argument array replaces the static obj field; when null is passed, as
                // TranslateCtrls does, the array stored by the previous call is passed again.
                if (objArguments != null)
                {
                    obj = objArguments;
                }
                return GlobalData.Translator.Translate(ref strPluginId, ref strName, ref obj);
            }
            catch (Exception) { }
            // Reached only when the translator throws; the untranslated key is returned.
            return strName;
        }

        internal static void TranslateCtrls(Control.ControlCollection ccCollection)
        {
            try
            {
                // The try surrounds the whole loop, so an exception on one control leaves that
                // control and the rest of this collection untranslated.
                foreach (Control frm in ccCollection)
                {
                    frm.Text = Translate(frm.Text, null);
                    // Only GroupBox and Panel children are descended into; controls nested in
                    // other container types keep their text.
                    if (frm is GroupBox || frm is Panel)
                    {
                        TranslateCtrls(frm.Controls);
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion Translation
        /// <summary>
        /// This method is used to return the resource name based on the test and data selected
        /// </summary>
        /// <param name="intTestID">Test ID</param>
        /// <param name="strData">Completed serial string</param>
        /// <returns></returns>
        public static string ResourceCommand(int intTestID, string strData)
        {
            string strResData = string.Empty;
            try
            {
                // Test IDs not listed here leave strResData empty, so the method returns an empty
                // string.
                switch (intTestID)
                {
                    case 210:
                        {
                            strResData = Properties.Resources.NSR_110; break;
                        }
                    case 220:
                        {
                            strResData = Properties.Resources.PFW_120; break;
                        }
                    case 230:
                        {
                            strResData = Properties.Resources.RWD_130; break;
                        }
                    case 240:
                        {
                            strResData = Properties.Resources.QRS_140; break;
                        }
                    case 250:
                        {
                            strResData = Properties.Resources.TTR_150; break;
                        }
                    case 260:
                        {
                            strResData = Properties.Resources.ART_160; break;
                        }
                    case 300:
                        {
                            strResData = Properties.Resources.RES_200; break;
                        }
                    case 400:
                        {
                            strResData = Properties.Resources.TEM_300; break;
                        }
                    case 510:
                        {
                            strResData = Properties.Resources.IBP_400; break;
                        }
                    case 520:
                        {
                            // Uses only the text before the first '|' of the resource, so the
                            // template has a single segment.
                            strResData = Properties.Resources.IBP_400.Split('|')[0]; break; // IBP_400 - Single ECG and Single IBP
                        }
                    case 530:
                        {
                            strResData = Properties.Resources.IBP_430; break;
                        }
                    case 540:
                        {
                            // Five or more fields select the full IBP_440 template; otherwise only
                            // its first segment is used.
                            if (strData.Split('|').Length > 4)
                                strResData = Properties.Resources.IBP_440;
                            else
                                strResData = Properties.Resources.IBP_440.Split('|')[0]; //IBP_440 - Single ECG and Single IBP
                            break;
                        }
                    case 600:
                        {
                            strResData = Properties.Resources.COS_500; break;
                        }
                    case 710:
                        {
                            strResData = Properties.Resources.NIBPD_610; break;
                        }
                    case 720:
                        {
                            strResData = Properties.Resources.NIBPL_620; break;
                        }
                    case 730:
                        {
                            strResData = Properties.Resources.NIBPP_630; break;
                        }
                    case 740:
                        {
                            strResData = Properties.Resources.NIBPPP_640; break;
                        }
                    case 750:
                        {
                            strResData = Properties.Resources.NIBPM_650; break;
                        }
                    case 751:
                        {
                            strResData = Properties.Resources.NIBPZ_651; break;
                        }//SPO2
                    case 800:
                        {
                            // OTER is checked first, so a string containing both markers gets
                            // SPO2_710.
                            if (strData.Contains("OTER"))
                            {
                                strResData = Properties.Resources.SPO2_710;
                            }
                            else if (strData.Contains("SPO2UTYPE"))
                            {
                                strResData = Properties.Resources.SPO2_720;
                            }
                            else
                            {
                                strResData = Properties.Resources.SPO2_700;
                            }
                            break;
                        }
                }

                // With an empty template nothing is built; with empty data the template is
                // returned with its placeholders unfilled.
                if (strResData != string.Empty && strData != string.Empty)
                {
                    char[] charReplace = new char[] { Convert.ToChar("|") };

                    //1 - Repalce those values wihch are from the drop down boxes
                    for (int i = 0; i < strData.Split(charReplace).Length; i++)
                    {

                        // Field i fills placeholder %i+1%, e.g. data "A|B" turns %1% into A and
                        // %2% into B. Placeholders without a matching field stay as they are.
                        strResData = strResData.Replace("%" + (i + 1).ToString() + "%", strData.Split(charReplace)[i]);
                    }

                    // Manually added the IBP Data since the combobox does not support two items to be added
                    if (intTestID == 510)
                    {
                        // With nine or more fields a second IBP_400 copy is appended and filled
                        // from field index 7 on, so for ten fields %1%, %2% and %3% take fields 7,
                        // 8 and 9. Placeholders already filled in the first copy no longer exist,
                        // so they are not touched again.
                        if (strData.Split(charReplace).Length > 8)
                        {
                            int intPreIndex = 7;
                            strResData = strResData + "|" + Properties.Resources.IBP_400;
                            for (int j = 0; j + intPreIndex < strData.Split(charReplace).Length; j++)
                            {

                                strResData = strResData.Replace("%" + (j + 1).ToString() + "%", strData.Split(charReplace)[intPreIndex + j]);
                            }
                        }
                    }
                    else if (intTestID == 520)// IBP_400 - Single ECG and single IBP
                    {
                        // Same scheme for a single segment: five or more fields append another
                        // first segment of IBP_400, filled from field index 3 on.
                        if (strData.Split(charReplace).Length > 4)
                        {
                            int intPreIndex = 3;
                            strResData = strResData + "|" + Properties.Resources.IBP_400.Split('|')[0];
                            for (int j = 0; j + intPreIndex < strData.Split(charReplace).Length; j++)
                            {

                                strResData = strResData.Replace("%" + (j + 1).ToString() + "%", strData.Split(charReplace)[j + intPreIndex]);
                            }
                        }
                    }
                    else if (intTestID == 710)
                    {
                        // When any of these markers is present, segments containing NSR are
                        // dropped; if that would drop every segment, the original template is
                        // kept.
                        if (strData.Contains("PREWAVE=PAC") || strData.Contains("PREWAVE=PVC1") || strData.Contains("AFIB=COARSE") || strData.Contains("SPVWAVE=MB80"))
                        {
                            string strTemp = string.Empty;
                            foreach (string strNSRCheck in strResData.Split(charReplace))
                            {
                                if (!strNSRCheck.Contains("NSR"))
                                {
                                    strTemp = strTemp + strNSRCheck + "|";
                                }
                            }
                            strTemp = strTemp.TrimEnd(new char[] { '|' });
                            if (!string.IsNullOrEmpty(strTemp))
                            {
                                strResData = strTemp;
                            }
                        }
                    }

                    // Replace the delimiter
                    charReplace[0] = Convert.ToChar("@");
                    // '@' in the templates becomes the '|' delimiter, then doubled delimiters are
                    // collapsed in a single pass.
                    strResData = strResData.Replace(charReplace[0].ToString(), "|");
                    strResData = strResData.Replace("||", "|");
                }
            }
            catch (Exception) { }
            // After an exception this is whatever had been built so far, possibly with
            // placeholders still in place.
            return strResData;
        }

        /// <summary>
        /// This menthod is used to return the RGB format directly
        /// </summary>
        /// <param name="intRed"></param>
        /// <param name="intGreen"></param>
        /// <param name="intBlue"></param>
        /// <returns></returns>
        internal static uint SytemRGB(int intBlue, int intGreen, int intRed)
        {
            try
            {
                // Parameters arrive blue, green, red; the result puts red in the low byte and blue
                // in the third, e.g. blue 1, green 2, red 3 gives 3 + 512 + 65536 = 66051. Values
                // above 255 spill into the next channel.
                return Convert.ToUInt32(intRed + (intGreen * 256) + (intBlue * 256 * 256));
            }
            catch (Exception) { }
            // Reached when the sum is negative, since Convert.ToUInt32 throws on negative values.
            return 0;
        }

        /// <summary>
        /// Static, so an argument array set in Translate persists across calls.
        /// </summary>
        static object[] obj = new object[] { };
    }
    /// <summary>
    /// This class is used to retain data globally
    /// </summary>
    public class GlobalDataClass
    {
        /// <summary>
        /// Static and starts false; its value is shared by all code in the process.
        /// </summary>
        public static bool __boolMonitorData = false;
    }
}
