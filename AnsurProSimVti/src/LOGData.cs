/*
 * Appends text entries to a log file in an "Ansur Log" folder found relative to the application's
 * startup directory. The file is ProSim8MiniDataLog.txt when the startup path contains "PlugIns"
 * and ProSim8MainDataLog.txt otherwise. WriteHeader and WriteLog share one StreamWriter, which
 * either method opens in append mode on first use. Both flush after each write and swallow every
 * exception. WriteHeader records the folder that WriteBytes later uses, and WriteBytes closes the
 * shared writer before appending raw bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    internal class LOGData : IDisposable
    {
        /// <summary>
        /// Passes false, so the finalizer never touches the writer.
        /// </summary>
        ~LOGData()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Shared by both write methods; once opened it keeps whichever file was chosen first until
        /// WriteBytes or Dispose clears it.
        /// </summary>
        private StreamWriter swr = null;
        private string logPath = string.Empty;
        /// <summary>
        /// Set only by WriteHeader; if it is still empty, WriteBytes resolves to
        /// "\ProSim8MiniDataLog.txt".
        /// </summary>
        private string strFileOpenedPath = string.Empty;

        public string GetLogPath
        {
            get
            {
                return this.logPath;
            }
        }

        public void WriteLog(string sData)
        {
            string fileDirectory = Application.StartupPath;
            string fullFileDirectory = string.Empty;
            string valueCtrlName = string.Empty;
            string valueGroup = string.Empty;

            try
            {
              
                // The plug-in branch drops the last three path segments and the other branch drops
                // the last one. For example, "C:\A\B\PlugIns\X" splits into 5 parts, the loop
                // keeps indexes 0 and 1, and the folder becomes "C:\A\Ansur Log".
                if (fileDirectory.Contains("PlugIns")) 
                {
                    string[] paths = fileDirectory.Split(new char[] { '\\' });
                    for (int i = 0; i <= paths.Length - 4; i++) 
                    {
                        fullFileDirectory = fullFileDirectory + paths[i] + '\\';
                    }

                    fullFileDirectory = fullFileDirectory + "Ansur Log";
                    if (this.swr == null)
                    {
                        swr = new StreamWriter(fullFileDirectory + "\\ProSim8MiniDataLog.txt",true);
                    }
                    // Stripping newlines keeps each entry on one line; WriteLine plus the appended
                    // NewLine leaves a blank line between entries.
                    sData = sData.Replace(System.Environment.NewLine, string.Empty);
                    // The timestamp is joined to sData with no separator.
                    swr.WriteLine("Time :: " + System.DateTime.Now.TimeOfDay.ToString() + sData + System.Environment.NewLine);
                    swr.Flush();

                }
                else 
                {
                    string[] paths = fileDirectory.Split(new char[] { '\\' });
                    for (int i = 0; i < paths.Length - 1; i++) 
                    {
                        fullFileDirectory = fullFileDirectory + paths[i] + '\\';
                    }

                    fullFileDirectory = fullFileDirectory + "Ansur Log";
                    if (this.swr == null)
                    {
                        swr = new StreamWriter(fullFileDirectory + "\\ProSim8MainDataLog.txt", true);
                    }
                    sData = sData.Replace(System.Environment.NewLine, string.Empty);
                    swr.WriteLine("Time :: " + System.DateTime.Now.TimeOfDay.ToString() + sData + System.Environment.NewLine);
                    swr.Flush();
                }
            }
            catch (IOException)
            {
              
            }
            catch (Exception)
            {
            }
        }

        public void WriteHeader(string sData)
        {
            try
            {
                string fileDirectory = Application.StartupPath;
                string fullFileDirectory = string.Empty;
              
                // Uses the same folder rule as WriteLog but writes sData with no timestamp and
                // keeps embedded newlines.
                if (fileDirectory.Contains("PlugIns")) 
                {
                    string[] paths = fileDirectory.Split(new char[] { '\\' });
                    for (int i = 0; i <= paths.Length - 4; i++) 
                    {
                        fullFileDirectory = fullFileDirectory + paths[i] + '\\';
                    }

                    fullFileDirectory = fullFileDirectory + "Ansur Log";
                    // Remembered so WriteBytes can find the folder without recomputing it.
                    this.strFileOpenedPath = fullFileDirectory;

                    if (this.swr == null)
                    {
                        swr = new StreamWriter(fullFileDirectory + "\\ProSim8MiniDataLog.txt",true);
                    }
                    swr.WriteLine(sData + System.Environment.NewLine);
                    swr.Flush();
                }
                else 
                {
                    string[] paths = fileDirectory.Split(new char[] { '\\' });
                    for (int i = 0; i < paths.Length - 1; i++) 
                    {
                        fullFileDirectory = fullFileDirectory + paths[i] + '\\';
                    }

                    fullFileDirectory = fullFileDirectory + "Ansur Log";
                    this.strFileOpenedPath = fullFileDirectory;

                    if (this.swr == null)
                    {
                        swr = new StreamWriter(fullFileDirectory + "\\ProSim8MainDataLog.txt", true);
                    }
                    swr.WriteLine(sData + System.Environment.NewLine);
                    swr.Flush();
                }
            }
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }
        }

        public void WriteBytes(byte[] sData) 
        {
            // Always targets the Mini file name, whichever branch chose the folder.
            string path2 = this.strFileOpenedPath + "\\ProSim8MiniDataLog.txt";
            if (this.swr != null)
            {
                // Closing first releases the shared writer's handle on the file; the next WriteLog
                // or WriteHeader call reopens it.
                this.swr.Close();
                this.swr = null;
            }

            using (StreamWriter wrt = File.AppendText(path2))
            {
                // Writes the bytes directly to the underlying stream, bypassing text encoding; the
                // using block closes the file afterwards.
                wrt.BaseStream.Write(sData, 0, sData.Length);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The writer is released only on explicit disposal, not from the finalizer.
            if (disposing && this.swr != null)
            {
                this.swr.Close();
                this.swr.Dispose();
                this.swr = null;
            }
        }
    }
}
