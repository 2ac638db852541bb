using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraviVan.Tests
{
    /// <summary>
    /// BraviVan's main window, shown and loaded, talking to a simulated instrument of its own (a
    /// temporary PROSIM_SIM_DIR holding the given stored records). Handlers are called as the
    /// window's controls call them; the message boxes they show are answered Yes or OK from a
    /// timer, and a print preview is kept (its page images) and closed.
    /// </summary>
    internal sealed class Screen : IDisposable
    {
        public readonly string SimFolder = Path.Combine(Path.GetTempPath(), "bravivan-test-" + Guid.NewGuid().ToString("N"));
        public readonly MainScreen Form;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Bitmap> PreviewPages = new List<Bitmap>();
        /// <summary>Files the test made outside SimFolder, deleted at the end.</summary>
        public readonly List<string> Files = new List<string>();

        public Screen(params string[] records)
        {
            Directory.CreateDirectory(Path.Combine(SimFolder, "results"));
            for (int i = 0; i < records.Length; i++)
            {
                File.WriteAllText(Path.Combine(SimFolder, "results", i.ToString("000") + ".txt"), records[i].Replace("|", "\r\n"));
            }
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", SimFolder);
            Form = new MainScreen();
            Form.Show();
            Application.DoEvents();
        }

        public static string ResultsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Ansur", "ProSim"); }
        }

        /// <summary>The command lines the instrument got, in order.</summary>
        public string[] Commands
        {
            get
            {
                string strLog = Path.Combine(SimFolder, "commands.log");
                return File.Exists(strLog) ? File.ReadAllLines(strLog).Select(l => l.Split(new[] { ' ' }, 4)[3]).ToArray() : new string[0];
            }
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainScreen).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public string[] Items(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public string[] TabTexts
        {
            get { return Get<TabControl>("tabMFTMiniPulgIn").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray(); }
        }

        /// <summary>Calls a MainScreen method, answering each message box it shows.</summary>
        public object Call(string method, params object[] args)
        {
            return Answering(() => typeof(MainScreen).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args));
        }

        /// <summary>Runs act, answering each message box it shows.</summary>
        public object Answering(Func<object> act)
        {
            Timer tmrAnswer = new Timer();
            tmrAnswer.Interval = 100;
            tmrAnswer.Tick += (s, e) => Answer();
            tmrAnswer.Start();
            try
            {
                return act();
            }
            finally
            {
                tmrAnswer.Dispose();
            }
        }

        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        private void Answer()
        {
            foreach (Form frmOpen in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (frmOpen is CoolPrintPreview.CoolPrintPreviewDialog)
                {
                    PreviewPages.AddRange(GetAll<PictureBox>(frmOpen).Select(p => new Bitmap(p.Image)));
                    frmOpen.Close();
                }
                else if (frmOpen.GetType().Name == "MessageBoxForm")
                {
                    // Mono's message box keeps its text and buttons in these fields.
                    Messages.Add((string)frmOpen.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmOpen));
                    object objButtons = frmOpen.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmOpen);
                    frmOpen.DialogResult = objButtons.ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                }
            }
        }

        private static IEnumerable<T> GetAll<T>(Control ctlParent) where T : Control
        {
            foreach (Control ctl in ctlParent.Controls)
            {
                if (ctl is T)
                {
                    yield return (T)ctl;
                }
                foreach (T ctlChild in GetAll<T>(ctl))
                {
                    yield return ctlChild;
                }
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", null);
            foreach (string strFile in Files)
            {
                File.Delete(strFile);
            }
            try
            {
                Directory.Delete(SimFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
