/*
 * Prepares the main form and carries out two device tasks: sending a stored R-Curve file and
 * fetching checked autosequences into the library folder. On load it creates the wired and Wi-Fi
 * link objects if needed, translates the form, sets tooltips, makes sure the document and library
 * folders exist, and drops the editing tabs when the program is started with arguments. Both
 * device tasks share the link objects and the flags _fProSimConnected, _ISProSim8 and _isWireless.
 * The upload connects itself, while the download relies on a connection made beforehand. Each
 * exchange sends a command, gathers the reply until a marker character appears or three reads come
 * back empty, then sends the data or parses the reply. Closing the form disconnects and disposes
 * the wired link and nulls it, so the next load builds a new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AnsurProSimVti;
using System.Threading;
using Ansur_Wifi_Utility;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace BraviVan
{
    internal partial class MainScreen : Form
    {
        /// <summary>
        /// Startups of the form load
        /// </summary>
        /// <param name="sender">Owner object</param>
        /// <param name="e">No events passed</param>
        private void MainScreen_Load(object sender, EventArgs e)
        {
            // Every step sits in one try whose catch swallows all exceptions, so a failure at any
            // step silently skips all later steps, such as folder creation, the default file name
            // and the title.
            try
            {
                // Ininitialize device communication object, in case if it is destroyed by close button click event.
                if (_ftdiDevice == null)
                {
                    // A new link object starts out unconnected, so both connection flags are reset
                    // with it. MainScreen_FormClosing disposes and nulls this field, which is what
                    // makes this branch run again on a later load.
                    _ftdiDevice = new FTDIDevice();
                    _fProSimConnected = false;
                    _ISProSim8 = false;
                }

                //Initailize the wireless Connector object
                if (_wirelessUtility == null)
                {
                    // The Wi-Fi object is built only once, but the three settings below are
                    // applied on every load, whether or not it was just created.
                    _wirelessUtility = new ConfigurationUtilityModel(true);
                }
                _wirelessUtility.SetLogPath = "ProSim8MiniDataLog_WIFI_Connector.txt";
                _wirelessUtility.MonitorData = true;
                _wirelessUtility.DontThrowExceptions = true;

                // The form title is translated first, then every child control through the
                // Controls collection.
                Text = GTranslate2.Translate(Text);
                GTranslate2.TranslateCtrls(this.Controls);

                //Disable the print buttons
                btnPrint.Enabled = false;
                // The send and delete-all buttons start disabled, and the select-all checkbox and
                // four status pictures start hidden. btnUploadRCurve_Click re-enables its own
                // button in its finally block.
                btnUploadAutoSeq.Enabled = false;
                btnUploadPreset.Enabled = false;
                btnUploadRCurve.Enabled = false;
                btnDeleteAll.Enabled = false;
                ChkSelAll_TID.Visible = false;
                picbAUSB.Visible = false;
                picbAZIG.Visible = false;
                picbpUSB.Visible = false;
                picbpZIG.Visible = false;
                // Each tab gets the same translated text twice: once through toolTip1 and once in
                // its own ToolTipText property.
                toolTip1.SetToolTip(this.tabDataDownload, GTranslate2.Translate("22329::Get, print or delete test results from ProSim 8.")); // Set datadownload tooltip
                tabDataDownload.ToolTipText = GTranslate2.Translate("22329::Get, print or delete test results from ProSim 8.");
                toolTip1.SetToolTip(btnDeleteData, GTranslate2.Translate("22302::Delete test results from ProSim 8."));// Set Delete tooltip
                toolTip1.SetToolTip(btnBrowsePrintFile, GTranslate2.Translate("22331::Browse for test results file to be printed."));// Set select file tooltip
                toolTip1.SetToolTip(btnPrint, GTranslate2.Translate("22301::Print the test results from selected file."));// Set print tooltip
                toolTip1.SetToolTip(btnDownloadData, GTranslate2.Translate("22300::Get the test results from ProSim 8."));// Set Get tooltip

                // The autosequence tab tooltips follow the same pattern as the data tab: the tab
                // text through both routes, then one toolTip1 entry per control.
                toolTip1.SetToolTip(tabAutoSeq, GTranslate2.Translate("22332::Create new, modify, execute, get, delete or send autosequence to ProSim 8.")); // set Autosequence tooltip
                tabAutoSeq.ToolTipText = GTranslate2.Translate("22332::Create new, modify, execute, get, delete or send autosequence to ProSim 8.");
                toolTip1.SetToolTip(btnModifyAutoSeq, GTranslate2.Translate("22306::Modify selected autosequence for ProSim 8."));
                toolTip1.SetToolTip(llbRefresh, GTranslate2.Translate("22304::Click 'Refresh' to connect and reload Autosequence."));
                toolTip1.SetToolTip(chkSelectAllAutoSeq, GTranslate2.Translate("22303::Selects all autosequences.")); // Select all checkbox
                toolTip1.SetToolTip(btnDeleteAll, GTranslate2.Translate("22309::Delete all autosequences from ProSim 8 (except factory default)."));// Delete all button
                toolTip1.SetToolTip(btnCreateNewAutoSeq, GTranslate2.Translate("22305::Creates new autosequence for ProSim 8."));
                toolTip1.SetToolTip(btnDeleteSelAutoSeq, GTranslate2.Translate("22308::Delete selected autosequences from ProSim 8 (except factory default).")); // Delete selected autosequences
                toolTip1.SetToolTip(btnDownloadAutoSeq, GTranslate2.Translate("22307::Get the selected autosequences from ProSim 8.")); // Get selected autosequences
                toolTip1.SetToolTip(btnBrowseAutoSeqFile, GTranslate2.Translate("22334::Browse for existing autosequence file."));
                toolTip1.SetToolTip(btnUploadAutoSeq, GTranslate2.Translate("22310::Send the selected autosequence to ProSim 8."));// Sends selected autosequence

                // Preset tab tooltips. The restore text is attached to the control named
                // DeletePreset.
                toolTip1.SetToolTip(tabPreset, GTranslate2.Translate("22333::Create new, modify, get, restore or send preset to ProSim 8.")); // Set Preset tooltip
                tabPreset.ToolTipText = GTranslate2.Translate("22333::Create new, modify, get, restore or send preset to ProSim 8."); // Set Preset tooltip
                toolTip1.SetToolTip(this.btnModifyPreset, GTranslate2.Translate("22336::Modify the selected Preset for ProSim 8."));
                toolTip1.SetToolTip(lnkRefreshPresets, GTranslate2.Translate("22312::Click 'Refresh' to connect and reload Preset.")); // Set Refresh tooltip
                toolTip1.SetToolTip(chkSelectAllPresets, GTranslate2.Translate("22311::Selects all modified presets.")); // Select all checkbox
                toolTip1.SetToolTip(DeletePreset, GTranslate2.Translate("22315::Restore the selected presets from ProSim 8.")); // Restore button
                toolTip1.SetToolTip(btnCreateNewPreset, GTranslate2.Translate("22313::Creates new preset for ProSim 8."));
                toolTip1.SetToolTip(btnDownloadPreset, GTranslate2.Translate("22314::Get the selected presets from ProSim 8.")); // Get button
                toolTip1.SetToolTip(cboPresetLoc, GTranslate2.Translate("22337::Select the preset location.")); // Preset location combobox
                toolTip1.SetToolTip(btnBrowsePresetFile, GTranslate2.Translate("22338::Browse for existing preset file."));
                toolTip1.SetToolTip(this.btnUploadPreset, GTranslate2.Translate("22316::Send the selected preset to ProSim 8.")); // Send button

                // R-Curve tab tooltips, including the delete button that CreateNewRCurve_Click
                // disables while its dialog is open.
                toolTip1.SetToolTip(tabRCurve, GTranslate2.Translate("22339::Create new or send R-Curve to ProSim 8.")); // Set R-Curve tooltip
                tabRCurve.ToolTipText = GTranslate2.Translate("22339::Create new or send R-Curve to ProSim 8.");
                toolTip1.SetToolTip(this.btnCreateNewRCurve, GTranslate2.Translate("22155::Creates new R-Curve for ProSim 8."));
                toolTip1.SetToolTip(btnBrowseRCurveFile, GTranslate2.Translate("22256::Browse for existing R-Curve file."));
                toolTip1.SetToolTip(this.btnUploadRCurve, GTranslate2.Translate("22317::Send the selected R-Curve to ProSim 8.")); // Send button
                toolTip1.SetToolTip(this.btnDelRCurve, GTranslate2.Translate("22439::Delete custom R-Curve from ProSim 8.")); // Delete button

                toolTip1.SetToolTip(this.tabUploadFW, GTranslate2.Translate("22341::Upload firmware to ProSim 8.")); //Set "Upload Firmware" tooltip
                tabUploadFW.ToolTipText = GTranslate2.Translate("22341::Upload firmware to ProSim 8.");

                // Creates AnsurPROSim Directory & text file if it does not exist in documents & create text if it doesn't exist
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur"))
                {
                    // create directories if they do not exist
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur");
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim");                    
                }
                else if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim"))
                {
                    // create directory in existing Ansur directory
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim");                    
                }

                // create the print header text file if needed and load it for print-preview
                if (!File.Exists((Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\PrintHeader.txt")))
                {

                    // Filepath is a form field, and both branches leave it pointing at the header
                    // file.
                    Filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\PrintHeader.txt";
                    File.WriteAllText(Filepath, "Contoso Instruments");
                    PrintHeader = File.ReadAllText(Filepath);
                    TxtPrintTitle.Text = PrintHeader;
                }
                else
                {
                    Filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\PrintHeader.txt";
                    PrintHeader = File.ReadAllText(Filepath);
                    TxtPrintTitle.Text = PrintHeader;
                }
                
                // Creates ProSim Test Library Directory if it does not exist
                if (!Directory.Exists(GetProSimMiniLibraryPath()))
                {
                    Directory.CreateDirectory(GetProSimMiniLibraryPath());
                    Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\Autosequence");
                    Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\Presets");
                    Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\RCurve");
                }
                else
                {
                    // When the library folder already exists, each subfolder is checked and
                    // created on its own, so a single missing one is restored.
                    if (!Directory.Exists(GetProSimMiniLibraryPath() + @"\Autosequence"))
                    {
                        Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\Autosequence");
                    }
                    if (!Directory.Exists(GetProSimMiniLibraryPath() + @"\Presets"))
                    {
                        Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\Presets");
                    }
                    if (!Directory.Exists(GetProSimMiniLibraryPath() + @"\RCurve"))
                    {
                        Directory.CreateDirectory(GetProSimMiniLibraryPath() + @"\RCurve");
                    }
                }
                // Data download is recorded as the selected tab page at start-up.
                SelectedTabPage = this.tabDataDownload;

                // Builds a default results name as day_month_year_hour_minute_second. Every part
                // is zero-padded to two digits, the year to four, and the hour runs from 0 to 23,
                // so five past nine in the morning gives "09_05" in the time part.
                txtSelFileName.Text = "ProSim_Results_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Year.ToString("0000") + "_" + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + "_" + DateTime.Now.Second.ToString("00");

                // Index 0 of GetCommandLineArgs is the program itself, so a length above 1 means
                // at least one argument was passed. In that case the four editing tabs are removed
                // and the results title is used.
                if (Environment.GetCommandLineArgs().Length > 1)
                {
                    tabMFTMiniPulgIn.Controls.Remove(this.tabAutoSeq);
                    tabMFTMiniPulgIn.Controls.Remove(this.tabPreset);
                    tabMFTMiniPulgIn.Controls.Remove(this.tabRCurve);
                    tabMFTMiniPulgIn.Controls.Remove(this.tabUploadFW);
                    this.Text = GTranslate2.Translate("22166::ProSim 8 Test Results");
                }
                else
                {
                    this.Text = GTranslate2.Translate("22167::ProSim 8 Mini Plug-In");
                }
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the connection when exit
        /// </summary>
        /// <param name="sender">Button owner</param>
        /// <param name="e">FormClosingEventArgs e passed from button click</param>
        private void MainScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // One try covers the whole cleanup, so an exception while disconnecting skips the
            // release of myReader and ProcAnsur.
            try
            {
                // Disconnect from device if connected
                if (_ftdiDevice != null)
                {
                    // Disconnect is sent only when the flag says a link is open, but the object is
                    // disposed and nulled in every case, so MainScreen_Load creates a fresh one.
                    if (_fProSimConnected)
                    {
                        _ftdiDevice.DisConnect();
                        _fProSimConnected = false;
                    }
                    _ftdiDevice.Dispose();
                    _ftdiDevice = null;
                }
                // myReader and ProcAnsur are each closed, disposed and nulled only if they are
                // set.
                if (myReader != null)
                {
                    myReader.Close();
                    myReader.Dispose();
                    myReader = null;
                }
                if (ProcAnsur != null)
                {
                    ProcAnsur.Close();
                    ProcAnsur.Dispose();
                    ProcAnsur = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Common method to get the ProSim Test Library path
        /// </summary>
        /// <returns>Returns ProSim Test Library path</returns>
        private string GetProSimMiniLibraryPath()
        {
            try
            {
                // The first GetDirectoryName removes the executable's file name and the next three
                // climb three folders. For example, C:\A\B\C\D\app.exe becomes C:\A\B\C\D, then
                // C:\A\B\C, then C:\A\B, then C:\A, and the library folder name is appended to
                // C:\A.
                return Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath)))) + @"\ProSim Test Library";
            }
            catch (Exception)
            {
                // A too-short or invalid executable path makes the calls throw, and callers then
                // get an empty string and still append their subfolder names to it.
                return string.Empty;
            }
        }

        /// <summary>
        /// Creates new R-Curve and saves it to ProSim Library
        /// </summary>
        private void CreateNewRCurve_Click(object sender, EventArgs e)
        {
            try
            {
                // Both R-Curve buttons are disabled while the modal dialog is open, and the
                // finally block turns them back on even if the dialog throws.
                btnDelRCurve.Enabled = false;
                btnCreateNewRCurve.Enabled = false;
                // Passing the link fields by ref lets the CreateRCurve constructor assign the
                // form's own device object, flags and Wi-Fi object directly.
                var newRCurve = new CreateRCurve(ref _ftdiDevice, ref _fProSimConnected, ref _ISProSim8, ref _wirelessUtility, ref _isWireless);
                newRCurve.ShowDialog();
            }
            catch (Exception)
            {
            }
            finally
            {
                btnCreateNewRCurve.Enabled = true; btnDelRCurve.Enabled = true;
            }
        }

        /// <summary>
        /// Opens a file dialog for choosing path for RCurve
        /// </summary>
        private void btnBrowseRCurveFile_Click(object sender, EventArgs e)
        {
            try
            {
                btnBrowseRCurveFile.Enabled = false;
                // BrowseFile receives a "*.prv" filter. An empty result means no file was chosen,
                // and the text box keeps its old value.
                string filePath = BrowseFile("*.prv");
                if (filePath.Length > 0)
                {
                    txtRCurveFile.Text = filePath;
                    // Puts the caret at the end of the text, so the file-name end of a long path
                    // stays in view.
                    txtRCurveFile.Select(txtRCurveFile.Text.Length, 0);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                btnBrowseRCurveFile.Enabled = true;
            }
        }

        /// <summary>
        /// Sends selected R-Curve file to ProSim
        /// </summary>
        private void btnUploadRCurve_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole tab control is locked during the exchange. The finally block unlocks
                // it and clears the help window on every exit, including the early returns.
                tabMFTMiniPulgIn.Enabled = false;
                btnUploadRCurve.Enabled = false;
                string strFilePath = string.Empty;
                // With no file entered, the browse dialog opens first. If the user cancels, the
                // text stays empty and the handler goes straight to its finally block.
                if (txtRCurveFile.Text.Length == 0) btnBrowseRCurveFile_Click(this, null);
                if (txtRCurveFile.Text.Length > 0)
                {
                    FileInfo fileInfo = new FileInfo(txtRCurveFile.Text);
                    if (fileInfo.Exists)
                    {
                        strFilePath = txtRCurveFile.Text;
                        RCurve readRCurve = new RCurve();
                        // The reader is opened outside the inner try, and the inner finally closes
                        // it whether or not deserialization succeeds.
                        StreamReader streamReader = new StreamReader(strFilePath);
                        bool bRCurveRead = true;
                        try
                        {
                            // A file that is not a valid RCurve XML document clears the flag
                            // instead of throwing, so it reaches the validation below.
                            XmlSerializer mySerializer = new XmlSerializer(typeof(RCurve));
                            readRCurve = (RCurve)mySerializer.Deserialize(streamReader);
                            bRCurveRead = true;
                        }
                        catch
                        {
                            bRCurveRead = false;
                        }
                        finally
                        {
                            streamReader.Close();
                        }
                        // The file is accepted only if it was read, holds exactly 101 ratios (the
                        // send loop uses indices 0 to 100) and has a non-empty name. Anything else
                        // shows the read error.
                        if ((!bRCurveRead) || (readRCurve.Ratio.Count != 101) || (readRCurve.RCurveName.Length == 0))
                        {
                            MessageBox.Show(GTranslate2.Translate("22027::Failed to read R-Curve file"), GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            // Returning here still runs the outer finally, which restores the
                            // controls.
                            return;
                        }
                        // The result of connecting is read from the flags afterwards: both the
                        // connected flag and the instrument-type flag must be true to go on.
                        ConnectWithDevice(true);
                        if (_fProSimConnected && _ISProSim8)
                        {
                            DisplayHelpWindow(GTranslate2.Translate("22159::Sending R-Curve to ProSim 8, please wait..."), true);
                            string strRespData = "RCURVELOAD";
                            string rCurveString = string.Empty, RCurveResp = string.Empty;
                            bool fSentData = false;
                            // Over Wi-Fi nothing is sent yet, because the command goes out inside
                            // the read loop. Over the wired link, RCURVELOAD plus CRLF is tried up
                            // to three times until SendData reports success.
                            if (_isWireless == true)
                            {
                                fSentData = true;
                            }
                            else
                            {
                                for (int sendTimes = 0; sendTimes < 3; sendTimes++)
                                {
                                    fSentData = _ftdiDevice.SendData("RCURVELOAD" + "\r" + "\n");
                                    if (fSentData) break;
                                }
                            }

                            if (fSentData)
                            {
                                // Waits for a '%' in the reply. Replies are appended, so a '%'
                                // split across reads is still found. On the wired link, the
                                // counter resets whenever bytes arrive, so the loop stops only
                                // after three empty reads in a row, each followed by a 100 ms
                                // sleep.
                                int i = 0;
                                do
                                {
                                    uint bytesTxed = 0;
                                    // Over Wi-Fi each pass resends the command and counts
                                    // towards the limit of three passes.
                                    if (_isWireless == true)
                                    {
                                        RCurveResp += _wirelessUtility.SendCommand("RCURVELOAD", _delayTime);
                                        i = i + 1;
                                    }
                                    else
                                    {
                                        RCurveResp += _ftdiDevice.ReadDataInString(out bytesTxed);
                                    }
                                    if (RCurveResp.Contains(@"%")) break;
                                    if (_isWireless == false)
                                    {
                                        if (bytesTxed > 0)
                                            i = 0;
                                        else
                                        {
                                            i = i + 1;
                                            Thread.Sleep(100);
                                        }

                                    }
                                    if (i >= 3)
                                        break;
                                    // DoEvents keeps the window painting during the wait, while
                                    // the locked tab control blocks most clicks.
                                    Application.DoEvents();

                                } while (true);
                            }

                            // The payload is a header line, the name line and one comma-separated
                            // line of 101 ratios. A 25-character name is cut to its first 20
                            // characters, and ratios 1, 2 and 3 would start the last line as
                            // "1,2,3".
                            if (RCurveResp.Contains(@"%"))
                            {
                                strRespData = "MFT_RCURVE," + "01" + "\r" + "\n";
                                if (readRCurve.RCurveName.Length > 20)
                                {
                                    strRespData += readRCurve.RCurveName.Substring(0, 20) + "\r" + "\n";
                                }
                                else
                                {
                                    strRespData += readRCurve.RCurveName + "\r" + "\n";
                                }

                                // The loop covers 0 to 100 inclusive, which is 101 values,
                                // matching the count check. Each value is added through its string
                                // form followed by a comma.
                                for (Int32 curveIndex = 0; curveIndex <= 100; curveIndex++)
                                {
                                    rCurveString = rCurveString + readRCurve.Ratio[curveIndex] + ",";
                                }
                                rCurveString = rCurveString.Remove(rCurveString.Length - 1, 1); // remove the last comma                    
                                strRespData += rCurveString;
                                bool fSendResp = false;
                                // Over the wired link the payload is sent once here with two CRLF
                                // pairs after it. Over Wi-Fi it is sent inside the loop below.
                                if (_isWireless == true)
                                {
                                    fSendResp = true;
                                }
                                else
                                {
                                    fSendResp = _ftdiDevice.SendData(strRespData + "\r" + "\n" + "\r" + "\n");
                                }
                                if (fSendResp)
                                {
                                    RCurveResp = string.Empty;
                                    uint bytesTxed = 0;
                                    int i = 0;
                                    // Waits for a '*' confirmation. Unlike the first loop, each
                                    // pass replaces RCurveResp, so the '*' must arrive within a
                                    // single read. Over Wi-Fi each pass resends the whole payload
                                    // and waits 1 s, for at most three passes. On the wired link,
                                    // three empty reads in a row with 1 s sleeps end the wait.
                                    do
                                    {
                                        bytesTxed = 0;
                                        if (_isWireless == true)
                                        {
                                            RCurveResp = _wirelessUtility.SendReceiveCommandProSim(strRespData + "\r" + "\n" + "\r" + "\n", 1000);
                                        }
                                        else
                                        {
                                            RCurveResp = _ftdiDevice.ReadDataInString(out bytesTxed);
                                        }
                                        if (RCurveResp.Contains(@"*")) break;
                                        if (_isWireless == false)
                                        {
                                            if (bytesTxed > 0)
                                                i = 0;
                                            else
                                            {
                                                i = i + 1;
                                                Thread.Sleep(1000);
                                            }
                                        }
                                        else
                                        {
                                            i = i + 1;
                                            Thread.Sleep(1000);
                                        }

                                        if (i >= 3)
                                            break;
                                        Application.DoEvents();

                                    } while (true);

                                    // LOCAL is sent whether or not the curve was confirmed, before
                                    // the result is shown. Its "*" is read, so that it is not taken
                                    // as the end of a later reply.
                                    if (_isWireless == true)
                                    {
                                        _wirelessUtility.SendCommand("LOCAL", _delayTime);
                                    }
                                    else
                                    {
                                        _ftdiDevice.SendReceiveCommand("LOCAL" + "\r" + "\n", 1);
                                    }
                                    DisplayHelpWindow("", false);
                                    // Success is judged only by the last read from the loop above.
                                    if (RCurveResp.Contains(@"*"))
                                    {
                                        MessageBox.Show(GTranslate2.Translate("22012::R-Curve sent successfully to ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    }
                                    else
                                    {
                                        MessageBox.Show(GTranslate2.Translate("22042::Failed to send R-Curve to ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    }
                                }
                                else
                                {
                                    DisplayHelpWindow("", false);
                                    // Reached when the wired link rejects the payload send.
                                    MessageBox.Show(GTranslate2.Translate("22014::Failed sending R-Curve to ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }
                            }
                            else
                            {
                                DisplayHelpWindow("", false);
                                // Reached when the RCURVELOAD command could not be sent or no '%'
                                // arrived.
                                MessageBox.Show(GTranslate2.Translate("22014::Failed sending R-Curve to ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                        else
                        {
                            DisplayHelpWindow("", false);
                            // The not-found message is suppressed when the wired link object
                            // reports IsCanceled, and this check is made in Wi-Fi mode as well.
                            if (!_ftdiDevice.IsCanceled)
                                MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    else
                    {
                        // The path in the text box does not exist, so the path itself is shown in
                        // front of the translated message.
                        MessageBox.Show(txtRCurveFile.Text + GTranslate2.Translate("22051:: does not exists"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every exit path, so the controls are restored and the help window
                // cleared even after an exception or an early return.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                btnUploadRCurve.Enabled = true;
            }
        }

        /// <summary>
        /// Gets the selected autosequences from ProSim and saves them as PAS files
        /// </summary>
        private void DownloadAutoSeq_Click(object sender, EventArgs e)
        {
            try
            {
                // Same locking as the upload. The finally block at the end restores the controls.
                tabMFTMiniPulgIn.Enabled = false;
                btnDownloadAutoSeq.Enabled = false;
                string selAutoSeqsName = string.Empty;
                string selAutoSeqName = string.Empty;
                // No connection attempt is made here. The flags from an earlier connection must
                // already be set, and at least one list item must be checked.
                if (_fProSimConnected && _ISProSim8 && lvwAutoSeqName.CheckedItems.Count > 0)
                {
                    bool firstCompleted = true;
                    string[] filePaths = new string[0];
                    // plistIndex follows each checked item's position in CheckedItems and indexes
                    // filePaths. The name dialog receives selAutoSeqlist, which is built from the
                    // same items in the same order.
                    int plistIndex = -1;
                    List<string> selAutoSeqlist = new List<string>();
                    string fileName = string.Empty;
                    string listAutoSeqName = string.Empty;
                    DisplayHelpWindow(GTranslate2.Translate("22160::Getting autosequence from ProSim 8, please wait..."), true);
                    string strRespData;
                    // The first pass collects every checked name with a trailing '*' removed,
                    // giving the name dialog one entry per checked item.
                    foreach (ListViewItem selAutoSeq in lvwAutoSeqName.CheckedItems)
                    {
                        if (selAutoSeq.Text.EndsWith("*")) selAutoSeqlist.Add(selAutoSeq.Text.Remove(selAutoSeq.Text.Length - 1, 1)); // remove * in modified autoseq
                        else
                            selAutoSeqlist.Add(selAutoSeq.Text);
                    }
                    foreach (ListViewItem selAutoSeq in lvwAutoSeqName.CheckedItems)
                    {
                        // The index is advanced for every item, failures included, so it stays
                        // aligned with filePaths.
                        plistIndex++;
                        bool fSentData = false;
                        if (_isWireless == true)
                        {
                            fSentData = true;
                        }
                        else
                        {
                            for (int sendTimes = 0; sendTimes < 3; sendTimes++)
                            {
                                // The item's Tag, not its display text, is what is sent after
                                // GETAUTOSEQ=. The wired send is tried up to three times.
                                fSentData = _ftdiDevice.SendData("GETAUTOSEQ=" + selAutoSeq.Tag.ToString() + "\r" + "\n");
                                if (fSentData) break;
                            }
                        }
                   
                        if (fSentData)
                        {
                            strRespData = string.Empty;
                            int i = 0;

                            
                            // Gathers the reply until a '*' appears. On the wired link, three
                            // empty reads in a row with 50 ms sleeps end the wait. Over Wi-Fi each
                            // pass resends the request, for at most three passes.
                            do
                            {
                                uint bytesTxed = 0;
                                if (_isWireless == true)
                                {
                                    strRespData += _wirelessUtility.SendCommand("GETAUTOSEQ=" + selAutoSeq.Tag.ToString(), _delayTime);
                                    i = i + 1;
                                }
                                else
                                {
                                    strRespData += _ftdiDevice.ReadDataInString(out bytesTxed);
                                }
                                if (strRespData.Contains(@"*")) break;
                                if (_isWireless == false)
                                {
                                    if (bytesTxed > 0)
                                        i = 0;
                                    else
                                    {
                                        i = i + 1;
                                        Thread.Sleep(50);
                                    }
                                }


                                if (i >= 3)
                                    break;
                                Application.DoEvents();

                            } while (true);


                            // A reply counts as received when it is non-empty and does not start
                            // with '!'. Otherwise the name joins the failure list.
                            if (fSentData && !strRespData.StartsWith(@"!") && strRespData.Length > 0)
                            {

                                // Successful names are collected as "a, b, ", and the trailing
                                // separator is trimmed before the summary.
                                if (selAutoSeq.Text.EndsWith("*")) listAutoSeqName = listAutoSeqName + selAutoSeq.Text.Remove(selAutoSeq.Text.Length - 1, 1) + ", ";
                                else
                                    listAutoSeqName = listAutoSeqName + selAutoSeq.Text + ", ";

                                fileName = string.Empty;
                                // The file-name dialog opens only once, at the first successful
                                // reply, and covers all checked items. Later successes reuse its
                                // filePaths by index.
                                if (firstCompleted)
                                {
                                    firstCompleted = false;
                                    AskFileNames askAutoSeqFileForms = new AskFileNames(selAutoSeqlist, false, 0);
                                    DisplayHelpWindow("", false);
                                    // The help window is cleared while the modal dialog is open
                                    // and shown again once names are chosen.
                                    askAutoSeqFileForms.ShowDialog();
                                    if (!askAutoSeqFileForms.CancelClicked)
                                    {
                                        fileName = string.Empty;
                                        DisplayHelpWindow(GTranslate2.Translate("22160::Getting autosequence from ProSim 8, please wait..."), true);
                                        filePaths = askAutoSeqFileForms.GetFileNames();
                                        askAutoSeqFileForms.Dispose(); askAutoSeqFileForms = null;
                                        string[] SplitRespData = strRespData.Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                        string[] AutoSeqData;
                                        string autoSeqData = string.Empty;
                                        for (int lineIndex = 2; lineIndex < SplitRespData.Length - 1; lineIndex++)
                                        {
                                            // Only lines longer than 50 characters count as data
                                            // rows. A row of 65 fields gets an extra empty field,
                                            // so a 65-field row and a 66-field row both add 66
                                            // values to the flat list.
                                            if (SplitRespData[lineIndex].Length > 50)
                                            {
                                                autoSeqData += SplitRespData[lineIndex];
                                                if (SplitRespData[lineIndex].Split(new char[1] { ',' }).Length == 65)
                                                    autoSeqData += ",";
                                                autoSeqData += ",";
                                            }
                                        }
                                        // Drops the trailing separator added after the last row.
                                        // As for the later items, the item is saved only if at
                                        // least one data row was kept.
                                        if (autoSeqData.Length > 0)
                                        {
                                        autoSeqData = autoSeqData.Substring(0, autoSeqData.Length - 1);
                                        AutoSeqData = autoSeqData.Split(new char[1] { ',' });
                                        if (SplitRespData[0] != null && SplitRespData[0].Contains("MFT_AUTOSEQUENCE"))
                                        {
                                            fileName = SplitRespData[0].Split(new char[1] { ',' })[1];
                                        }
                                        // ".pas" is added unless the chosen name already ends with
                                        // it, ignoring case: "Run1" becomes "Run1.pas", while
                                        // "Run1.PAS" is kept.
                                        if (filePaths[plistIndex].EndsWith(".pas", StringComparison.OrdinalIgnoreCase))
                                        {
                                            SaveToXML(AutoSeqData, GetProSimMiniLibraryPath() + @"\Autosequence\" + filePaths[plistIndex], fileName);
                                        }
                                        else
                                        {
                                            SaveToXML(AutoSeqData, GetProSimMiniLibraryPath() + @"\Autosequence\" + filePaths[plistIndex] + ".pas", fileName);
                                        }
                                        }
                                    }
                                    else
                                    {
                                        // Cancelling the name dialog ends the handler with no
                                        // summary message, even for items that failed before it.
                                        // The finally block still restores the controls.
                                        askAutoSeqFileForms.Dispose(); askAutoSeqFileForms = null;
                                        return;
                                    }
                                }
                                else
                                {
                                    // Later items follow the same parsing as the first one. The
                                    // header name is read before the row check, which does not
                                    // change the result.
                                    fileName = string.Empty;
                                    String[] SplitRespData = strRespData.Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                    string autoSeqData = string.Empty;
                                    for (int lineIndex = 2; lineIndex < SplitRespData.Length - 1; lineIndex++)
                                    {
                                        if (SplitRespData[lineIndex].Length > 50)
                                        {
                                            autoSeqData += SplitRespData[lineIndex];
                                            if (SplitRespData[lineIndex].Split(new char[1] { ',' }).Length == 65)
                                                autoSeqData += ",";
                                            autoSeqData += ",";
                                        }
                                    }
                                    if (SplitRespData[0] != null && SplitRespData[0].Contains("MFT_AUTOSEQUENCE"))
                                    {
                                        fileName = SplitRespData[0].Split(new char[1] { ',' })[1];
                                    }
                                    if (autoSeqData.Length > 0)
                                    {
                                        autoSeqData = autoSeqData.Substring(0, autoSeqData.Length - 1);
                                        string[] AutoSeqData = autoSeqData.Split(new char[1] { ',' });
                                        if (filePaths[plistIndex].EndsWith(".pas", StringComparison.OrdinalIgnoreCase))
                                        {
                                            SaveToXML(AutoSeqData, GetProSimMiniLibraryPath() + @"\Autosequence\" + filePaths[plistIndex], fileName);
                                        }
                                        else
                                        {
                                            SaveToXML(AutoSeqData, GetProSimMiniLibraryPath() + @"\Autosequence\" + filePaths[plistIndex] + ".pas", fileName);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The reply was empty or started with '!', so the name, without
                                // any trailing '*', goes into the failure list.
                                if (selAutoSeq.Text.EndsWith("*")) selAutoSeqName = selAutoSeqName + selAutoSeq.Text.Remove(selAutoSeq.Text.Length - 1, 1) + ", ";
                                else
                                    selAutoSeqName = selAutoSeqName + selAutoSeq.Text + ", ";
                            }
                        }
                        else
                        {
                            // The wired send failed all three tries, so the item is listed as
                            // failed without being read.
                            if (selAutoSeq.Text.EndsWith("*")) selAutoSeqName = selAutoSeqName + selAutoSeq.Text.Remove(selAutoSeq.Text.Length - 1, 1) + ", ";
                            else
                                selAutoSeqName = selAutoSeqName + selAutoSeq.Text + ", ";
                        }
                    }
                    string message = string.Empty;
                    MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                    if (listAutoSeqName.Length > 0)
                    {
                        // Removes the trailing ", " left by the success list.
                        listAutoSeqName = listAutoSeqName.Substring(0, listAutoSeqName.Length - 2);
                        string fileNameSum = string.Empty;
                        // Names lacking ".pas" get it, as when saved; later names are joined
                        // with ';' to form the text-box value, e.g. "a.pas;b.pas".
                        fileNameSum = filePaths[0].EndsWith(".pas", StringComparison.OrdinalIgnoreCase) ? filePaths[0] : filePaths[0] + ".pas";
                        // The quoted list is built from every entry in filePaths, which holds one
                        // chosen name for each checked item.
                        selAutoSeqsName = "'" + filePaths[0] + "'";
                        if (filePaths.Length > 1)
                        {
                            for (int i = 1; i < filePaths.Length; i++)
                            {
                                selAutoSeqsName = selAutoSeqsName + ", '" + filePaths[i] + "'";
                                if (!filePaths[i].EndsWith(".pas", StringComparison.OrdinalIgnoreCase)) filePaths[i] = filePaths[i] + ".pas";
                                fileNameSum = fileNameSum + ";" + filePaths[i];
                            }
                        }
                        // Right alignment keeps the file-name end of the long path visible in the
                        // box.
                        txtAutoSeq.TextAlign = HorizontalAlignment.Right;
                        // Only the first name gets the library folder in front of it, for example
                        // "<library>\Autosequence\a.pas;b.pas".
                        txtAutoSeq.Text = GetProSimMiniLibraryPath() + @"\Autosequence\" + fileNameSum;
                        message = GTranslate2.Translate("22029::Autosequences ") + " " + selAutoSeqsName + GTranslate2.Translate("22445:: saved at location ") + GetProSimMiniLibraryPath() + @"\Autosequence";    // Autosequences x saved at ProSim Library
                    }
                    // Failures are added on a new line after any success text, and any failure
                    // switches the icon to Stop.
                    if (selAutoSeqName.Length > 0)
                    {
                        selAutoSeqName = selAutoSeqName.Substring(0, selAutoSeqName.Length - 2);
                        if (message.Length > 0)
                        {
                            message += Environment.NewLine;
                        }
                        message = message + GTranslate2.Translate("22030::Failed to get autosequences ") + " " + selAutoSeqName;    // Failed to get autosequences x
                        icon = MessageBoxIcon.Stop;
                    }
                    DisplayHelpWindow("", false);
                    MessageBox.Show(message, GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                else
                {
                    // The connection is checked first. The no-selection message needs items to
                    // exist, so an empty list with a live connection shows nothing.
                    DisplayHelpWindow("", false);
                    if (!_fProSimConnected || !_ISProSim8)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwAutoSeqName.Items.Count > 0 && lvwAutoSeqName.CheckedItems.Count == 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22032::No autosequence is selected. Please select autosequences and try again."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every exit, including the cancel return, restoring the tab control and
                // the button and clearing the help window.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                btnDownloadAutoSeq.Enabled = true;
            }
        }
    }
}
