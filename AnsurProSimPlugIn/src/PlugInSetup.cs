using System;
using System.Windows.Forms;
using ansurCore;
using AnsurTypeLib;
using Microsoft.Win32;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Holds the plug-in settings: the config file path, and the model and pressure indexes that
    /// the dialog edits and the host keeps through get_/set_Settings.
    /// </summary>
    [Serializable()]
    internal class PlugInSetup : AnsurTypeLib.ISetup, IDisposable
    {
        private string _strConfigFile = string.Empty;                       // configuration file for known reference tests
        /// <summary>
        /// The settings string the host last handed over (set_Settings).
        /// </summary>
        private string _strSettings = string.Empty;
        private bool _boolDispose;
        private Int32 iModelIndex;
        private Int32 iPressureIndex;

        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        bool AnsurTypeLib.ISetup.HasDialog
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the preferences screen and hands this setup to the dialog, so changes made there
        /// go straight into this object. Returns null if building the dialog throws.
        /// </summary>
        AnsurTypeLib.IDialog AnsurTypeLib.ISetup.CreateDialog()
        {
            try
            {
                AnsurTypeLib.IDialog img_ret = null;
                Dialog dlgProSim = null;
                string strPreScreen = "PrefScreen";

                dlgProSim = new Dialog();
                dlgProSim.CreateSetupCtl(strPreScreen);
                img_ret = dlgProSim;
                img_ret.Initialize(this);
                return img_ret;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// The preferences the host keeps for the plug-in, as "ProSimModel=n;PressureUnit=n"
        /// (the names of the registry values RegLoad reads); set_Settings takes them back.
        /// </summary>
        string AnsurTypeLib.ISetup.get_Settings()
        {
            return GlobalClasses.RKEY_MODEL + "=" + iModelIndex + ";" + GlobalClasses.RKEY_PRESSURE_UNIT + "=" + iPressureIndex;
        }

        void AnsurTypeLib.ISetup.set_Settings(ref string strValue)
        {
            try
            {
                _strSettings = strValue;
                foreach (string strPair in strValue.Split(';'))
                {
                    string[] astrPair = strPair.Split('=');
                    if (astrPair.Length != 2)
                        continue;
                    if (astrPair[0] == GlobalClasses.RKEY_MODEL)
                        iModelIndex = Convert.ToInt32(astrPair[1]);
                    else if (astrPair[0] == GlobalClasses.RKEY_PRESSURE_UNIT)
                        iPressureIndex = Convert.ToInt32(astrPair[1]);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }



        /// <summary>
        /// Reads the config file path, the model index and the pressure unit index from the key
        /// strPath under the hive whose handle is hKey (-2147483646 is HKEY_LOCAL_MACHINE). A
        /// missing key or value keeps the present setting; a value of another type throws.
        /// </summary>
        void AnsurTypeLib.ISetup.RegLoad(int hKey, ref string strPath)
        {
            using (RegistryKey rkHive = RegistryKey.OpenBaseKey((RegistryHive)hKey, RegistryView.Default))
            using (RegistryKey rkSetup = rkHive.OpenSubKey(strPath))
            {
                if (rkSetup != null)
                {
                    _strConfigFile = Convert.ToString(rkSetup.GetValue(GlobalClasses.RKEY_CONFIG_FILE, _strConfigFile));
                    iModelIndex = Convert.ToInt32(rkSetup.GetValue(GlobalClasses.RKEY_MODEL, iModelIndex));
                    iPressureIndex = Convert.ToInt32(rkSetup.GetValue(GlobalClasses.RKEY_PRESSURE_UNIT, iPressureIndex));
                }
            }
        }


        internal Int32 ModelIndex
        {
            get
            {
                return iModelIndex;
            }
            set
            {
                iModelIndex = value;
            }
        }

        internal Int32 PressureIndex
        {
            get
            {
                return iPressureIndex;
            }
            set
            {
                iPressureIndex = value;
            }
        }



        internal string ConfigFile
        {
            get
            {
                return _strConfigFile;
            }
            set
            {
                _strConfigFile = value;
            }
        }



        /// <summary>
        /// Only marks the object as disposed; it holds no unmanaged resources, and the flag is not
        /// checked anywhere in this class.
        /// </summary>
        internal void Dispose(bool boolDisposing)
        {
            _boolDispose = true;
        }

    }//class PlugInSetup
}
