using System;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace BraviVan
{
    static partial class Program
    {
        /// <summary>
        /// Takes the user interface language the host program is set to, a culture name such as
        /// "de-DE" in the value Language under HKEY_CURRENT_USER\Software\AnsurTypeLib, for this
        /// thread before any form is built. Without that value the system's language stays.
        /// </summary>
        static void LoadLanguage()
        {
            try
            {
                using (RegistryKey rkHost = Registry.CurrentUser.OpenSubKey(@"Software\AnsurTypeLib"))
                {
                    string strLanguage = rkHost == null ? null : rkHost.GetValue("Language") as string;
                    if (!string.IsNullOrEmpty(strLanguage))
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguage);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
