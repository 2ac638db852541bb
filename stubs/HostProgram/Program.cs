// Stand-in for the host programs that BraviVan starts: the host test program Ansur.exe (/a to
// create or open an autosequence, /b for a preset, "/h /r..." to run one on the instrument) and its
// firmware update tool AnsurMLC.exe (/fwuProSim). Neither can be had here. The one program is
// placed under both names; it writes the arguments it got to standard output and appends them to
// <its name>.log beside itself, then exits.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace HostProgram
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Started through a Windows path, the location may hold backslashes.
            string strExe = Assembly.GetEntryAssembly().Location.Replace('\\', Path.DirectorySeparatorChar);
            string strLine = Path.GetFileName(strExe) + " " + string.Join(" ", args.Select(a => "[" + a + "]"));
            Console.WriteLine(strLine);
            File.AppendAllText(Path.ChangeExtension(strExe, ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + strLine + Environment.NewLine);
            return 0;
        }
    }
}
