// Stand-in for the host program's translator (type library ansurCore, coclass GTranslate).
// The host looks texts up in its language tables; this stand-in has none, so it returns the
// default text that follows the "NNNNN::" id, with %%1, %%2 ... filled from the arguments.
// ProSimPlugInView and ProSimInstInfo come from the host's settings in the registry, key
// HKEY_CURRENT_USER\Software\AnsurTypeLib: ProSimPlugInView (DWORD, not 0 = true) and
// ProSimInstInfo (string "profile%repeat%sequence"); missing values read as false and "".
using System;
using System.Text.RegularExpressions;

namespace ansurCore
{
    public interface _GTranslate
    {
        string Translate(ref string strPlugInID, ref string strText, ref object[] oArgs);
        string Translate(string strPlugInID, string strText, ref object[] oArgs);
        bool ProSimPlugInView { get; }
        string ProSimInstInfo { get; }
    }

    public interface GTranslate : _GTranslate
    {
    }

    public class GTranslateClass : GTranslate
    {
        private static readonly Regex _rxId = new Regex(@"^\s*\d+::");

        public string Translate(ref string strPlugInID, ref string strText, ref object[] oArgs)
        {
            return Translate(strPlugInID, strText, ref oArgs);
        }

        public string Translate(string strPlugInID, string strText, ref object[] oArgs)
        {
            if (strText == null)
            {
                return string.Empty;
            }
            string strRet = _rxId.Replace(strText, string.Empty, 1);
            if (oArgs != null)
            {
                for (int i = oArgs.Length; i > 0; i--)
                {
                    strRet = strRet.Replace("%%" + i, Convert.ToString(oArgs[i - 1]));
                }
            }
            return strRet;
        }

        public virtual bool ProSimPlugInView
        {
            get { return Convert.ToInt32(HostSettings.Read("ProSimPlugInView") ?? 0) != 0; }
        }

        public virtual string ProSimInstInfo
        {
            get { return Convert.ToString(HostSettings.Read("ProSimInstInfo") ?? string.Empty); }
        }
    }
}
