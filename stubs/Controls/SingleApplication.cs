// Stand-in for the single-instance helper SingleInstance.SingleApplication that BraviVan starts
// through. Run lets only the first running copy of the program through; ShowMyWindow hides or shows
// one of this process's windows. The helper keeps one instance with a named mutex; Mono keeps named
// mutexes inside one process, so this stand-in holds a lock on a file named after the program in the
// temp folder instead, which the system releases when the process ends.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SingleInstance
{
    public static class SingleApplication
    {
        private static FileStream _fsLock;

        /// <summary>True for the first running instance, false when another one already runs.</summary>
        public static bool Run()
        {
            if (_fsLock != null)
            {
                return false;
            }
            Assembly asmEntry = Assembly.GetEntryAssembly();
            string strName = asmEntry != null ? asmEntry.GetName().Name : "SingleApplication";
            FileStream fsLock = new FileStream(Path.Combine(Path.GetTempPath(), strName + ".instance.lock"),
                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                fsLock.Lock(0, 1);
            }
            catch (IOException)
            {
                fsLock.Dispose();
                return false;
            }
            _fsLock = fsLock;
            return true;
        }

        /// <summary>Shows (and activates) or hides the window with the given handle.</summary>
        public static void ShowMyWindow(IntPtr hWnd, bool boolShow)
        {
            Control ctlWindow = Control.FromHandle(hWnd);
            if (ctlWindow == null)
            {
                return;
            }
            ctlWindow.Visible = boolShow;
            Form frmWindow = ctlWindow as Form;
            if (boolShow && frmWindow != null)
            {
                frmWindow.Activate();
            }
        }
    }
}
