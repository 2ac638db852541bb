/*
 * Starts the program only when SingleApplication.Run returns true, then initializes the host core,
 * loads the language and runs MainScreen as the message loop; any exception, from startup or while
 * the form runs, ends Main without a message.
 */
using System;
using System.Windows.Forms;
using ansurCore;
using SingleInstance;

namespace BraviVan
{
    static partial class Program
    {
        /// <summary> 
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                if (SingleApplication.Run())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    ansurCore.GInitialize objInit = new GInitializeClass();
                    objInit.InitCore();

                    LoadLanguage();

                    Application.Run(new MainScreen());
                }
            }
            catch (Exception ex) { }
        }
    }
}
