/*
 * Checks the Presets tab against the simulator's ten preset locations. PresetScreen gives each
 * listed location a file in the simulator's presets folder, named with two digits and holding a
 * header line and Row with heart rate 60 + location. It then loads the list with DownloadPreset,
 * and a location without a file shows as a factory preset marked '*'. Tests compare the tab's
 * list, buttons and messages, and the logged commands, which after the IDENT and PRESETLIST of
 * loading are the preset commands each handler sent. Files saved outside the simulator folder
 * carry the Unique suffix and go into screen.Files for deletion.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraviVan.Tests
{
    /// <summary>The Presets tab, against the simulated instrument's ten preset locations.</summary>
    public class PresetTests
    {
        /// <summary>
        /// Eight hex digits of a new GUID, shared by every test in the class, keep saved .ppr names
        /// from clashing with files already in the preset library.
        /// </summary>
        private static readonly string Unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        // A preset row as the instrument keeps it: ECG normal sinus rhythm at the given heart rate.
        private const string Row = "-1,-1,0,0,0,0,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,0,-1,-1,-1,-1,-1,-1,-1,-1,-1,{0},-9999,-9999," +
            "100,-9999,-9999,-1,-1,-1,-1,-1,-1,-9999,-9999,-9999,-9999,-9999,-9999,-1,-9999,-9999,-9999,-9999,-1,-1,-1,-1,-9999,-9999," +
            "-1,-1,-1,-1,-9999,-9999,-9999,65535,";

        /// <summary>
        /// Location n gets heart rate 60 + n, so location 3 reads 63 in the saved files below. The
        /// presets folder is created even with no locations, so an empty call leaves all ten as
        /// factory presets.
        /// </summary>
        private static Screen PresetScreen(params int[] customLocations)
        {
            Screen screen = new Screen();
            Directory.CreateDirectory(Path.Combine(screen.SimFolder, "presets"));
            foreach (int intLocation in customLocations)
            {
                StorePreset(screen, intLocation, 60 + intLocation);
            }
            // DownloadPreset fills lvwPreset and the location combo, logging one PRESETLIST after
            // the load's IDENT.
            screen.Call("DownloadPreset");
            return screen;
        }

        private static void StorePreset(Screen screen, int location, int heartRate)
        {
            // Row's {0} is field 29, counting from 0, of a 67-field line whose trailing comma
            // leaves the last field empty; the send test reads the heart rate back from that
            // field.
            File.WriteAllText(PresetFile(screen, location), "MFT_PRESET,03\r\n" + string.Format(Row, heartRate) + "\r\n");
        }

        private static string PresetFile(Screen screen, int location)
        {
            // Location 5 maps to 05.txt, the same two digits the combo values and the preset
            // commands use.
            return Path.Combine(screen.SimFolder, "presets", location.ToString("00") + ".txt");
        }

        private static string[] Checked(Screen screen)
        {
            return screen.Get<ListView>("lvwPreset").CheckedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static bool[] Buttons(Screen screen)
        {
            // The three flags follow btnDownloadPreset, btnModifyPreset and DeletePreset, in that
            // order.
            return new[] { "btnDownloadPreset", "btnModifyPreset", "DeletePreset" }.Select(b => screen.Get<Button>(b).Enabled).ToArray();
        }

        [Fact]
        public void TheListMarksFactoryPresetsAndOnlyModifiedOnesCanBeChecked()
        {
            using (Screen screen = PresetScreen(3))
            {
                // Only location 3 has a file, so only it lacks '*'. The combo lists ten locations
                // with zero-padded values, "05" for the fifth, and starts on the first.
                Assert.Equal(new[] { "Preset 1*", "Preset 2*", "Preset 3", "Preset 4*", "Preset 5*" }, screen.Items("lvwPreset").Take(5));
                ComboBox cboLocation = screen.Get<ComboBox>("cboPresetLoc");
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "Preset " + i), cboLocation.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("05", ((ComboItem)cboLocation.Items[4]).Value);
                Assert.Equal("Preset 1", cboLocation.Text);

                // Refresh reads the list again: location 5 now holds a preset of its own.
                StorePreset(screen, 5, 90);
                // The refresh link reloads the list, so the new file at location 5 drops its '*',
                // and a second PRESETLIST follows the first.
                screen.Call("lnkRefreshPresets_LinkClicked", screen.Form, null);
                Assert.Equal("Preset 5", screen.Items("lvwPreset")[4]);
                Assert.Equal(new[] { "IDENT", "PRESETLIST", "PRESETLIST" }, screen.Commands);

                ListView lvwPreset = screen.Get<ListView>("lvwPreset");
                // With nothing checked only Modify is on. A factory preset cannot stay checked,
                // while checking location 3 turns all three buttons on.
                Assert.Equal(new[] { false, true, false }, Buttons(screen));
                lvwPreset.Items[0].Checked = true;
                Assert.Empty(Checked(screen));
                lvwPreset.Items[2].Checked = true;
                Assert.Equal(new[] { true, true, true }, Buttons(screen));

                CheckBox chkAll = screen.Get<CheckBox>("chkSelectAllPresets");
                // Select all checks only the modified presets, 3 and 5; with two checked Modify
                // goes off, since it takes exactly one.
                chkAll.Checked = true;
                Assert.Equal(new[] { "Preset 3", "Preset 5" }, Checked(screen));
                Assert.Equal(new[] { true, false, true }, Buttons(screen));

                // Unchecking one clears Select all and, with one left, turns Modify back on. With
                // none left all three are off, unlike the start, where Modify was on.
                lvwPreset.Items[4].Checked = false;
                Assert.False(chkAll.Checked);
                Assert.Equal(new[] { "Preset 3" }, Checked(screen));
                Assert.Equal(new[] { true, true, true }, Buttons(screen));
                lvwPreset.Items[2].Checked = false;
                Assert.Equal(new[] { false, false, false }, Buttons(screen));
            }
        }

        [Fact]
        public void SendToUploadsThePickedFileToTheChosenLocation()
        {
            using (Screen screen = PresetScreen())
            {
                Button btnSend = screen.Get<Button>("btnUploadPreset");
                // Send stays off until a path is in the box, and setting the text alone turns it
                // on.
                Assert.False(btnSend.Enabled);
                string strFile = Path.Combine(screen.SimFolder, "Adult 90.ppr");
                File.WriteAllText(strFile, "<METRONFile><Template Name=\"Adult 90.ppr\"><TemplateData><TestElement ID=\"1\"><PlugIn Name=\"ProSim\" TestID=\"210\" />" +
                    "<PlugInData PlugIn=\"ProSim\"><ECGOptions Patient=\"0\" HeartRate=\"90\" Indefinite=\"1\" /></PlugInData></TestElement></TemplateData></Template></METRONFile>");
                // What "..." does with the file picked.
                screen.Get<TextBox>("txtUploadPresetFile").Text = strFile;
                Assert.True(btnSend.Enabled);
                // Index 4 is location 05, as the confirmation text and the PRESETLOAD command
                // show.
                screen.Get<ComboBox>("cboPresetLoc").SelectedIndex = 4;

                screen.Click("btnUploadPreset_Click");
                Assert.Equal(new[] { "Are you sure you want to replace 'Preset 5' preset location in the device? Click 'No' button if you want to change the preset location.",
                    "Preset sent successfully to ProSim 8" }, screen.Messages);
                Assert.Equal("PRESETLOAD=05", screen.Commands[2]);
                // The simulator stored the .ppr as a preset row: the header line, 67 fields, and
                // the ECGOptions HeartRate of 90 in field 29.
                string[] strStored = File.ReadAllLines(PresetFile(screen, 5));
                Assert.Equal("MFT_PRESET,03", strStored[0]);
                Assert.Equal(67, strStored[1].Split(',').Length);
                Assert.Equal("90", strStored[1].Split(',')[29]);
                Assert.Equal("Preset 5", screen.Items("lvwPreset")[4]);
            }
        }

        [Fact]
        public void GetFromSavesEachCheckedPresetAsAPprFileThatSendToTakesBack()
        {
            using (Screen screen = PresetScreen(3, 5))
            {
                screen.Get<ListView>("lvwPreset").Items[2].Checked = true;
                screen.Get<ListView>("lvwPreset").Items[4].Checked = true;
                // Location 5 got its factory preset back meanwhile, so the instrument refuses it.
                File.Delete(PresetFile(screen, 5));
                // The saved file is expected in Library's Presets folder and is registered for
                // deletion. WhenAskFileNames gets two names, but only the first becomes a file,
                // since location 5 yields nothing to save.
                string strFile = Path.Combine(AutosequenceRCurveTests.Library(screen, "Presets"), "Got" + Unique + ".ppr");
                screen.Files.Add(strFile);
                using (AutosequenceRCurveTests.WhenAskFileNames("Got" + Unique, "Other" + Unique))
                {
                    screen.Click("btnDownloadPreset_Click");
                }
                // Both locations are requested in list order. Location 3's file carries heart rate
                // 63, and the single message joins the saved line and the failure line with a
                // newline.
                Assert.Equal(new[] { "GETPRESET=03", "GETPRESET=05" }, screen.Commands.Skip(2));
                Assert.Contains("<ECGOptions Patient=\"0\" Axis=\"0\" HeartRate=\"63\"", File.ReadAllText(strFile));
                Assert.False(File.Exists(strFile.Replace("Got", "Other")));
                Assert.StartsWith("Presets 'Got" + Unique + "' saved at location ", screen.Messages.Single());
                Assert.EndsWith("\nFailed to get preset from ProSim 8 Preset 5", screen.Messages.Single());

                // The file is ready to send: to location 7, it holds what location 3 holds.
                Assert.Equal(strFile, screen.Get<TextBox>("txtUploadPresetFile").Text.Replace('\\', '/'));
                // Index 6 is location 07; its stored row equals location 3's, closing the round
                // trip from instrument to file and back.
                screen.Get<ComboBox>("cboPresetLoc").SelectedIndex = 6;
                screen.Click("btnUploadPreset_Click");
                Assert.Equal(File.ReadAllLines(PresetFile(screen, 3)), File.ReadAllLines(PresetFile(screen, 7)));
            }
        }

        [Fact]
        public void ModifySavesThePresetThenOpensItInTheHostProgram()
        {
            // host.Started() is expected to hold one start line, for the saved .ppr.
            using (AutosequenceRCurveTests.HostPrograms host = new AutosequenceRCurveTests.HostPrograms())
            using (Screen screen = PresetScreen(3))
            {
                screen.Get<ListView>("lvwPreset").Items[2].Checked = true;
                string strFile = Path.Combine(AutosequenceRCurveTests.Library(screen, "Presets"), "Mod" + Unique + ".ppr");
                screen.Files.Add(strFile);
                using (AutosequenceRCurveTests.WhenAskFileNames("Mod" + Unique))
                {
                    screen.Click("btnModifyPreset_Click");
                }
                // Modify first saves location 3 (HeartRate 63) under the given name, sending only
                // GETPRESET=03. It then starts the host program with /b and the file path, and
                // puts the file in the Send box.
                Assert.Contains("HeartRate=\"63\"", File.ReadAllText(strFile));
                // Mono hands the host the path split at its spaces and without its backslashes.
                Assert.Matches(@"^Ansur\.exe \[/b\] \[.*\] \[.*Mod" + Unique + @"\.ppr\]$", host.Started().Single());
                Assert.Equal(strFile, screen.Get<TextBox>("txtUploadPresetFile").Text.Replace('\\', '/'));
                Assert.Equal(new[] { "GETPRESET=03" }, screen.Commands.Skip(2));
            }
        }

        [Fact]
        public void RestoreOriginalAsksThenPutsTheFactoryPresetsBack()
        {
            using (Screen screen = PresetScreen(3, 5, 7))
            {
                ListView lvwPreset = screen.Get<ListView>("lvwPreset");
                lvwPreset.Items[2].Checked = true;
                lvwPreset.Items[6].Checked = true;
                // Restore deletes each checked location in order and then reloads the list.
                // Locations 3 and 7 lose their files and get their '*' back, leaving only 05.txt,
                // while 4 and 6 stay factory.
                screen.Click("DeletePreset_Click");
                Assert.Equal(new[] { "Are you sure, you want to restore the selected presets in ProSim 8?", "Presets are reset successfully in ProSim 8" }, screen.Messages);
                Assert.Equal(new[] { "PRESETDEL=03", "PRESETDEL=07", "PRESETLIST" }, screen.Commands.Skip(2));
                Assert.Equal(new[] { "05.txt" }, Directory.GetFiles(Path.Combine(screen.SimFolder, "presets")).Select(Path.GetFileName));
                Assert.Equal(new[] { "Preset 3*", "Preset 4*", "Preset 5", "Preset 6*", "Preset 7*" }, screen.Items("lvwPreset").Skip(2).Take(5));
            }
        }

        [Fact]
        public void WithNothingOrTooMuchSelectedTheButtonsSaySo()
        {
            using (Screen screen = PresetScreen(3, 5))
            {
                // Handlers are invoked directly, so a disabled button does not stop them; with
                // nothing checked each one shows its own message.
                screen.Click("btnDownloadPreset_Click");
                screen.Click("btnModifyPreset_Click");
                screen.Click("DeletePreset_Click");
                screen.Get<CheckBox>("chkSelectAllPresets").Checked = true;
                // Select all checks 3 and 5, and Modify refuses more than one. A log holding only
                // the loading commands shows that none of these handlers reached the instrument.
                screen.Click("btnModifyPreset_Click");
                Assert.Equal(new[] { "No preset is selected. Please select preset and try again.", "No preset is selected. Please select preset and try again.",
                    "No preset is selected to restore", "Please select only one preset for modification" }, screen.Messages);
                Assert.Equal(new[] { "IDENT", "PRESETLIST" }, screen.Commands);
            }
        }
    }
}
