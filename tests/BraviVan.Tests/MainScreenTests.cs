/*
 * Drives BraviVan's main window end to end through Screen. Screen shows the form against a
 * throwaway simulator folder seeded with stored records, invokes private handlers by name, answers
 * each message box and keeps the print preview pages. Each test then checks what the user would
 * see (tab texts, list items, message texts, preview images) and what reached the instrument, read
 * back from the simulator's command log. Files written outside the simulator folder are either
 * registered in Screen.Files or restored afterwards, because the results folder lies in the user's
 * documents and outlives the test.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SingleInstance;
using Xunit;

namespace BraviVan.Tests
{
    public class MainScreenTests
    {
        // Stored records, lines separated by '|': two operators, test IDs T1..T3, and a value
        // holding a comma in a record's last line.
        private static readonly string[] Records =
        {
            "PASS-Monitor A-Annual check|Date and Time-:2024-03-05 10:30:00|Test ID-:T1|Operator-:JSMITH|ECG-Heart rate:60 BPM|NIBP-Pressure:120/80, 93 mmHg",
            "FAIL-Monitor A-Annual check|Date and Time-:2024-03-05 11:02:10|Test ID-:T2|Operator-:JSMITH|SpO2-Saturation:97 %",
            "PASS-Monitor B-Repair check|Date and Time-:2024-03-06 09:15:00|Test ID-:T1|Operator-:AKOWALSKI|ECG-Heart rate:80 BPM",
            "PASS-Monitor B-Repair check|Date and Time-:2024-03-06 14:40:00|Test ID-:T3|Operator-:AKOWALSKI|IBP-Static:100 mmHg",
        };

        [Fact]
        public void ASecondStartReturnsAtOnceAndTheWindowHasFiveTabs()
        {
            // This test process stands for the instance that already runs.
            SingleApplication.Run();
            // Main is private, so it is found by reflection and run on a background thread. The
            // 10-second limit on Join fails the test if Main does not return, and IsBackground
            // keeps a hung thread from holding the test process open.
            MethodInfo miMain = typeof(MainScreen).Assembly.GetType("BraviVan.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Thread thrSecond = new Thread(() => miMain.Invoke(null, null));
            thrSecond.IsBackground = true;
            thrSecond.Start();
            Assert.True(thrSecond.Join(10000));

            using (MainScreen frmMain = new MainScreen())
            {
                // Tab texts are compared after GTranslate2.TranslateCtrls has run over the form's
                // controls, in the order the TabControl holds its pages.
                GTranslate2.TranslateCtrls(frmMain.Controls);
                TabControl tabMain = frmMain.Controls.OfType<TabControl>().Single();
                Assert.Equal(new[] { "Test Results", "Autosequence", "Presets", "R-Curve", "Update Firmware" },
                    tabMain.TabPages.Cast<TabPage>().Select(t => t.Text));
            }
        }

        [Fact]
        public void StartedWithAnArgumentOnlyTheTestResultsTabShows()
        {
            // The test host is started with arguments, as BraviVan is by the host program.
            Assert.True(Environment.GetCommandLineArgs().Length > 1);
            using (Screen screen = new Screen())
            {
                // With an argument the other tabs are removed and the caption changes, so TabTexts
                // holds a single entry.
                Assert.Equal(new[] { "Test Results" }, screen.TabTexts);
                Assert.Equal("ProSim 8 Test Results", screen.Form.Text);
                // The keys of the tabs that are gone leave the window as it is.
                TabControl tabMain = screen.Form.Controls.OfType<TabControl>().Single();
                foreach (Keys key in new[] { Keys.A, Keys.P, Keys.R })
                {
                    // Ctrl+A, Ctrl+P and Ctrl+R go straight to the KeyDown handler with the
                    // TabControl as sender; SelectedIndex staying 0 shows that none of them
                    // switched pages.
                    screen.Call("tabMFTMiniPulgIn_KeyDown", tabMain, new KeyEventArgs(Keys.Control | key));
                }
                Assert.Equal(0, tabMain.SelectedIndex);
            }
        }

        [Fact]
        public void GetResultsWritesTheCsvAndFillsTheOperatorAndTestIdLists()
        {
            using (Screen screen = new Screen(Records))
            {
                // A blank name stops the download before anything is sent: the message is the only
                // effect and the command log stays empty.
                screen.Get<TextBox>("txtSelFileName").Text = string.Empty;
                screen.Click("btnDownloadData_Click");
                Assert.Equal(new[] { "File name cannot be blank." }, screen.Messages);
                Assert.Empty(screen.Commands);

                // A GUID-based name keeps this CSV from clashing in the shared results folder;
                // adding it to screen.Files has Dispose delete it.
                string strName = "BraviVanTest_" + Guid.NewGuid().ToString("N");
                string strCsv = Path.Combine(Screen.ResultsFolder, strName + ".csv");
                screen.Files.Add(strCsv);
                screen.Get<TextBox>("txtSelFileName").Text = strName;
                screen.Click("btnDownloadData_Click");

                // SkipWhile drops whatever the window sent on load, so only the download sequence
                // is compared: the dump, then the identity, calibration and revision queries.
                Assert.Equal(new[] { "SAVEDUMP", "IDENT", "CALINFO", "PCAREV" }, screen.Commands.SkipWhile(c => c != "SAVEDUMP"));
                string[] strLines = File.ReadAllLines(strCsv);
                Assert.StartsWith("ProSim Model :,PROSIM8,,", strLines[0]);
                // The first eight CSV lines are the header. Traced from Records[0], "PASS-Monitor
                // A-Annual check" becomes "Monitor A,,,,PASS" and each "Group-Name:value" line
                // becomes ",Group,Name,value". The value holding a comma is quoted, and the next
                // record's title follows with no blank line.
                Assert.Equal(new[] { "Monitor A,,,,PASS", ",Date and Time,,2024-03-05 10:30:00", ",Test ID,,T1", ",Operator,,JSMITH",
                    ",ECG,Heart rate,60 BPM", ",NIBP,Pressure,\"120/80, 93 mmHg\"", "Monitor A,,,,FAIL" }, strLines.Skip(8).Take(7));
                // Operators appear once each, in the order first met. The ID list holds T1 and T2,
                // the first operator's IDs, and not the second operator's T3.
                Assert.Equal(new[] { "JSMITH", "AKOWALSKI" }, screen.Items("listviewOPID"));
                Assert.Equal(new[] { "T1", "T2" }, screen.Items("listviewTID"));
                // Backslashes in the box are turned into '/' and the path is normalised, so the
                // comparison holds whichever separator the window wrote.
                Assert.Equal(strCsv, Path.GetFullPath(screen.Get<TextBox>("txtSelPrintFileName").Text.Replace('\\', '/')));
            }
        }

        [Fact]
        public void PrintShowsThePreviewOfTheChosenRecordsUnderTheTitle()
        {
            // Print_Click saves the title into PrintHeader.txt in the shared results folder, so
            // the file's earlier content, or its absence, is kept here and put back in the finally
            // block.
            string strHeaderFile = Path.Combine(Screen.ResultsFolder, "PrintHeader.txt");
            string strHeader = File.Exists(strHeaderFile) ? File.ReadAllText(strHeaderFile) : null;
            using (Screen screen = new Screen())
            {
                string strCsv = Path.Combine(screen.SimFolder, "results.csv");
                // Results builds three records: Monitor A, T1, first operator; Monitor B, T1,
                // second operator; Monitor B, T3, second operator. The last two get strRows, the
                // third with its ECG rows turned into IBP rows, so each print sets how long those
                // records are.
                Func<string, string> Results = strRows => "ProSim Model :,PROSIM8,,05-Mar-2024\r\nCalibration Date :,01-Jan-2024\r\n\r\n" +
                    "Monitor A,,,,PASS\r\n,Date and Time,,2024-03-05\r\n,Test ID,,T1\r\n,Operator,,JSMITH\r\n,ECG,Heart rate,60 BPM\r\n" +
                    "Monitor B,,,,PASS\r\n,Date and Time,,2024-03-06\r\n,Test ID,,T1\r\n,Operator,,AKOWALSKI\r\n" + strRows +
                    "Monitor B,,,,FAIL\r\n,Date and Time,,2024-03-07\r\n,Test ID,,T3\r\n,Operator,,AKOWALSKI\r\n" + strRows.Replace("ECG,Heart rate", "IBP,Static");
                File.WriteAllText(strCsv, Results(",ECG,Heart rate,80 BPM\r\n"));
                // What "..." does once the file is chosen.
                screen.Get<TextBox>("txtSelPrintFileName").Text = strCsv;
                screen.Call("operator_test_IDS");
                Assert.Equal(new[] { "JSMITH", "AKOWALSKI" }, screen.Items("listviewOPID"));

                // Checking the second operator narrows the ID list to that operator's T1 and T3,
                // and checking T3 as well enables Print.
                screen.Get<ListView>("listviewOPID").Items[1].Checked = true;
                Assert.Equal(new[] { "AKOWALSKI" }, screen.Get<ListView>("listviewOPID").CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { "T1", "T3" }, screen.Items("listviewTID"));
                screen.Get<ListView>("listviewTID").Items[1].Checked = true;
                Assert.True(screen.Get<Button>("btnPrint").Enabled);

                try
                {
                    screen.Get<TextBox>("TxtPrintTitle").Text = "Acme Biomed Lab";
                    screen.Click("Print_Click");
                    // ReadReportHeader returning the typed title shows that Print_Click stored it.
                    Assert.Equal("Acme Biomed Lab", screen.Call("ReadReportHeader"));

                    // Two records of 100 rows each: each goes on over the next page.
                    File.WriteAllText(strCsv, Results(string.Concat(Enumerable.Range(1, 100).Select(i => ",ECG,Heart rate," + i + " BPM\r\n"))));
                    // This print uses 100 rows per record, and its preview pages are appended to
                    // PreviewPages after the first print's.
                    screen.Click("Print_Click");
                }
                finally
                {
                    if (strHeader != null)
                    {
                        File.WriteAllText(strHeaderFile, strHeader);
                    }
                    else
                    {
                        File.Delete(strHeaderFile);
                    }
                }
                // Records 2 and 3 of the file, each drawn under a line across the page.
                Assert.Equal(new[] { "2", "3" }, screen.Get<ArrayList>("selectedTestIndex").Cast<string>());
                // A pixel row counts as a rule when every pixel from x = 150 to 699 is dark, i.e.
                // a line drawn across the page. selectedTestIndex holds "2" and "3", the second
                // operator's records; record 1 shares ID T1 but belongs to the first operator, so
                // it is left out.
                Func<Bitmap, int[]> Rules = bmp => Enumerable.Range(0, bmp.Height).Where(y => Enumerable.Range(150, 550).All(x => bmp.GetPixel(x, y).GetBrightness() < 0.5f)).ToArray();
                // The first print fits on one page, so PreviewPages[0] is that page and carries
                // both records' rules; every later entry belongs to the second print.
                Bitmap bmpPage = screen.PreviewPages[0];
                Assert.Equal(2, Rules(bmpPage).Length);
                // A dark pixel in the top 60 rows of the centre column stands for the title.
                Assert.True(Enumerable.Range(0, 60).Any(y => bmpPage.GetPixel(bmpPage.Width / 2, y).GetBrightness() < 0.5f), "title");

                // The second record starts below the rest of the first, and the pages after hold
                // the rest of the second.
                int[][] aRules = screen.PreviewPages.Skip(1).Select(Rules).ToArray();
                // Page 1 of the second print holds only the first record's rule. Page 2 holds the
                // second record's rule between rows 300 and 900, below the first record's
                // overflow. At least one more page follows, and none of those pages has a rule.
                Assert.Single(aRules[0]);
                Assert.InRange(Assert.Single(aRules[1]), 300, 900);
                Assert.True(aRules.Length > 2 && aRules.Skip(2).All(r => r.Length == 0));
            }
        }

        [Fact]
        public void DeleteAsksThenSendsSaveDel()
        {
            using (Screen screen = new Screen(Records))
            {
                // With stored records the handler asks first, then dumps and deletes; the
                // simulator's empty results folder shows the delete took effect.
                screen.Click("btnDeleteDump_Click");
                Assert.Equal(new[] { "Are you sure you want to delete all test results in ProSim 8?", "Test results are successfully deleted from ProSim 8" }, screen.Messages);
                Assert.Equal(new[] { "SAVEDUMP", "SAVEDEL" }, screen.Commands.SkipWhile(c => c != "SAVEDUMP"));
                Assert.Empty(Directory.GetFiles(Path.Combine(screen.SimFolder, "results")));
            }
        }

        [Fact]
        public void DeleteWithNoStoredResultsSaysSoAndSendsNoSaveDel()
        {
            using (Screen screen = new Screen())
            {
                // With no stored records the handler stops at a message, whatever SAVEDUMP traffic
                // there is, and sends no SAVEDEL.
                screen.Click("btnDeleteDump_Click");
                Assert.Equal("Test results are not available to delete", screen.Messages.Last());
                Assert.DoesNotContain("SAVEDEL", screen.Commands);
            }
        }
    }
}
