using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnsurProSimVti.Tests
{
    /// <summary>
    /// A simulated instrument of its own for one test: a temporary state folder named by
    /// PROSIM_SIM_DIR, with the identity the test gives it.
    /// </summary>
    internal sealed class SimulatedInstrument : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "prosim-test-" + Guid.NewGuid().ToString("N"));

        public SimulatedInstrument(params string[] identity)
        {
            Directory.CreateDirectory(Folder);
            string[] strDefaults = { "model=PROSIM8", "firmware=2.0.1", "serial=PS8-0042", "calversion=3", "caldate=05-Mar-2024",
                "caltech=JS", "hardware=REV,C", "spo2=SPO2,1.1", "leak=6", "relief=300" };
            File.WriteAllLines(Path.Combine(Folder, "instrument.txt"),
                identity.Concat(strDefaults.Where(d => !identity.Any(i => i.Split('=')[0] == d.Split('=')[0]))));
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", Folder);
        }

        /// <summary>The command lines the instrument got, in order, without their time stamps.</summary>
        public string[] Commands
        {
            get
            {
                string strLog = Path.Combine(Folder, "commands.log");
                return File.Exists(strLog) ? File.ReadAllLines(strLog).Select(l => l.Split(new[] { ' ' }, 4)[3]).ToArray() : new string[0];
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PROSIM_SIM_DIR", null);
            Environment.SetEnvironmentVariable("PROSIM_SIM_WIRELESS", null);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>A connected driver, with the handler that AnsurProSimPlugIn attaches before running tests.</summary>
        public static ProSimVti Connect()
        {
            ProSimVti proSim = new ProSimVti();
            proSim.EnableInfoText += (s, e) => { };
            string strProfile = string.Empty;
            Assert.True(proSim.Connect(ref strProfile, true));
            return proSim;
        }
    }

    /// <summary>
    /// Closes the windows a test left open after 20 s, so a window that does not close fails the
    /// test instead of hanging it.
    /// </summary>
    internal sealed class Watchdog : IDisposable
    {
        private readonly Timer _tmr = new Timer();
        private bool _boolFired;

        public Watchdog()
        {
            _tmr.Interval = 20000;
            _tmr.Tick += (s, e) =>
            {
                _tmr.Stop();
                _boolFired = true;
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    frm.Close();
                }
            };
            _tmr.Start();
        }

        public void Dispose()
        {
            _tmr.Stop();
            _tmr.Dispose();
            Assert.False(_boolFired, "a window stayed open");
        }
    }

    /// <summary>Plays the user: acts on a window once it is up, from a timer of the UI thread.</summary>
    internal static class User
    {
        public static void When(Func<bool> ready, Action act)
        {
            Timer tmr = new Timer();
            tmr.Interval = 100;
            int intTicks = 0;
            tmr.Tick += (s, e) =>
            {
                if (ready())
                {
                    tmr.Stop();
                    act();
                }
                else if (++intTicks > 190)
                {
                    tmr.Stop();
                }
            };
            tmr.Start();
        }

        /// <summary>A control of a visible open window, or null.</summary>
        public static T Find<T>(string strName) where T : Control
        {
            foreach (Form frm in Application.OpenForms)
            {
                Control[] ctls = frm.Visible ? frm.Controls.Find(strName, true) : new Control[0];
                if (ctls.Length > 0 && ctls[0].Visible)
                {
                    return ctls[0] as T;
                }
            }
            return null;
        }

        public static Form Window(string strTypeName)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == strTypeName);
        }
    }
}
