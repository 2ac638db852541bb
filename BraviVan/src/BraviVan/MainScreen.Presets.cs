/*
 * Drives the autosequence and preset tabs of the main form against an instrument reached either
 * over a USB serial link (_ftdiDevice) or over wireless (_wirelessUtility), with _isWireless
 * choosing the path. Check-box handlers keep the Get, Start, Modify and Restore buttons in step
 * with the checked items, and the shared fInit flag stops a select-all box from undoing a single
 * uncheck. Preset requests all go through SendPresetCommand, which GetPreset parses into fields,
 * while the autosequence modify handler and UploadPreset run their own read loops. The modify
 * handlers save the fetched data with SaveToXML, close the device link, start the host program
 * through StartProcess and then reconnect. Every device action is gated on _fProSimConnected and
 * _ISProSim8, and most handlers disable the tab while they run and re-enable it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnsurProSimVti;
using System.IO.Ports;
using System.IO;
using Ansur_Wifi_Utility;
using System.Net.NetworkInformation;
using System.Resources;
using System.Media;

namespace BraviVan
{
    partial class MainScreen : Form
    {
        /// <summary>
        /// Copies the select-all box's state onto every autosequence item. Each change to an item's
        /// Checked raises lvwAutoSeqName_ItemChecked, which updates the buttons item by item.
        /// </summary>
        private void chkSelectAllAutoSeq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The tab stays disabled while the items change, and the finally block turns it
                // back on even if an exception is swallowed.
                tabMFTMiniPulgIn.Enabled = false;

                // fInit is true when lvwAutoSeqName_ItemChecked clears this box after one item was
                // unchecked; copying the state then would uncheck every other item as well.
                if (!fInit)
                {
                    foreach (ListViewItem lvi in lvwAutoSeqName.Items)
                    {
                        lvi.Checked = chkSelectAllAutoSeq.Checked;
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
            }
        }

        /// <summary>
        /// Recomputes the button states after one item's check changes. The last rule wins: Modify
        /// and Start end up enabled only when exactly one item is checked, so two checked items
        /// leave Start disabled even though an earlier branch enabled it. Tags are parsed with
        /// Convert.ToInt32; a tag that is not a number throws, and the empty catch keeps whatever
        /// buttons were set before the throw.
        /// </summary>
        private void lvwAutoSeqName_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                // Clears the selection highlight so only the check marks show what is chosen.
                foreach (ListViewItem lvi in lvwAutoSeqName.Items)
                {
                    lvi.Selected = false;
                }

                if (!e.Item.Checked)
                {
                    // fInit is raised around clearing the select-all box so its handler does not
                    // uncheck all the remaining items.
                    fInit = true;
                    chkSelectAllAutoSeq.Checked = false;
                    // Any items still checked keep Get and Start available; Delete is then decided
                    // from their tags.
                    if (lvwAutoSeqName.CheckedItems.Count > 0)
                    {
                        btnDownloadAutoSeq.Enabled = true;
                        btnStart.Enabled = true;
                        btnDeleteSelAutoSeq.Enabled = false;
                        // Delete is enabled as soon as one checked item has a tag above 9. With
                        // checked tags 3 and 12 it is enabled by 12, while tags 3 and 7 leave it
                        // disabled.
                        foreach (ListViewItem lvi in lvwAutoSeqName.CheckedItems)
                        {
                            if (Convert.ToInt32(lvi.Tag.ToString()) > 9)
                            {
                                btnDeleteSelAutoSeq.Enabled = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With nothing checked, all three actions are turned off.
                        btnDownloadAutoSeq.Enabled = false;
                        btnStart.Enabled = false;
                        btnDeleteSelAutoSeq.Enabled = false;
                    }
                    fInit = false;
                }
                else
                {
                    btnDownloadAutoSeq.Enabled = true;
                    btnStart.Enabled = true;
                    // Checking an item with a tag above 9 enables Delete; a lower tag leaves
                    // Delete as it was.
                    if (Convert.ToInt32(e.Item.Tag.ToString()) > 9)
                    {
                        btnDeleteSelAutoSeq.Enabled = true;
                    }
                }

                // This check runs after both branches and overrides the Start state they set.
                if (lvwAutoSeqName.CheckedItems.Count == 1)
                {
                    btnModifyAutoSeq.Enabled = true;
                    btnStart.Enabled = true;
                }
                else
                {
                    btnModifyAutoSeq.Enabled = false;
                    btnStart.Enabled = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resets the autosequence view and calls UpdateAutoSeqNames on the emptied list. The link
        /// and the tab are disabled first, so no second refresh or other action can start while the
        /// reload runs.
        /// </summary>
        private void llbRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            llbRefresh.Enabled = false;
            tabMFTMiniPulgIn.Enabled = false;

            // ListView.Clear removes the columns as well as the items, so the list starts from
            // nothing.
            lvwAutoSeqName.Clear();
            txtAutoSeq.Clear();
            // All four connection icons are hidden before the reload.
            picbAUSB.Visible = false;
            picbAZIG.Visible = false;
            picbpUSB.Visible = false;
            picbpZIG.Visible = false;
            UpdateAutoSeqNames();

            tabMFTMiniPulgIn.Enabled = true;
            llbRefresh.Enabled = true;
        }

        /// <summary>
        /// Fetches the one checked autosequence (GETAUTOSEQ=&lt;tag&gt;), asks for a file name,
        /// saves it as a .pas file in the library's Autosequence folder and opens it in the host
        /// program with "/a". The device link is closed while the host program starts and is
        /// reopened afterwards. _isWirelessModlyAutoseq records that the wireless reconnect path
        /// ran, so the finally block leaves Modify disabled in that case.
        /// </summary>
        private void btnModifyAutoSeq_Click(object sender, EventArgs e)
        {
            bool _isWirelessModlyAutoseq = false;

            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                btnModifyAutoSeq.Enabled = false;

                // The guard needs a live link, the _ISProSim8 flag and exactly one checked item;
                // anything else falls to the message branch at the end.
                if (_fProSimConnected && _ISProSim8 && lvwAutoSeqName.CheckedItems.Count == 1)
                {
                    // count is never advanced, so psAutoseqNames[0] is used, which matches the
                    // single checked item the guard allows.
                    string[] psAutoseqNames = new string[0];
                    int count = 0;
                    List<string> listAutoseqName = new List<string>();

                    // The wait window stays up during the transfer and is hidden before the
                    // file-name dialog opens.
                    DisplayHelpWindow(GTranslate2.Translate("22160::Getting autosequence from ProSim 8, please wait..."), true);

                    foreach (ListViewItem lvi in lvwAutoSeqName.CheckedItems)
                    {
                        // A trailing "*" is cut from the name offered in the dialog, so "Demo*" is
                        // offered as "Demo".
                        if (lvi.Text.EndsWith("*"))
                        {
                            listAutoseqName.Add(lvi.Text.Remove(lvi.Text.Length - 1, 1));
                        }
                        else
                        {
                            listAutoseqName.Add(lvi.Text);
                        }
                    }
                    foreach (ListViewItem lvi in lvwAutoSeqName.CheckedItems)
                    {
                        bool status = false;
                        // Over wireless nothing is sent here; status is forced true and the read
                        // loop below sends the command itself.
                        if (_isWireless)
                        {
                            status = true;
                        }
                        else
                        {
                            // Over USB the command is sent up to 3 times and sending stops at the
                            // first success.
                            for (int i = 0; i < 3; i++)
                            {
                                status = _ftdiDevice.SendData("GETAUTOSEQ=" + lvi.Tag.ToString() + FTDIDevice.CR + FTDIDevice.LF);
                                if (status)
                                {
                                    break;
                                }
                            }
                        }
                        if (status)
                        {
                            string responseScript = string.Empty;
                            int waitForResponseScriptTimeout = 0;
                            // Wireless passes resend the command, replace the reply and count each
                            // send. USB passes append each read and count only empty reads,
                            // sleeping TID_IBP after each one, while any data resets the count.
                            // The loop ends on a "*" or at a count of 3, so three empty USB reads
                            // in a row end it.
                            while (true)
                            {
                                uint dwReadCount = 0;
                                if (_isWireless)
                                {
                                    responseScript = _wirelessUtility.SendCommand("GETAUTOSEQ=" + lvi.Tag.ToString(), TID_IBP);
                                    waitForResponseScriptTimeout++;
                                }
                                else
                                {
                                    // The reply is appended because it can arrive over several
                                    // reads.
                                    responseScript += _ftdiDevice.ReadDataInString(out dwReadCount);
                                }

                                if (responseScript.Contains("*"))
                                {
                                    break;
                                }
                                else
                                {
                                    if (!_isWireless)
                                    {
                                        if (dwReadCount > 0)
                                        {
                                            waitForResponseScriptTimeout = 0;
                                        }
                                        else
                                        {
                                            waitForResponseScriptTimeout++;
                                            System.Threading.Thread.Sleep(TID_IBP);
                                        }
                                    }
                                }
                                // For wireless this caps the wait at three sends.
                                if (waitForResponseScriptTimeout >= 3)
                                {
                                    break;
                                }
                                // DoEvents keeps the form repainting while the loop waits.
                                Application.DoEvents();

                            } // while end
                            // A reply starting with "!" or an empty reply counts as a failure. A
                            // non-empty reply that timed out without "*" still goes on to the
                            // dialog.
                            if (!responseScript.StartsWith("!") && responseScript.Length > 0)
                            {
                                AskFileNames files = new AskFileNames(listAutoseqName, false, 0);

                                DisplayHelpWindow("", false);
                                files.ShowDialog();
                                // Cancelling disposes the dialog and breaks out of the item loop,
                                // so nothing is saved or opened.
                                if (!files.CancelClicked)
                                {
                                    string strHeader = string.Empty;
                                    psAutoseqNames = files.GetFileNames();
                                    // cleanup to save memory
                                    files.Dispose();
                                    files = null;

                                    // Rows are split on CRLF with the empty ones dropped.
                                    string[] rows = responseScript.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                    string strAutoseqData = string.Empty;
                                    // Only rows longer than 50 characters are kept, each followed
                                    // by a comma. A row of exactly 65 fields gets one extra comma,
                                    // which adds an empty 66th field; a row with "a,b,...,z" in 65
                                    // fields thus contributes "a,b,...,z,,".
                                    for (int rowIndex = 2; rowIndex < rows.Length - 1; rowIndex++)  // skip first 2 and last rows
                                    {
                                        if (rows[rowIndex].Length > 50)
                                        {
                                            strAutoseqData += rows[rowIndex];
                                            if (rows[rowIndex].Split(new char[] { ',' }).Length == 65)
                                            {
                                                strAutoseqData += ",";
                                            }
                                            strAutoseqData += ",";
                                        }

                                    }

                                    // The header is the second comma field of row 0 when that row
                                    // names MFT_AUTOSEQUENCE; otherwise strHeader stays empty.
                                    if (rows[0] != null && rows[0].Contains("MFT_AUTOSEQUENCE"))
                                    {
                                        strHeader = rows[0].Split(new char[] { ',' })[1];
                                    }
                                    // If no row passed the length filter, nothing is saved or
                                    // opened and the handler ends without a message.
                                    if (strAutoseqData.Length > 0)
                                    {
                                        // The trailing comma is removed before splitting so the
                                        // last field is not empty.
                                        strAutoseqData = strAutoseqData.Substring(0, strAutoseqData.Length - 1); // remove last comma ','
                                        string[] strDatas = strAutoseqData.Split(new char[] { ',' });
                                        string strAutoseqFileName = string.Empty;
                                        // A name already ending in ".pas" (in any case) gets a
                                        // leading "_": "Test.pas" becomes "_Test.pas" and "Test"
                                        // becomes "Test.pas", both in the Autosequence folder.
                                        if (psAutoseqNames[count].EndsWith(".pas", StringComparison.OrdinalIgnoreCase))
                                        {
                                            strAutoseqFileName = GetProSimMiniLibraryPath() + "\\Autosequence\\_" + psAutoseqNames[count];
                                        }
                                        else
                                        {
                                            strAutoseqFileName = GetProSimMiniLibraryPath() + "\\Autosequence\\" + psAutoseqNames[count] + ".pas";
                                        }
                                        SaveToXML(strDatas, strAutoseqFileName, strHeader);

                                        // open in AutoSeq dialog
                                        DisplayHelpWindow("", false);
                                        // The host program is started only when
                                        // CheckProSimFullPlugInExists succeeds, and the device
                                        // link is closed before it starts.
                                        if (CheckProSimFullPlugInExists())
                                        {
                                            if (!_isWireless)
                                            {
                                                if (_ftdiDevice != null)
                                                {
                                                    _ftdiDevice.DisConnect();
                                                }
                                            }
                                            else
                                            {
                                                if (_wirelessUtility != null)
                                                {
                                                    _wirelessUtility.DisconnectWireless();
                                                    // Only the wireless disconnect clears the two
                                                    // connection flags; the USB path keeps them.
                                                    _fProSimConnected = _ISProSim8 = false;
                                                }
                                            }
                                            bool fStarted = StartProcess("Ansur", "/a", strAutoseqFileName);
                                            if (fStarted)
                                            {

                                                // On success the saved path goes into the path box
                                                // with the caret at its end.
                                                txtAutoSeq.Text = strAutoseqFileName;
                                                txtAutoSeq.Select(txtAutoSeq.Text.Length, 0);
                                            }
                                            else
                                            {
                                                MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                            }
                                            // Once StartProcess returns, the link is reopened the
                                            // same way it was closed.
                                            DisplayHelpWindow("Please wait...", true);
                                            if (!_isWireless)
                                            {
                                                if (_ftdiDevice != null)
                                                {
                                                    _ftdiDevice.Connect(_strInstrumentInfo);
                                                }
                                            }
                                            else
                                            {

                                                // _isWireless is cleared before reconnecting, so the
                                                // check below is true only if the reconnect set it
                                                // again.
                                                _isWirelessModlyAutoseq = true;
                                                _isWireless = false;
                                                if (_wirelessUtility != null)
                                                {
                                                    if (_wirelessUtility.ConnectWireless())
                                                    {
                                                        // ConnectWithDevice is called only when
                                                        // ConnectWireless reports success.
                                                        ConnectWithDevice(true);
                                                    }
                                                }
                                                if (_isWireless)
                                                {
                                                    // The list is reloaded and Start is disabled only
                                                    // after a successful wireless reconnect.
                                                    UpdateAutoSeqNames();
                                                    btnStart.Enabled = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                        }
                                    }
                                }
                                else
                                {
                                    files.Dispose();
                                    files = null;
                                    break;
                                } // else
                            }
                            else
                            {
                                // This message covers an empty reply or one starting with "!"; the
                                // message in the outer else covers three failed USB sends.
                                MessageBox.Show(GTranslate2.Translate("22048::Failed to get autosequence from ProSim 8"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                        else
                        {
                            MessageBox.Show(GTranslate2.Translate("22048::Failed to get autosequence from ProSim 8"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                }
                else
                {
                    // The messages are checked in this order. With a live link and an empty list,
                    // none of them appears.
                    DisplayHelpWindow("", false);
                    if ((!_fProSimConnected || !_ISProSim8))
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwAutoSeqName.Items.Count > 0 && lvwAutoSeqName.CheckedItems.Count == 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22032::No autosequence is selected. Please select autosequences and try again."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwAutoSeqName.Items.Count > 0 && lvwAutoSeqName.CheckedItems.Count > 1)
                    {
                        MessageBox.Show(GTranslate2.Translate("22055::Please select only one autosequence for modification"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // After a wireless modify, Modify stays disabled until lvwAutoSeqName_ItemChecked
                // enables it again for a single checked item.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                if (!_isWirelessModlyAutoseq)
                {
                    btnModifyAutoSeq.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens BrowseFile filtered to *.ppr; an empty result leaves the path box unchanged.
        /// btnUploadPreset_Click also calls this directly with null event arguments, which this
        /// handler never reads.
        /// </summary>
        private void btnBrowsePresetFile_Click(object sender, EventArgs e)
        {
            try
            {
                btnBrowsePresetFile.Enabled = false;
                string fileName = BrowseFile("*.ppr");
                if (fileName.Length > 0)
                {
                    txtUploadPresetFile.Text = fileName;
                    // Moving the caret to the end keeps the file name visible in a long path.
                    txtUploadPresetFile.Select(txtUploadPresetFile.Text.Length, 0);
                }
            }
            catch (Exception) { }
            finally
            {
                btnBrowsePresetFile.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the host program with "/b" and no file, with no device needed. The result of
        /// StartProcess is not checked here.
        /// </summary>
        private void btnCreateNewPreset_Click(object sender, EventArgs e)
        {
            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                btnCreateNewPreset.Enabled = false;

                if (CheckProSimFullPlugInExists())
                {
                    StartProcess("Ansur", "/b", string.Empty);
                }
                else
                {
                    MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                btnCreateNewPreset.Enabled = true;
            }
        }

        // load new preset
        private void UploadPreset(string msFileName)
        {
            // The handshake has two steps: PRESETLOAD=<location> must be answered with "%", then
            // the preset rows are sent and must be answered with "*". The location comes from the
            // selected ComboItem's Value in cboPresetLoc. Every failure shows a message and
            // returns, and the caller's finally block restores the controls.
            try
            {
                // The connection flags are tested only after ConnectWithDevice has run.
                ConnectWithDevice(true);
                if (_fProSimConnected && _ISProSim8)
                {
                    DisplayHelpWindow(GTranslate2.Translate("22163::Sending preset to ProSim 8, please wait..."), true);
                    string strPresetData = string.Empty;
                    // The data starts with the "MFT_PRESET,03" header line, followed by the rows
                    // ReadFromXML returns for the file.
                    strPresetData = "MFT_PRESET,03" + Environment.NewLine;
                    string strCmd;
                    strPresetData += ReadFromXML(msFileName, out strCmd);

                    bool status = false;
                    if (_isWireless)
                    {
                        // As in the autosequence fetch, wireless sends nothing here because its
                        // wait loop sends the command.
                        status = true;
                    }
                    else
                    {
                        // Over USB the command is sent up to 3 times and sending stops at the
                        // first success.
                        for (int i = 0; i < 3; i++)
                        {
                            status = _ftdiDevice.SendData("PRESETLOAD=" + ((ComboItem)cboPresetLoc.SelectedItem).Value + FTDIDevice.CR + FTDIDevice.LF);
                            if (status)
                            {
                                break;
                            }
                        }
                    }
                    if (!status)
                    {
                        DisplayHelpWindow("", false);
                        MessageBox.Show(GTranslate2.Translate("22064::Failed to send Preset to ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        return;
                    }
                    int waitForResponseScriptTimeout = 0;
                    string responseScript = string.Empty;
                    // The device signals readiness for preset data with '%'. Over USB, 3
                    // consecutive empty reads with a TID_IBP pause each end the wait. The wireless
                    // branch resends the command and gives up after 3 attempts.
                    while (true)
                    {
                        uint dwReadCount = 0;
                        if (_isWireless)
                        {
                            responseScript = _wirelessUtility.SendCommand("PRESETLOAD=" + ((ComboItem)cboPresetLoc.SelectedItem).Value, _delayTime);
                            waitForResponseScriptTimeout++;

                        }
                        else
                        {
                            // Over USB each read replaces the reply instead of appending to it, so
                            // the "%" must arrive within a single read.
                            responseScript = _ftdiDevice.ReadDataInString(out dwReadCount);
                        }

                        if (responseScript.Contains("%"))
                        {
                            break;
                        }
                        else
                        {
                            if (!_isWireless)
                            {
                                if (dwReadCount > 0)
                                {
                                    waitForResponseScriptTimeout = 0;
                                }
                                else
                                {
                                    waitForResponseScriptTimeout++;
                                    System.Threading.Thread.Sleep(TID_IBP);
                                }
                                if (waitForResponseScriptTimeout >= 3)
                                {
                                    break;
                                }
                            }
                            else if (waitForResponseScriptTimeout >= 3)
                            {
                                break;
                            }
                        }
                        Application.DoEvents();
                    }
                    // The "%" test decides the outcome, because the loop above can also end on a
                    // timeout.
                    if (responseScript.Contains("%"))
                    {
                        // send string to load preset
                        if (_isWireless)
                        {
                            status = true;
                        }
                        else
                        {
                            // The data is followed by two CRLF pairs, which end it with an empty
                            // line. Wireless sends the same text inside the next loop.
                            status = _ftdiDevice.SendData(strPresetData + FTDIDevice.CR + FTDIDevice.LF + FTDIDevice.CR + FTDIDevice.LF);
                        }

                        // The counter and the reply are reset so the second wait starts fresh.
                        waitForResponseScriptTimeout = 0;
                        responseScript = string.Empty;

                        // Completion is signalled with '*'. Over USB, an empty read waits 1000 ms
                        // and 3 empty reads in a row give up. Wireless resends the data with a
                        // 1000 ms timeout and counts each send, and gives up after 3
                        // sends.
                        while (true)
                        {
                            uint dwReadCount = 0;
                            if (_isWireless)
                            {
                                responseScript = _wirelessUtility.SendReceiveCommandProSim(strPresetData + FTDIDevice.CR + FTDIDevice.LF + FTDIDevice.CR + FTDIDevice.LF, 1000);
                                waitForResponseScriptTimeout++;
                            }
                            else
                            {
                                responseScript = _ftdiDevice.ReadDataInString(out dwReadCount);
                            }
                            if (responseScript.Contains("*"))
                            {
                                break;
                            }
                            else
                            {
                                if (!_isWireless)
                                {
                                    if (dwReadCount > 0)
                                    {
                                        waitForResponseScriptTimeout = 0;
                                    }
                                    else
                                    {
                                        waitForResponseScriptTimeout++;
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    if (waitForResponseScriptTimeout >= 3)
                                    {
                                        break;
                                    }
                                }
                                else if (waitForResponseScriptTimeout >= 3)
                                {
                                    break;
                                }
                            }
                            Application.DoEvents();
                        }
                        if (responseScript.Contains("*"))
                        {
                            DisplayHelpWindow("", false);
                            // Looks for the list item whose text is the location's name plus "*"
                            // and strips the "*" that DownloadPreset adds for FACTORY locations,
                            // since the location now holds the uploaded preset.
                            foreach (ListViewItem lvi in lvwPreset.Items)
                            {
                                if (lvi.Text == ((ComboItem)cboPresetLoc.SelectedItem).ToString() + "*")
                                {
                                    if (lvi.Text.EndsWith("*"))
                                    {
                                        lvi.Text = lvi.Text.Remove(lvi.Text.Length - 1, 1);
                                    }
                                    break;
                                }
                            }
                            MessageBox.Show(GTranslate2.Translate("22066::Preset sent successfully to ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        else
                        {
                            DisplayHelpWindow("", false);
                            MessageBox.Show(GTranslate2.Translate("22064::Failed to send Preset to ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }
                    }
                    else
                    {
                        DisplayHelpWindow("", false);
                        MessageBox.Show(GTranslate2.Translate("22064::Failed to send Preset to ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        return;
                    }
                }
                else
                {
                    // Over either transport, the "not found" message is skipped when _ftdiDevice
                    // reports IsCanceled.
                    if (!_ftdiDevice.IsCanceled)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch
            {
            }
        }     

        /// <summary>
        /// Needs at least one preset location in cboPresetLoc; an empty combo is treated as no
        /// instrument. After confirmation it takes the path box, or a browse dialog if the box is
        /// empty, checks that the file exists and is not empty, and then calls UploadPreset. Early
        /// returns still pass through the finally block.
        /// </summary>
        private void btnUploadPreset_Click(object sender, EventArgs e)
        {
            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                btnUploadPreset.Enabled = false;
                if (cboPresetLoc.Items.Count > 0)
                {
                    // The "%" in the translated question is replaced by the combo text, so a
                    // location shown as "Adult" gives "...replace 'Adult' preset location...".
                    // Answering No does nothing, so another location can be chosen.
                    if (DialogResult.Yes == MessageBox.Show(GTranslate2.Translate("22360::Are you sure you want to replace '%' preset location in the device?").Replace("%", this.cboPresetLoc.Text)+ GTranslate2.Translate("22361:: Click 'No' button if you want to change the preset location."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                    {
                        string psFileName = string.Empty;
                        if (txtUploadPresetFile.Text.Length == 0)
                        {
                            btnBrowsePresetFile_Click(this, null);
                        }
                        // The box is tested again because cancelling the browse dialog leaves it
                        // empty.
                        if (txtUploadPresetFile.Text.Length > 0)
                        {
                            psFileName = txtUploadPresetFile.Text;
                            try
                            {
                                // A path FileInfo cannot parse throws into the catch below, which
                                // shows the same "no data" message as an empty file.
                                FileInfo info = new FileInfo(psFileName);
                                if (!info.Exists)
                                {
                                    MessageBox.Show(psFileName + GTranslate2.Translate("22051::does not exists"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    return;
                                }
                                if (info.Length == 0)
                                {
                                    MessageBox.Show(GTranslate2.Translate("22359::Data is not available in the selected file"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    return;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(GTranslate2.Translate("22359::Data is not available in the selected file"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                return;
                            }
                            UploadPreset(psFileName);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                btnUploadPreset.Enabled = true;
                // Focus returns to the location combo, the usual next thing to change.
                cboPresetLoc.Focus();
            }
        }

        /// <summary>
        /// Fills the preset list and the preset locations from the instrument (PRESETLIST), when the
        /// list is empty: one entry per location, the name followed by "*" while the location holds
        /// its factory preset; the location goes into the item's Tag and the ComboItem's value.
        /// </summary>
        private void DownloadPreset()
        {
            try
            {
                // As with the autosequences, the device is only asked when the view is empty.
                // Callers clear the list first to force a reload.
                if (lvwPreset.Items.Count == 0)
                {
                    // The device is asked only if both flags are still set after ConnectWithDevice
                    // has run.
                    ConnectWithDevice(true);
                    if (_fProSimConnected && _ISProSim8)
                    {
                        DisplayHelpWindow(GTranslate2.Translate("22165::Getting presets from ProSim 8, please wait..."), true);
                        // The combo is refilled together with the list, so its entries follow the
                        // list rows in the same order.
                        cboPresetLoc.Items.Clear();
                        // The reply is "location,name,FACTORY|CUSTOM" per line, then "*".
                        string[] strLines = SendPresetCommand("PRESETLIST").Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string strLine in strLines)
                        {
                            string[] strFields = strLine.Split(',');
                            // Lines with fewer than three fields, such as the closing "*", are
                            // skipped. "3,Adult,CUSTOM" gives Tag "3" and text "Adult", while
                            // "4,Neonate,FACTORY" gives text "Neonate*".
                            if (strFields.Length < 3)
                            {
                                continue;
                            }
                            ListViewItem itm = new ListViewItem();
                            itm.Tag = strFields[0].Trim();
                            itm.Text = strFields[1].Trim();
                            if (strFields[2].Trim() == "FACTORY")
                            {
                                itm.Text = itm.Text + "*";
                            }
                            lvwPreset.Items.Add(itm);
                            // The combo entry gets the unmarked name and the location.
                            cboPresetLoc.Items.Add(new ComboItem(strFields[1].Trim(), strFields[0].Trim()));
                        }
                        if (cboPresetLoc.Items.Count > 0)
                        {
                            // The first location is preselected so an upload always has a target.
                            cboPresetLoc.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs even when the list was already filled or no device answered, so the
                // controls always match the list. A freshly filled list has no checked items,
                // which leaves Get and Restore disabled.
                chkSelectAllPresets.Visible = lvwPreset.Items.Count > 0;
                cboPresetLoc.Enabled = cboPresetLoc.Items.Count > 0;
                if (lvwPreset.CheckedItems.Count == 0)
                {
                    btnDownloadPreset.Enabled = false;
                    DeletePreset.Enabled = false;
                }
                DisplayHelpWindow(string.Empty, false);
            }
        }

        /// <summary>
        /// Sends one preset command and returns the reply up to its "*". Over USB what is waiting
        /// is dropped first and 3 empty reads in a row end the wait; over wireless the command is
        /// sent up to 3 times.
        /// </summary>
        private string SendPresetCommand(string strCommand)
        {
            string strReply = string.Empty;
            int intTries = 0;
            uint uiRead = 0;
            if (!_isWireless)
            {
                // Reads and discards anything already waiting, so stale bytes do not mix into this
                // reply.
                _ftdiDevice.ReadDataInString(out uiRead);
                // The USB send is attempted once; a failed send returns an empty reply.
                if (!_ftdiDevice.SendData(strCommand + FTDIDevice.CR + FTDIDevice.LF))
                {
                    return string.Empty;
                }
            }
            // Over USB any data resets the count, so a reply arriving in several pieces keeps the
            // wait going. Wireless resends on each pass and replaces the reply.
            while (intTries < 3)
            {
                if (_isWireless)
                {
                    strReply = _wirelessUtility.SendCommand(strCommand, _delayTime);
                    intTries++;
                }
                else
                {
                    strReply += _ftdiDevice.ReadDataInString(out uiRead);
                    if (uiRead > 0)
                    {
                        intTries = 0;
                    }
                    else
                    {
                        intTries++;
                        System.Threading.Thread.Sleep(TID_IBP);
                    }
                }
                if (strReply.Contains("*"))
                {
                    break;
                }
                Application.DoEvents();
            }
            // On a timeout the reply may lack "*", so callers test for it themselves.
            return strReply;
        }

        /// <summary>
        /// Gets the preset stored in a location (GETPRESET): "MFT_PRESET,&lt;format&gt;", its rows
        /// and "*". Returns the rows' fields in one list and the format in strHeader, or null when
        /// the instrument refused or sent no row.
        /// </summary>
        private string[] GetPreset(string strLocation, out string strHeader)
        {
            // strHeader is set before any return so the out parameter is always assigned.
            strHeader = string.Empty;
            string strReply = SendPresetCommand("GETPRESET=" + strLocation);
            // A "!" prefix is a refusal; a missing "*" means the wait timed out.
            if (strReply.StartsWith("!") || !strReply.Contains("*"))
            {
                return null;
            }
            // The reply "MFT_PRESET,03\r\nA,B\r\nC\r\n*" gives the rows header, "A,B", "C" and
            // "*", so the method returns A, B and C with header "03". Unlike the autosequence
            // parse, no row is filtered by length.
            string[] strRows = strReply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string strData = string.Empty;
            // Row 0 is the header and the last row the "*"; the rows between hold the settings.
            for (int intRow = 1; intRow < strRows.Length - 1; intRow++)
            {
                strData += strRows[intRow] + ",";
            }
            if (strData.Length == 0)
            {
                return null;
            }
            if (strRows[0].Contains("MFT_PRESET"))
            {
                strHeader = strRows[0].Split(',')[1];
            }
            // The trailing comma is cut before splitting so no empty last field appears.
            return strData.Substring(0, strData.Length - 1).Split(',');
        }

        /// <summary>
        /// The preset file for a name given in the file-name dialog, in the library's Presets
        /// folder; ".ppr" is added unless the name has it.
        /// </summary>
        private string GetPresetFileName(string strName)
        {
            // The test ignores case, so "Adult.PPR" is kept as is, while "Adult" becomes
            // "Adult.ppr".
            if (!strName.EndsWith(".ppr", StringComparison.OrdinalIgnoreCase))
            {
                strName = strName + ".ppr";
            }
            return GetProSimMiniLibraryPath() + @"\Presets\" + strName;
        }

        /// <summary>
        /// The preset tab's refresh follows the same sequence as the autosequence refresh.
        /// </summary>
        private void lnkRefreshPresets_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link and the tab stay disabled while DownloadPreset talks to the device.
            lnkRefreshPresets.Enabled = false;
            tabMFTMiniPulgIn.Enabled = false;

            // The list, the path box and all four connection icons are reset before the presets
            // are reloaded.
            lvwPreset.Clear();
            txtUploadPresetFile.Clear();
            picbAUSB.Visible = false;
            picbAZIG.Visible = false;
            picbpUSB.Visible = false;
            picbpZIG.Visible = false;
            DownloadPreset();

            tabMFTMiniPulgIn.Enabled = true;
            lnkRefreshPresets.Enabled = true;
        }

        /// <summary>
        /// Each change to an item's Checked raises lvwPreset_ItemChecked, which updates the
        /// buttons.
        /// </summary>
        private void SelectAllPresets_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tabMFTMiniPulgIn.Enabled = false;

                // Only the modified presets are checked; factory presets (marked "*") cannot be
                // selected. When fInit is set, the item handler is the one clearing this box.
                if (!fInit)
                {
                    foreach (ListViewItem lvi in lvwPreset.Items)
                    {
                        if (!lvi.Text.EndsWith("*"))
                        {
                            lvi.Checked = chkSelectAllPresets.Checked;
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
            }
        }

        private void lvwPreset_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                // Clears the selection highlight so only the check marks show what is chosen.
                foreach (ListViewItem lvi in lvwPreset.Items)
                {
                    lvi.Selected = false;
                }

                // A factory preset cannot be selected: its check is taken back at once.
                if (e.Item.Checked && e.Item.Text.EndsWith("*"))
                {
                    // Unchecking here raises this handler again for an unchecked item, and that
                    // second call clears select-all and sets the buttons.
                    e.Item.Checked = false;
                    return;
                }
                if (!e.Item.Checked)
                {
                    // fInit keeps the select-all handler from unchecking every item.
                    fInit = true;
                    chkSelectAllPresets.Checked = false;
                    fInit = false;
                }

                // Get and Restore take any number of presets, Modify exactly one.
                btnDownloadPreset.Enabled = lvwPreset.CheckedItems.Count > 0;
                DeletePreset.Enabled = lvwPreset.CheckedItems.Count > 0;
                btnModifyPreset.Enabled = lvwPreset.CheckedItems.Count == 1;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gets the checked presets from ProSim and saves each as a .ppr file under the names the
        /// file-name dialog gives.
        /// </summary>
        private void btnDownloadPreset_Click(object sender, EventArgs e)
        {
            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                btnDownloadPreset.Enabled = false;
                // Needs a live link and at least one checked preset; otherwise the else branch
                // explains why.
                if (_fProSimConnected && _ISProSim8 && lvwPreset.CheckedItems.Count > 0)
                {
                    // The names are gathered up front so the file-name dialog can list every
                    // checked preset at once.
                    List<string> lstNames = new List<string>();
                    string[] strFileNames = null;
                    string strSavedNames = string.Empty;
                    string strFailedNames = string.Empty;
                    string strFirstFile = string.Empty;
                    // intIndex advances for every checked item, failed ones included, so it stays
                    // aligned with the dialog's names. With three checked presets where the second
                    // fails, names 0 and 2 are used.
                    int intIndex = -1;
                    foreach (ListViewItem lvi in lvwPreset.CheckedItems)
                    {
                        lstNames.Add(lvi.Text);
                    }
                    DisplayHelpWindow(GTranslate2.Translate("22165::Getting presets from ProSim 8, please wait..."), true);
                    foreach (ListViewItem lvi in lvwPreset.CheckedItems)
                    {
                        intIndex++;
                        string strHeader;
                        string[] strDatas = GetPreset(lvi.Tag.ToString(), out strHeader);
                        if (strDatas == null)
                        {
                            // Failed names are joined as "name, "; the last ", " is cut when the
                            // message is built.
                            strFailedNames = strFailedNames + lvi.Text + ", ";
                            continue;
                        }
                        // As for the autosequences, the names of all checked presets are asked
                        // once, after the first one came; cancelling saves nothing.
                        if (strFileNames == null)
                        {
                            AskFileNames askPresetFileForms = new AskFileNames(lstNames, false, 0);
                            DisplayHelpWindow("", false);
                            askPresetFileForms.ShowDialog();
                            // Cancel returns at once, and the finally block restores the controls.
                            if (askPresetFileForms.CancelClicked)
                            {
                                askPresetFileForms.Dispose();
                                return;
                            }
                            strFileNames = askPresetFileForms.GetFileNames();
                            askPresetFileForms.Dispose();
                            // The wait window comes back for the remaining presets.
                            DisplayHelpWindow(GTranslate2.Translate("22165::Getting presets from ProSim 8, please wait..."), true);
                        }
                        string strFile = GetPresetFileName(strFileNames[intIndex]);
                        SaveToXML(strDatas, strFile, strHeader);
                        // The first saved file is remembered for the path box.
                        if (strFirstFile.Length == 0)
                        {
                            strFirstFile = strFile;
                        }
                        strSavedNames = strSavedNames + "'" + strFileNames[intIndex] + "', ";
                    }

                    string message = string.Empty;
                    MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                    // Saved names are listed as "'A', 'B'" with the folder path. Failures are
                    // added on a new line and switch the icon to Stop, so a mixed result shows
                    // both parts.
                    if (strSavedNames.Length > 0)
                    {
                        // The first saved file goes into the path box, ready to upload.
                        txtUploadPresetFile.Text = strFirstFile;
                        txtUploadPresetFile.Select(txtUploadPresetFile.Text.Length, 0);
                        message = GTranslate2.Translate("22083::Presets") + " " + strSavedNames.Substring(0, strSavedNames.Length - 2) + GTranslate2.Translate("22445:: saved at location ") + GetProSimMiniLibraryPath() + @"\Presets";
                    }
                    if (strFailedNames.Length > 0)
                    {
                        if (message.Length > 0)
                        {
                            message += Environment.NewLine;
                        }
                        message = message + GTranslate2.Translate("22426::Failed to get preset from ProSim 8") + " " + strFailedNames.Substring(0, strFailedNames.Length - 2);
                        icon = MessageBoxIcon.Stop;
                    }
                    DisplayHelpWindow("", false);
                    MessageBox.Show(message, GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                else
                {
                    DisplayHelpWindow("", false);
                    // With a live link and an empty list, no message appears.
                    if (!_fProSimConnected || !_ISProSim8)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwPreset.Items.Count > 0 && lvwPreset.CheckedItems.Count == 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22069::No preset is selected. Please select preset and try again."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                // Get is re-enabled here even if nothing remains checked.
                btnDownloadPreset.Enabled = true;
            }
        }

        /// <summary>
        /// Gets the checked preset, saves it as a .ppr file and opens it in the host program's
        /// preset editor ("/b"), with the device link closed while the host program runs.
        /// </summary>
        private void btnModifyPreset_Click(object sender, EventArgs e)
        {
            bool _isWirelessModifyPreset = false;
            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                btnModifyPreset.Enabled = false;
                // Needs a live link and exactly one checked preset.
                if (_fProSimConnected && _ISProSim8 && lvwPreset.CheckedItems.Count == 1)
                {
                    ListViewItem lvi = lvwPreset.CheckedItems[0];
                    DisplayHelpWindow(GTranslate2.Translate("22165::Getting presets from ProSim 8, please wait..."), true);
                    string strHeader;
                    string[] strDatas = GetPreset(lvi.Tag.ToString(), out strHeader);
                    if (strDatas != null)
                    {
                        // The dialog offers the item's list text as the default name.
                        AskFileNames files = new AskFileNames(new List<string> { lvi.Text }, false, 0);
                        DisplayHelpWindow("", false);
                        files.ShowDialog();
                        if (!files.CancelClicked)
                        {
                            // The name becomes a path in the library's Presets folder; see
                            // GetPresetFileName.
                            string strPresetFileName = GetPresetFileName(files.GetFileNames()[0]);
                            files.Dispose();
                            SaveToXML(strDatas, strPresetFileName, strHeader);
                            // Nothing is opened unless CheckProSimFullPlugInExists succeeds,
                            // though the file is already saved.
                            if (CheckProSimFullPlugInExists())
                            {
                                if (!_isWireless)
                                {
                                    _ftdiDevice.DisConnect();
                                }
                                else
                                {
                                    // The wireless disconnect also clears both connection flags;
                                    // the USB path keeps them.
                                    _wirelessUtility.DisconnectWireless();
                                    _fProSimConnected = _ISProSim8 = false;
                                }
                                if (StartProcess("Ansur", "/b", strPresetFileName))
                                {
                                    txtUploadPresetFile.Text = strPresetFileName;
                                    txtUploadPresetFile.Select(txtUploadPresetFile.Text.Length, 0);
                                }
                                else
                                {
                                    MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }
                                // Once StartProcess returns, the link is reopened the same way it
                                // was closed.
                                DisplayHelpWindow("Please wait...", true);
                                if (!_isWireless)
                                {
                                    _ftdiDevice.Connect(_strInstrumentInfo);
                                }
                                else
                                {
                                    // As after a wireless autosequence modify: reconnect, then
                                    // reload the list, which leaves nothing checked.
                                    _isWirelessModifyPreset = true;
                                    _isWireless = false;
                                    if (_wirelessUtility.ConnectWireless())
                                    {
                                        ConnectWithDevice(true);
                                    }
                                    // The preset list is reloaded only when the reconnect set
                                    // _isWireless again.
                                    if (_isWireless)
                                    {
                                        lvwPreset.Clear();
                                        DownloadPreset();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                        else
                        {
                            files.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show(GTranslate2.Translate("22426::Failed to get preset from ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    DisplayHelpWindow("", false);
                    // The messages are checked in this order; with a live link and an empty list,
                    // none of them appears.
                    if (!_fProSimConnected || !_ISProSim8)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwPreset.Items.Count > 0 && lvwPreset.CheckedItems.Count == 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22069::No preset is selected. Please select preset and try again."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (lvwPreset.Items.Count > 0 && lvwPreset.CheckedItems.Count > 1)
                    {
                        MessageBox.Show(GTranslate2.Translate("22088::Please select only one preset for modification"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow("", false);
                // After a wireless modify, Modify stays disabled until a single preset is checked
                // again.
                if (!_isWirelessModifyPreset)
                {
                    btnModifyPreset.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Puts the factory preset back into each checked location (PRESETDEL), after asking, and
        /// reloads the list.
        /// </summary>
        private void DeletePreset_Click(object sender, EventArgs e)
        {
            try
            {
                tabMFTMiniPulgIn.Enabled = false;
                // Needs a filled list and a live link; an empty list with a live link shows
                // nothing.
                if (lvwPreset.Items.Count > 0 && _fProSimConnected && _ISProSim8)
                {
                    if (lvwPreset.CheckedItems.Count > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(GTranslate2.Translate("22070::Are you sure, you want to restore the selected presets in ProSim 8?"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                        {
                            DisplayHelpWindow(GTranslate2.Translate("22164::Restoring presets in ProSim 8, please wait..."), true);
                            bool boolRestored = true;
                            // A reply without "*" marks the run as failed, but the remaining
                            // locations are still sent.
                            foreach (ListViewItem lvi in lvwPreset.CheckedItems)
                            {
                                if (!SendPresetCommand("PRESETDEL=" + lvi.Tag.ToString()).Contains("*"))
                                {
                                    boolRestored = false;
                                }
                            }
                            // The reloaded list marks the restored locations as factory presets
                            // again.
                            lvwPreset.Clear();
                            DownloadPreset();
                            DisplayHelpWindow(string.Empty, false);
                            if (boolRestored)
                            {
                                MessageBox.Show(GTranslate2.Translate("22076::Presets are reset successfully in ProSim 8"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            else
                            {
                                MessageBox.Show(GTranslate2.Translate("22078::Failed to reset Presets in ProSim 8. Please try again"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GTranslate2.Translate("22072::No preset is selected to restore"), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else if (!_fProSimConnected || !_ISProSim8)
                {
                    MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22073::Preset"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception) { }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
                // Unchecks whatever is still checked, for example after No. Each uncheck raises
                // lvwPreset_ItemChecked, which leaves Get, Restore and Modify disabled once none
                // remain.
                foreach (ListViewItem lvi in lvwPreset.CheckedItems)
                {
                    lvi.Checked = false;
                }
            }
        }
    }
}
