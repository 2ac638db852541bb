using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BraviVan.Tests
{
    /// <summary>
    /// The Autosequence and R-Curve tabs, Update Firmware, Disconnect and the Ctrl keys, against the
    /// simulated instrument. Forms the code shows modally are driven from a timer.
    /// </summary>
    public class AutosequenceRCurveTests
    {
        /// <summary>
        /// Eight hex characters from a new GUID, appended to names written into the library folder
        /// so that names made in this run differ from those of any other run.
        /// </summary>
        private static readonly string Unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>An autosequence step row: an ECG at the given rate for 30 s.</summary>
        private static string Row(int intRate, string strName)
        {
            List<string> lstFields = new List<string>();
            // Each entry is count:value; the counts add up to 65 filler fields, so with the
            // duration and the name a row has 67 comma-separated fields.
            foreach (string strRun in new[] { "29:-1", "6:-9999", "6:-1", "6:-9999", "1:-1", "4:-9999", "4:-1", "2:-9999", "4:-1", "3:-9999" })
            {
                lstFields.AddRange(Enumerable.Repeat(strRun.Split(':')[1], int.Parse(strRun.Split(':')[0])));
            }
            lstFields.AddRange(new[] { "30", strName });
            // Indices 5 and 19 fall in the first run of 29, and indices 29 and 32 fall in the run
            // of six after it, so these overwrite filler values in place; for F3 the rate is 60 +
            // 3 = 63.
            lstFields[5] = "0";
            lstFields[19] = "0";
            lstFields[29] = intRate.ToString();
            lstFields[32] = "100";
            return string.Join(",", lstFields);
        }

        /// <summary>Stores ten factory autosequences (F0..F9) and the given custom ones in the instrument.</summary>
        private static void Autosequences(Screen screen, params string[] custom)
        {
            // Factory files go under autoseq/factory and custom ones directly under autoseq.
            Directory.CreateDirectory(Path.Combine(screen.SimFolder, "autoseq", "factory"));
            for (int i = 0; i < 10 + custom.Length; i++)
            {
                // Factory files are numbered 0000 to 0009 by i, and custom ones from 0001 because
                // i - 9 is 1 for the first; the third custom entry (i = 12) becomes
                // autoseq/0003.txt.
                string strFile = i < 10 ? Path.Combine(screen.SimFolder, "autoseq", "factory", i.ToString("0000") + ".txt")
                    : Path.Combine(screen.SimFolder, "autoseq", (i - 9).ToString("0000") + ".txt");
                // Each file holds a header line, the name (F0..F9 or the custom name), a row at
                // rate 60 + i with no step name, and a second row at 80 named B.
                File.WriteAllText(strFile, "MFT_AUTOSEQUENCE,03\r\n" + (i < 10 ? "F" + i : custom[i - 10]) + "\r\n" + Row(60 + i, "") + "\r\n" + Row(80, "B") + "\r\n");
            }
            // The refresh link handler reloads the list, so the files just written show in
            // lvwAutoSeqName, which the tests read right after this.
            screen.Call("llbRefresh_LinkClicked", screen.Form, null);
        }

        internal static string Library(Screen screen, string strSub)
        {
            // Backslashes become slashes, so these paths compare equal to the paths the tests read
            // back after the same replacement.
            return Path.Combine(((string)screen.Call("GetProSimMiniLibraryPath")).Replace('\\', '/'), strSub);
        }

        private static void Check(Screen screen, params int[] items)
        {
            foreach (int i in items)
            {
                // Indices follow the order Autosequences writes: 0 to 9 are the factory entries,
                // 10 onward the custom ones.
                screen.Get<ListView>("lvwAutoSeqName").Items[i].Checked = true;
            }
        }

        private static T Field<T>(object obj, string strName)
        {
            // Only non-public instance fields declared on obj's own type are found; a name that
            // isn't there makes GetField return null and the GetValue call throw.
            return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        private static Button ButtonOf(Control ctlParent, string strText)
        {
            foreach (Control ctl in ctlParent.Controls)
            {
                // Depth-first: a button with the text is taken, any other control is searched
                // through its children, and the first match in Controls order wins; null means
                // there is none anywhere below ctlParent.
                Button btn = ctl as Button != null && ctl.Text == strText ? (Button)ctl : ButtonOf(ctl, strText);
                if (btn != null)
                {
                    return btn;
                }
            }
            return null;
        }

        /// <summary>Runs act on the first visible form that opens and isIt picks (the code shows it modally).</summary>
        internal static Timer When(Func<Form, bool> isIt, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, so the handler can touch forms, and it
            // keeps ticking while a modal form pumps messages.
            Timer tmr = new Timer();
            tmr.Interval = 100;
            tmr.Tick += (s, e) =>
            {
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isIt(f));
                if (frm != null)
                {
                    // Stopped before act runs, so a form that act leaves open is not handled a
                    // second time.
                    tmr.Stop();
                    act(frm);
                }
            };
            tmr.Start();
            // The callers put this in a using block around the click; disposing the timer also
            // ends polling when no matching form ever opened.
            return tmr;
        }

        internal static Timer WhenAskFileNames(params string[] names)
        {
            return When(f => f is AskFileNames, f =>
            {
                DataGridView dgv = f.Controls.OfType<DataGridView>().Single();
                for (int i = 0; i < names.Length; i++)
                {
                    // A name beyond the grid's row count throws; with fewer names, the remaining
                    // rows keep what the form put there.
                    dgv.Rows[i].Cells[1].Value = names[i];
                }
                ButtonOf(f, "Save").PerformClick();
                if (f.Visible)
                {
                    // A name was refused and its cell is being edited: take the instrument's names.
                    dgv.EndEdit();
                    for (int i = 0; i < names.Length; i++)
                    {
                        // Column 0 holds the instrument's name; in the Get test the blank second
                        // name makes this path save F0 + Unique and Mine + Unique.
                        dgv.Rows[i].Cells[1].Value = dgv.Rows[i].Cells[0].Value + Unique;
                    }
                    ButtonOf(f, "Save").PerformClick();
                }
            });
        }

        [Fact]
        public void TheListMarksFactoryEntriesAndChecksSetTheButtons()
        {
            using (Screen screen = new Screen())
            {
                Autosequences(screen, "Mine");
                Assert.Contains("AUTOSEQLIST", screen.Commands);
                // Factory entries come first and end in *, and the custom one follows them.
                Assert.Equal(new[] { "F0*", "F1*", "F2*", "F3*", "F4*", "F5*", "F6*", "F7*", "F8*", "F9*", "Mine" }, screen.Items("lvwAutoSeqName"));
                Assert.True(screen.Get<Button>("btnDeleteAll").Enabled);

                screen.Get<CheckBox>("chkSelectAllAutoSeq").Checked = true;
                Assert.Equal(11, screen.Get<ListView>("lvwAutoSeqName").CheckedItems.Count);
                // With every entry checked, fetch and delete are enabled, and modify and play are
                // not.
                Assert.Equal(new[] { true, true, false, false }, new[] { "btnDownloadAutoSeq", "btnDeleteSelAutoSeq", "btnModifyAutoSeq", "btnStart" }.Select(b => screen.Get<Button>(b).Enabled));

                foreach (ListViewItem lvi in screen.Get<ListView>("lvwAutoSeqName").Items.Cast<ListViewItem>().Skip(1))
                {
                    lvi.Checked = false;
                }
                // Unchecking all but the first entry also clears the select-all box.
                Assert.False(screen.Get<CheckBox>("chkSelectAllAutoSeq").Checked);
                // One factory entry: it can be fetched, changed and played, not deleted.
                Assert.Equal(new[] { true, false, true, true }, new[] { "btnDownloadAutoSeq", "btnDeleteSelAutoSeq", "btnModifyAutoSeq", "btnStart" }.Select(b => screen.Get<Button>(b).Enabled));
            }
        }

        [Fact]
        public void GetFromSavesEachCheckedAutosequenceAsAPasFileAskingItsName()
        {
            using (Screen screen = new Screen())
            {
                // Before any autosequence has been listed, the click ends with the
                // instrument-not-found message.
                screen.Click("DownloadAutoSeq_Click");
                Assert.Equal("Instrument not found. Please check that ProSim 8 is connected and powered ON.", screen.Messages.Last());

                Autosequences(screen, "Mine");
                screen.Click("DownloadAutoSeq_Click");
                Assert.Equal("No autosequence is selected. Please select autosequences and try again.", screen.Messages.Last());

                // Rows 0 and 10 are F0 and Mine, which are fetched below as GETAUTOSEQ=00000 and
                // GETAUTOSEQ=00010.
                Check(screen, 0, 10);
                string[] strFiles = { Path.Combine(Library(screen, "Autosequence"), "F0" + Unique + ".pas"), Path.Combine(Library(screen, "Autosequence"), "Mine" + Unique + ".pas") };
                screen.Files.AddRange(strFiles);
                // The blank second name is refused first, which sends WhenAskFileNames into its
                // retry with the instrument's names.
                using (WhenAskFileNames("F0" + Unique, ""))
                {
                    screen.Click("DownloadAutoSeq_Click");
                }
                Assert.Equal(new[] { "GETAUTOSEQ=00000", "GETAUTOSEQ=00010" }, screen.Commands.Where(c => c.StartsWith("GETAUTOSEQ")));
                // The refusal message is the one just before the saved message.
                Assert.Equal("Name cannot be blank", screen.Messages[screen.Messages.Count - 2]);
                Assert.StartsWith("Autosequences  'F0" + Unique + "', 'Mine" + Unique + "' saved at location ", screen.Messages.Last());
                foreach (string strFile in strFiles)
                {
                    // Two lines carry TestID="100", as many as the rows each seeded autosequence
                    // has.
                    Assert.Equal(2, File.ReadAllLines(strFile).Count(l => l.Contains("TestID=\"100\"")));
                }
                // The path box names both files, so that Send To can send them back.
                Assert.Equal(strFiles[0] + ";" + Path.GetFileName(strFiles[1]), screen.Get<TextBox>("txtAutoSeq").Text.Replace('\\', '/'));

                // A name typed with its extension is saved and named as it is.
                using (WhenAskFileNames("F0" + Unique + ".pas", "Mine" + Unique))
                {
                    screen.Click("DownloadAutoSeq_Click");
                }
                // The box reads as in the first run: the typed .pas is not doubled, and the name
                // without it gets the extension added.
                Assert.Equal(strFiles[0] + ";" + Path.GetFileName(strFiles[1]), screen.Get<TextBox>("txtAutoSeq").Text.Replace('\\', '/'));
            }
        }

        [Fact]
        public void SendToUploadsThePickedFilesWithRepeatAndTheListShowsThem()
        {
            using (Screen screen = new Screen())
            {
                Autosequences(screen);
                string strDir = Library(screen, "Autosequence");
                string[] strFiles = { Path.Combine(strDir, "A" + Unique + ".pas"), Path.Combine(strDir, "B" + Unique + ".pas") };
                screen.Files.AddRange(strFiles);
                foreach (string strFile in strFiles)
                {
                    // The first step has no name, which the file keeps as "Step".
                    screen.Call("SaveToXML", (Row(70, "") + "," + Row(90, "Second")).Split(','), strFile, "03");
                }

                // This path names a file that doesn't exist, so the upload stops with a message
                // and no AUTOSEQLOAD is sent.
                screen.Get<TextBox>("txtAutoSeq").Text = strFiles[0] + ".missing";
                screen.Click("btnUploadAutoSeq_Click");
                Assert.EndsWith(" does not exists", screen.Messages.Last());
                Assert.DoesNotContain("AUTOSEQLOAD", screen.Commands);

                // What "..." puts in the box for two files picked.
                screen.Get<TextBox>("txtAutoSeq").Text = strFiles[0] + ";" + Path.GetFileName(strFiles[1]);
                screen.Get<CheckBox>("chkRepeat").Checked = true;
                // Two picked files give one AUTOSEQLOAD each.
                screen.Click("btnUploadAutoSeq_Click");
                Assert.Equal("Autosequence sent successfully to ProSim 8", screen.Messages.Last());
                Assert.Equal(2, screen.Commands.Count(c => c == "AUTOSEQLOAD"));
                // No custom entries were seeded, so A is stored as 0001 and B as 0002.
                string[] strStored = File.ReadAllLines(Path.Combine(screen.SimFolder, "autoseq", "0002.txt"));
                // The stored name is the file name without .pas, and the rows come back as
                // SaveToXML was given them, the unnamed first step included; chkRepeat adds the
                // closing REPEAT line.
                Assert.Equal(new[] { "MFT_AUTOSEQUENCE,03", "B" + Unique, Row(70, ""), Row(90, "Second"), "REPEAT" }, strStored);
                Assert.Equal(new[] { "A" + Unique, "B" + Unique }, screen.Items("lvwAutoSeqName").Skip(10));
            }
        }

        [Fact]
        public void DelCustomDeletesTheCheckedCustomEntriesAndDelAllTheRest()
        {
            using (Screen screen = new Screen())
            {
                Autosequences(screen, "C1", "C2", "C3");
                screen.Click("btnDeleteSelAutoSeq_Click");
                Assert.Equal("No autosequence is selected to delete", screen.Messages.Last());

                // Index 2 is factory F2 and index 11 is C2; only C2 is deleted, as
                // AUTOSEQDEL=00011, and the message also notes the starred entry it refused.
                Check(screen, 2, 11);
                screen.Click("btnDeleteSelAutoSeq_Click");
                Assert.Equal(new[] { "AUTOSEQDEL=00011" }, screen.Commands.Where(c => c.StartsWith("AUTOSEQDEL")));
                Assert.Equal("Autosequence with * cannot be deleted." + Environment.NewLine + "Custom autosequence deleted successfully", screen.Messages.Last());
                Assert.Equal(new[] { "C1", "C3" }, screen.Items("lvwAutoSeqName").Skip(10));

                // Delete-all sends AUTOSEQDELALL, keeps the ten factory entries listed and leaves
                // the factory folder as the only entry under autoseq.
                screen.Click("btnDeleteAll_Click");
                Assert.Equal("AUTOSEQDELALL", screen.Commands.Last(c => c.StartsWith("AUTOSEQDEL")));
                Assert.Equal("All custom autosequences are deleted successfully from ProSim 8", screen.Messages.Last());
                Assert.Equal(10, screen.Items("lvwAutoSeqName").Length);
                Assert.Equal(new[] { "factory" }, Directory.GetFileSystemEntries(Path.Combine(screen.SimFolder, "autoseq")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void CreateModifyAndPlayStartTheHostProgram()
        {
            using (HostPrograms host = new HostPrograms())
            using (Screen screen = new Screen())
            {
                // A new autosequence needs no instrument data, so the host is started with only
                // /a.
                screen.Click("btnCreateNewAutoSeq_Click");
                Assert.Equal(new[] { "Ansur.exe [/a]" }, host.Started());

                Autosequences(screen, "Mine");
                Check(screen, 10);
                string strFile = Path.Combine(Library(screen, "Autosequence"), "Mine" + Unique + ".pas");
                screen.Files.Add(strFile);
                using (WhenAskFileNames("Mine" + Unique))
                {
                    // Modify fetches the checked entry, saves it under the name asked for and
                    // starts the host with that file.
                    screen.Click("btnModifyAutoSeq_Click");
                }
                Assert.Equal(2, File.ReadAllLines(strFile).Count(l => l.Contains("TestID=\"100\"")));
                // Mono hands the host the path split at its spaces and without its backslashes.
                Assert.Matches(@"^Ansur\.exe \[/a\] \[.*\] \[.*Mine" + Unique + @"\.pas\]$", host.Started().Single());

                // These are the files present before playing, so the one that Start adds can be
                // singled out.
                string[] strBefore = Directory.GetFiles(Library(screen, "Autosequence"));
                screen.Click("btnStart_Click");
                string strPlayed = Assert.Single(Directory.GetFiles(Library(screen, "Autosequence")).Except(strBefore));
                screen.Files.Add(strPlayed);
                // The played copy is named Mine followed by six numeric groups, the third of them
                // four digits long.
                Assert.Matches(@"^Mine_\d\d_\d\d_\d{4}_\d\d_\d\d_\d\d\.pas$", Path.GetFileName(strPlayed));
                // The host gets the played file with /h and, after /r, the screen's
                // _strInstrumentInfo with its | characters escaped for the pattern, followed by
                // %0%00010.
                Assert.Matches(@"^Ansur\.exe \[/a\] .*_\d\d\.pas/h\] \[/r" + screen.Get<string>("_strInstrumentInfo").Replace("|", @"\|") + @"%0%00010\]$", host.Started().Single());
                // Start fetches entry 10 again, giving a second GETAUTOSEQ=00010 after the one
                // Modify sent.
                Assert.Equal(2, screen.Commands.Count(c => c == "GETAUTOSEQ=00010"));
            }
        }

        [Fact]
        public void CreateRCurveWalksTheStepsThenSavesAndSendsTheCurve()
        {
            using (Screen screen = new Screen())
            {
                string strPrv = Path.Combine(Library(screen, "RCurve"), "Curve" + Unique + ".prv");
                screen.Files.Add(strPrv);
                List<string> lstSteps = new List<string>();
                // Every press in the wizard is made from this timer, inside the modal loop that
                // CreateNewRCurve_Click shows the wizard in.
                using (When(f => f is CreateRCurve, w =>
                {
                    // A blank name is tried first and gives the blank-name message; the real name
                    // follows.
                    Field<TextBox>(w, "txtNewRCurveName").Text = " ";
                    Field<Button>(w, "btnNext").PerformClick();
                    Field<TextBox>(w, "txtNewRCurveName").Text = "Curve" + Unique;
                    Field<Button>(w, "btnNext").PerformClick();
                    // Low resolution: 30, 40 ... 100; one step back on the way.
                    for (int i = 0; i < 10; i++)
                    {
                        // Each pass raises the ratio by 25 and presses button1, except the fourth
                        // pass, which presses button2; the label read after each press goes into
                        // lstSteps.
                        Field<NumericUpDown>(w, "numUpDownRatio").Value += 25;
                        Field<Button>(w, i == 3 ? "button2" : "button1").PerformClick();
                        lstSteps.Add(Field<Label>(w, "lblPerSpO2").Text);
                    }
                    // The Save dialog that btnSave shows is answered by a second timer, which
                    // finds it by type name.
                    using (When(f => f.GetType().Name == "DialogForm", d => ButtonOf(d, "Save").PerformClick()))
                    {
                        Field<Button>(w, "btnSave").PerformClick();
                    }
                    Field<Button>(w, "btnNext").PerformClick();
                }))
                {
                    screen.Click("CreateNewRCurve_Click");
                }
                Assert.Equal(new[] { "R-Curve name cannot be blank", "R-Curve sent successfully to ProSim 8" }, screen.Messages);
                // The ten reads are 40, 50 and 60, back to 50, then up to 100, where the last
                // press leaves the label at 100.
                Assert.Equal(new[] { "40%", "50%", "60%", "50%", "60%", "70%", "80%", "90%", "100%", "100%" }, lstSteps);
                // The first nine commands from REMOTE on are SPO2IDENT, then RATIO and SAT values
                // with the ratio rising by 25 from 05000.
                Assert.Equal(new[] { "REMOTE", "SPO2IDENT", "RATIO=05000", "SAT=030", "RATIO=05000", "RATIO=05025", "SAT=040", "RATIO=05050", "SAT=050" },
                    screen.Commands.SkipWhile(c => c != "REMOTE").Take(9));
                Assert.Contains("Name=\"Curve" + Unique + "\"", File.ReadAllText(strPrv));
                string[] strStored = File.ReadAllLines(Path.Combine(screen.SimFolder, "rcurves", "0001.txt"));
                Assert.Equal("Curve" + Unique, strStored[1]);
                // The stored curve line has 101 values.
                Assert.Equal(101, strStored[2].Split(',').Length);
                Assert.Equal("LOCAL", screen.Commands.Last());
                // The wizard is gone and the window it was shown over works again.
                Assert.True(screen.Form.Enabled);
            }
        }

        [Fact]
        public void RCurveSendToViewAndDelete()
        {
            using (Screen screen = new Screen())
            {
                string strPrv = Path.Combine(screen.SimFolder, "Mine.prv");
                screen.Get<TextBox>("txtRCurveFile").Text = strPrv;
                // The file isn't there yet, so the upload gives only the does-not-exist message.
                screen.Click("btnUploadRCurve_Click");
                Assert.EndsWith(" does not exists", screen.Messages.Last());

                // A 101-point curve rising by 25 per point, from 500 to 500 + 25 × 100 = 3000.
                File.WriteAllText(strPrv, "<RCurve Name=\"Mine\" DesiredResolution=\"2\" MiniSpO2=\"30\" MaxSpO2=\"100\" MinimumRatio=\"500\" Curve=\"" +
                    string.Join(" ", Enumerable.Range(0, 101).Select(i => (500 + 25 * i).ToString())) + "\" />");
                // The curve is sent twice, so it is stored as 0001 and 0002, and 0002 is read back
                // below.
                screen.Click("btnUploadRCurve_Click");
                screen.Click("btnUploadRCurve_Click");
                Assert.Equal("R-Curve sent successfully to ProSim 8", screen.Messages.Last());
                // The stored file holds the header, the name and the curve points separated by
                // commas.
                Assert.Equal(new[] { "MFT_RCURVE,01", "Mine", string.Join(",", Enumerable.Range(0, 101).Select(i => (500 + 25 * i).ToString())) },
                    File.ReadAllLines(Path.Combine(screen.SimFolder, "rcurves", "0002.txt")));

                string[] strShown = null;
                using (When(f => f is AskRCurvesNames, f =>
                {
                    // Each stored curve is listed with its index and its name, and both are named
                    // Mine.
                    strShown = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
                    ButtonOf(f, "OK").PerformClick();
                }))
                {
                    screen.Click("btnLoadRCurve_Click");
                }
                Assert.Equal(new[] { "00 Mine", "01 Mine" }, strShown);
                // QURCURVES is followed by one QURCURVE query per stored curve, then LOCAL twice.
                Assert.Equal(new[] { "REMOTE", "QURCURVES", "QURCURVE=00", "QURCURVE=01", "LOCAL", "LOCAL" }, screen.Commands.SkipWhile(c => c != "REMOTE"));

                // Delete-all sends RCURVEDELALL and empties the rcurves folder.
                screen.Click("btnDelRCurve_Click");
                Assert.Equal("Custom R-Curves are deleted successfully", screen.Messages.Last());
                Assert.Equal("RCURVEDELALL", screen.Commands.Last());
                Assert.Empty(Directory.GetFiles(Path.Combine(screen.SimFolder, "rcurves")));
            }
        }

        [Fact]
        public void AnRCurveSentBeforeLeavesNothingThatSpoilsTheNextGet()
        {
            using (Screen screen = new Screen())
            {
                // The same fetch as in the Get test, but after an R-curve of 101 points of 5000
                // has been sent.
                Autosequences(screen, "Mine");
                string strPrv = Path.Combine(screen.SimFolder, "Mine.prv");
                File.WriteAllText(strPrv, "<RCurve Name=\"Mine\" DesiredResolution=\"2\" MiniSpO2=\"30\" MaxSpO2=\"100\" MinimumRatio=\"500\" Curve=\"" +
                    string.Join(" ", Enumerable.Repeat("5000", 101)) + "\" />");
                screen.Get<TextBox>("txtRCurveFile").Text = strPrv;
                screen.Click("btnUploadRCurve_Click");

                Check(screen, 10);
                // The trailing x gives a path different from the Mine + Unique.pas that the modify
                // test uses.
                string strFile = Path.Combine(Library(screen, "Autosequence"), "Mine" + Unique + "x.pas");
                screen.Files.Add(strFile);
                using (WhenAskFileNames("Mine" + Unique + "x"))
                {
                    screen.Click("DownloadAutoSeq_Click");
                }
                // Both rows of the entry still arrive after the R-curve upload.
                Assert.Equal(2, File.ReadAllLines(strFile).Count(l => l.Contains("TestID=\"100\"")));
            }
        }

        /// <summary>Puts back the tabs that the test host's arguments removed.</summary>
        private static TabControl AllTabs(Screen screen)
        {
            TabControl tab = screen.Get<TabControl>("tabMFTMiniPulgIn");
            // One page is already there, so these four land at indices 1 to 4, as the Ctrl key
            // test shows; index 4 is the firmware page.
            tab.TabPages.AddRange(new[] { "tabAutoSeq", "tabPreset", "tabRCurve", "tabUploadFW" }.Select(t => screen.Get<TabPage>(t)).ToArray());
            return tab;
        }

        [Fact]
        public void UpdateFirmwareStartsTheToolOverUsbAndTheCtrlKeysSelectTheTabs()
        {
            using (HostPrograms host = new HostPrograms())
            using (Screen screen = new Screen())
            {
                TabControl tab = AllTabs(screen);
                // Selecting the firmware tab starts the update tool over USB, and the selection
                // goes back to index 0.
                screen.Answering(() => tab.SelectedIndex = 4);
                Assert.Equal(new[] { "AnsurMLC.exe [/fwuProSim]" }, host.Started());
                Assert.Equal(0, tab.SelectedIndex);

                foreach (Keys key in new[] { Keys.A, Keys.P, Keys.R, Keys.T })
                {
                    // Ctrl with A, P, R and T selects tabs 1, 2, 3 and 0.
                    screen.Call("tabMFTMiniPulgIn_KeyDown", tab, new KeyEventArgs(Keys.Control | key));
                    Assert.Equal(Array.IndexOf(new[] { Keys.T, Keys.A, Keys.P, Keys.R }, key), tab.SelectedIndex);
                }
                // Started returns only the lines logged since its last call, so this single line
                // means Ctrl+U started the tool once more.
                screen.Call("tabMFTMiniPulgIn_KeyDown", tab, new KeyEventArgs(Keys.Control | Keys.U));
                Assert.Equal(new[] { "AnsurMLC.exe [/fwuProSim]" }, host.Started());
            }
        }

        [Fact]
        public void UpdateFirmwareIsRefusedOverWirelessAndDisconnectDropsTheLink()
        {
            // The variable is process-wide, so it is cleared in finally to keep the wireless
            // setting out of later tests.
            Environment.SetEnvironmentVariable("PROSIM_SIM_WIRELESS", "1");
            try
            {
                using (HostPrograms host = new HostPrograms())
                using (Screen screen = new Screen())
                {
                    TabControl tab = AllTabs(screen);
                    Autosequences(screen);
                    // Tab 1 is the autosequence page, and selecting it lists the ten factory
                    // entries.
                    tab.SelectedIndex = 1;
                    Assert.Equal(10, screen.Items("lvwAutoSeqName").Length);
                    // Over wireless the update is refused with a message, nothing is started and
                    // the earlier tab stays selected.
                    screen.Answering(() => tab.SelectedIndex = 4);
                    Assert.StartsWith("Firmware update not available through a wireless connection.", screen.Messages.Last());
                    Assert.Empty(host.Started());
                    Assert.Equal(1, tab.SelectedIndex);

                    Assert.Same(screen.Get<ContextMenuStrip>("contextMenuStrip1"), screen.Get<PictureBox>("picbAZIG").ContextMenuStrip);
                    // Disconnect, from the picture box's context menu, clears _fProSimConnected
                    // and the list and shows lblConnectMsg.
                    screen.Get<ToolStripMenuItem>("disconnectToolStripMenuItem").PerformClick();
                    Assert.False(screen.Get<bool>("_fProSimConnected"));
                    Assert.Empty(screen.Items("lvwAutoSeqName"));
                    Assert.True(screen.Get<Label>("lblConnectMsg").Visible);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PROSIM_SIM_WIRELESS", null);
            }
        }

        /// <summary>
        /// The host program stand-ins where StartProcess looks for them under this test host (four
        /// folder levels above it), with the plug-in it checks for; what they were started with is
        /// read from their logs. What this puts there is removed again.
        /// </summary>
        internal sealed class HostPrograms : IDisposable
        {
            /// <summary>
            /// The base folder that Place and Started use for the Ansur and AnsurMLC folders.
            /// </summary>
            private readonly string _strRoot = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath))));
            /// <summary>
            /// The folders and files this instance created, in order, so that Dispose removes only
            /// those.
            /// </summary>
            private readonly List<string> _lstMade = new List<string>();
            /// <summary>
            /// For each log path, how many lines earlier Started calls have already returned.
            /// </summary>
            private readonly Dictionary<string, int> _dicSeen = new Dictionary<string, int>();

            public HostPrograms()
            {
                Place("HostProgram.exe", "Ansur", "Ansur.exe");
                Place("HostProgram.exe", "AnsurMLC", "AnsurMLC.exe");
                Place("AnsurProSimPlugIn.dll", Path.Combine("Ansur", "PlugIns", "ProSim"), "AnsurProSimPlugIn.dll");
                // An early read marks lines already in the logs from earlier runs as seen, so the
                // first real call doesn't return them.
                Started();
            }

            private void Place(string strFrom, string strFolder, string strName)
            {
                strFolder = Path.Combine(_strRoot, strFolder);
                // An existing folder or file is left alone and not recorded, so Dispose never
                // deletes what was already there.
                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                    _lstMade.Add(strFolder);
                }
                if (!File.Exists(Path.Combine(strFolder, strName)))
                {
                    // The source files sit next to the test assembly, which is found through its
                    // CodeBase URI.
                    File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(HostPrograms).Assembly.CodeBase).LocalPath), strFrom), Path.Combine(strFolder, strName));
                    _lstMade.Add(Path.Combine(strFolder, strName));
                }
            }

            /// <summary>The lines logged since the last call, without their times, once the program started last has ended.</summary>
            public string[] Started()
            {
                FieldInfo fiProcess = typeof(MainScreen).GetField("ProcAnsur", BindingFlags.Static | BindingFlags.NonPublic);
                // Waits while MainScreen's static ProcAnsur is set, for up to 50 rounds of 100 ms
                // (about five seconds), pumping messages each round; the logs are read either way.
                for (int i = 0; i < 50 && fiProcess.GetValue(null) != null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                List<string> lstLines = new List<string>();
                foreach (string strLog in new[] { Path.Combine(_strRoot, "Ansur", "Ansur.log"), Path.Combine(_strRoot, "AnsurMLC", "AnsurMLC.log") })
                {
                    string[] strAll = File.Exists(strLog) ? File.ReadAllLines(strLog) : new string[0];
                    int intSeen;
                    _dicSeen.TryGetValue(strLog, out intSeen);
                    // Skips the lines already returned and drops the first 20 characters of each
                    // new line; a shorter line would throw.
                    lstLines.AddRange(strAll.Skip(intSeen).Select(l => l.Substring(20)));
                    // The count is stored even when nothing new arrived; a missing log counts as
                    // zero lines.
                    _dicSeen[strLog] = strAll.Length;
                }
                return lstLines.ToArray();
            }

            public void Dispose()
            {
                // Newest first, so each file goes before the folder made for it; a recursive
                // delete of a made folder also removes the logs written into it.
                foreach (string strMade in Enumerable.Reverse(_lstMade))
                {
                    if (File.Exists(strMade))
                    {
                        File.Delete(strMade);
                    }
                    else if (Directory.Exists(strMade))
                    {
                        Directory.Delete(strMade, true);
                    }
                }
            }
        }
    }
}
