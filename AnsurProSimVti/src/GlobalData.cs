using ansurCore;

namespace AnsurProSimVti
{
    /// <summary>
    /// This class is used for retaining global variables for the Core project
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    class GlobalData
    {
        /// <summary>
        /// Single shared translator instance; every Translate call in this plugin goes through it.
        /// </summary>
        public static GTranslate Translator = new GTranslateClass();
    }
}
