using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Ansur_Wifi_Utility;
using System.Linq;
using AnsurProSimVti;
namespace BraviVan
{
    partial class MainScreen
    {
        private void EnableTestResultsButtons(bool isEnabled)
        {
            this.btnDownloadData.Enabled = isEnabled;
            this.btnDeleteData.Enabled = isEnabled;
            this.btnBrowsePrintFile.Enabled = isEnabled;
        }
     
        /// <summary>
        /// Ctrl+T, A, P and R pick tabs 0 to 3. The TabCount checks keep SelectTab from getting an
        /// index past the last tab, which would throw.
        /// </summary>
        private void tabMFTMiniPulgIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.T)
                {
                    this.tabMFTMiniPulgIn.SelectTab(0);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.A && this.tabMFTMiniPulgIn.TabCount > 1)
                {
                    this.tabMFTMiniPulgIn.SelectTab(1);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.P && this.tabMFTMiniPulgIn.TabCount > 2)
                {
                    this.tabMFTMiniPulgIn.SelectTab(2);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.R && this.tabMFTMiniPulgIn.TabCount > 3)
                {
                    this.tabMFTMiniPulgIn.SelectTab(3);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.U)
                {
                    // Ctrl+U releases the USB link before AnsurMLC is started with /fwuProSim. The
                    // link is restored afterwards only if it was up before.
                    if (_fProSimConnected)
                    {
                        _ftdiDevice.DisConnect();
                    }
                    Application.DoEvents();
                    StartProcess("AnsurMLC", "/fwuProSim", string.Empty);
                    Application.DoEvents();
                    if (_fProSimConnected)
                    {
                        // Cleared before reconnecting, since the link was dropped above.
                        this._fProSimConnected = false;
                        ConnectWithDevice(_ISProSim8);
                    }
                    e.Handled = true;
                }
            }
        }

        private void txtSelFileName_KeyDown(object sender, KeyEventArgs e)
        {
            // Matched keys never reach the text box. KeyData includes the modifier bits, so 106
            // matches only when no modifier is held. The KeyValue tests ignore Shift, Ctrl and
            // Alt.
            if (e.KeyCode == Keys.Divide ||
                e.KeyCode == Keys.OemBackslash ||
                e.KeyCode == Keys.OemPipe ||
                e.KeyCode == Keys.OemQuestion ||
                e.KeyCode == Keys.OemQuotes ||
                e.KeyCode == Keys.OemSemicolon ||
                Convert.ToInt32(e.KeyData) == 106 ||
                Convert.ToInt32(e.KeyValue) == 190 ||
                Convert.ToInt32(e.KeyValue) == 188 ||
                Convert.ToInt32(e.KeyValue) == 186)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void txtSelPrintFileName_TextChanged(object sender, EventArgs e)
        {
            // Print is enabled only while a file name is present. The three handlers below apply
            // the same rule to their upload buttons.
            this.btnPrint.Enabled = this.txtSelPrintFileName.Text != string.Empty;
        }

        private void txtAutoSeq_TextChanged(object sender, EventArgs e)
        {
            this.btnUploadAutoSeq.Enabled = this.txtAutoSeq.Text != string.Empty;
        }

        private void txtRCurveFile_TextChanged(object sender, EventArgs e)
        {
            this.btnUploadRCurve.Enabled = this.txtRCurveFile.Text != string.Empty;
        }

        private void txtUploadPresetFile_TextChanged(object sender, EventArgs e)
        {
            this.btnUploadPreset.Enabled = this.txtUploadPresetFile.Text != string.Empty;
        }
        
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Set once the wireless link has been handed over to Ansur. It keeps finally from
            // turning Start back on.
            bool isPressedCloseIWU = false;
            try
            {
                // The tab and Start stay disabled for the whole run, and finally turns them back
                // on.
                this.tabMFTMiniPulgIn.Enabled = false;
                this.btnStart.Enabled = false;
                string strPasFile = string.Empty;
                int intIsRepeat = 0;
                string filelocation = string.Empty;
                // Only one checked autosequence may run. Returning here still goes through
                // finally.
                if (this.lvwAutoSeqName.CheckedItems.Count > 1)
                {
                    MessageBox.Show(GTranslate2.Translate("22424::More than one Autosequence cannot execute"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return;
                }

                // Needs a connected ProSim 8 and at least one checked item. The else branch tells
                // which condition failed.
                if (this._fProSimConnected && this._ISProSim8 && this.lvwAutoSeqName.CheckedItems.Count > 0)
                {
                    int index = -1;
                    List<string> selectedItems = new List<string>();
                    string countNosuccess = string.Empty;
                    string isSuccessAuto = string.Empty;
                    DisplayHelpWindow(GTranslate2.Translate("22160::Getting autosequence from ProSim 8, please wait..."), true);
                    foreach (ListViewItem item in this.lvwAutoSeqName.CheckedItems)
                    {
                        // A trailing "*" in the list text is not part of the name. The Tag holds
                        // the value sent with GETAUTOSEQ.
                        if (item.Text.EndsWith("*"))
                        {
                            selectedItems.Add(item.Text.Remove(item.Text.Length - 1, 1));
                        }
                        else
                        {
                            selectedItems.Add(item.Text);
                        }
                    }
                    foreach (ListViewItem itemCheckBox in this.lvwAutoSeqName.CheckedItems)
                    {
                        index = index + 1;
                        bool retValWriteStatus = false;
                        // Over wireless the request goes out inside the read loop, so sending
                        // counts as done here.
                        if (_isWireless)
                        {
                            retValWriteStatus = true;
                        }
                        else
                        {
                            // Up to three sends over USB, stopping at the first that succeeds.
                            for (int j = 0; j < 3; j++)
                            {
                                retValWriteStatus = this._ftdiDevice.SendData("GETAUTOSEQ=" + itemCheckBox.Tag.ToString() + "\r\n");
                                if (retValWriteStatus)
                                {
                                    break;
                                }
                            }
                        }
                        if (retValWriteStatus)
                        {
                            string strAutoSeqInLines = string.Empty;
                            int maxTry = 0;
                            // The reply is complete once it holds "*". Over USB, reads are
                            // appended. A read with data resets maxTry, and three empty reads in a
                            // row end the wait, each empty read followed by a TID_IBP sleep. Over
                            // wireless, each pass sends the command again and replaces the text,
                            // so three passes without "*" end the wait.
                            while (true)
                            {
                                uint retBytes = 0;
                                if (_isWireless)
                                {
                                    strAutoSeqInLines = _wirelessUtility.SendCommand("GETAUTOSEQ=" + itemCheckBox.Tag.ToString(), TID_IBP);
                                    maxTry++;
                                }
                                else
                                {
                                    strAutoSeqInLines += this._ftdiDevice.ReadDataInString(out retBytes);
                                }
                                if (strAutoSeqInLines.Contains("*"))
                                {
                                    break;
                                }

                                if (!_isWireless)
                                {
                                    if (retBytes > 0)
                                    {
                                        maxTry = 0;
                                    }
                                    else
                                    {
                                        maxTry++;
                                        Thread.Sleep(TID_IBP);
                                    }
                                }
                                if (maxTry >= 3)
                                {
                                    break;
                                }
                                Application.DoEvents();
                            }

                            // REPEAT anywhere in the reply sets the repeat field passed to Ansur
                            // to 1.
                            intIsRepeat = 0;
                            if (strAutoSeqInLines.Contains("REPEAT"))
                            {
                                intIsRepeat = 1;
                            }

                            // An empty reply, or one starting with "!", counts as a failure for
                            // this item.
                            if (!strAutoSeqInLines.StartsWith("!") && strAutoSeqInLines.Length > 0)
                            {
                                if (itemCheckBox.Text.EndsWith("*"))
                                {
                                    isSuccessAuto = isSuccessAuto + itemCheckBox.Text.Remove(itemCheckBox.Text.Length - 1, 1) + ", ";
                                }
                                else
                                {
                                    isSuccessAuto = isSuccessAuto + itemCheckBox.Text + ", ";
                                }
                                DisplayHelpWindow(string.Empty, false);

                                string[] prefixAutoSeqInLines = strAutoSeqInLines.Split(new[] { "\r\n" },
                                    StringSplitOptions.RemoveEmptyEntries);
                                string validatePrefixAutoSeq = string.Empty;
                                for (int k = 2; k < prefixAutoSeqInLines.Length - 1; k++)
                                {
                                    if (prefixAutoSeqInLines[k].Length > 50)
                                    {
                                       validatePrefixAutoSeq += prefixAutoSeqInLines[k];
                                       if (prefixAutoSeqInLines[k].Split(',').Length == 65)
                                       {
                                           validatePrefixAutoSeq += ",";
                                       }
                                       validatePrefixAutoSeq += ",";
                                    }
                                }
                                if (validatePrefixAutoSeq.Length > 0)
                                {
                                    validatePrefixAutoSeq = validatePrefixAutoSeq.Substring(0, validatePrefixAutoSeq.Length - 1);
                                }
                                // When no line was kept, this is a single empty field, not an
                                // empty array.
                                string[] finalPrefixAutoSeqInLines = validatePrefixAutoSeq.Split(',');
                                string s_val = string.Empty;
                                if (prefixAutoSeqInLines[0] != null && prefixAutoSeqInLines[0].Contains(
                                    "MFT_AUTOSEQUENCE"))
                                {
                                    s_val = prefixAutoSeqInLines[0].Split(',')[1];
                                }
                                // The path is library
                                // path\Autosequence\<name>_dd_MM_yyyy_HH_mm_ss.pas, with HH from
                                // 00 to 23. Two runs of the same item within one second write the
                                // same file.
                                strPasFile = GetProSimMiniLibraryPath() + "\\Autosequence\\" +
                                             itemCheckBox.Text.Replace("*", string.Empty) + "_" +
                                             System.DateTime.Now.Day.ToString("00") + "_" +
                                             System.DateTime.Now.Month.ToString("00") + "_" +
                                             System.DateTime.Now.Year.ToString("0000") + "_" +
                                             System.DateTime.Now.Hour.ToString("00") + "_" +
                                             System.DateTime.Now.Minute.ToString("00") + "_" +
                                             System.DateTime.Now.Second.ToString("00") + ".pas";
                                SaveToXML(finalPrefixAutoSeqInLines, strPasFile, s_val);

                                if (CheckProSimFullPlugInExists())
                                {
                                    // The link to ProSim is released before Ansur starts and
                                    // opened again after StartProcess returns.
                                    if (!_isWireless)
                                    {
                                        if (this._ftdiDevice != null)
                                        {
                                            this._ftdiDevice.DisConnect();
                                        }
                                    }
                                    else
                                    {
                                        if (this._wirelessUtility != null)
                                        {
                                            this._wirelessUtility.DisconnectWireless();
                                            _fProSimConnected = _ISProSim8 = false;
                                        }
                                    }
                                    // The arguments are "/a", then the .pas path directly followed
                                    // by "/h /r", the instrument info, "%", the repeat flag 0 or
                                    // 1, "%" and the item Tag.
                                    if (
                                        !StartProcess("Ansur", "/a", strPasFile + "/h /r" + this._strInstrumentInfo + "%" + intIsRepeat + "%" + itemCheckBox.Tag.ToString()))
                                    {
                                        MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."),
                                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    }
                                    DisplayHelpWindow("Please wait...", true);
                                    if (!_isWireless)
                                    {
                                        if (this._ftdiDevice != null)
                                        {
                                            this._ftdiDevice.Connect(this._strInstrumentInfo);
                                        }
                                    }
                                    else
                                    {
                                        // _isWireless is cleared so that the test below sees only
                                        // what the reconnect sets.
                                        isPressedCloseIWU = true;
                                        _isWireless = false;
                                        if (this._wirelessUtility != null && this._wirelessUtility.ConnectWireless())
                                        {
                                            ConnectWithDevice(true);
                                        }
                                        if (_isWireless)
                                        {
                                            // Update autosequences list after disconnecting from AWU.
                                            UpdateAutoSeqNames();
                                            btnStart.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."),
                                        GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }
                            }
                            else
                            {
                                // Failed items are listed without the trailing "*", each followed
                                // by ", ". The last ", " is cut further down.
                                if (itemCheckBox.Text.EndsWith("*"))
                                {
                                    countNosuccess = countNosuccess + itemCheckBox.Text.Remove(
                                        itemCheckBox.Text.Length - 1, 1) + ", ";
                                }
                                else
                                {
                                    countNosuccess = countNosuccess + itemCheckBox.Text + ", ";
                                }
                            }
                        }
                        else
                        {
                            if (itemCheckBox.Text.EndsWith("*"))
                            {
                                countNosuccess = countNosuccess + itemCheckBox.Text.Remove(
                                    itemCheckBox.Text.Length - 1, 1) + ", ";
                            }
                            else
                            {
                                countNosuccess = countNosuccess + itemCheckBox.Text + ", ";
                            }
                        }
                    }

                    string combine_diskItem = string.Empty;
                    if (isSuccessAuto.Length > 0)
                    {
                        isSuccessAuto = isSuccessAuto.Substring(0, isSuccessAuto.Length - 2);
                    }
                    if (countNosuccess.Length > 0)
                    {
                        countNosuccess = countNosuccess.Substring(0, countNosuccess.Length - 2);

                        if (combine_diskItem.Length > 0)
                        {
                            combine_diskItem += Environment.NewLine;
                        }
                        combine_diskItem = combine_diskItem + GTranslate2.Translate("22030::Failed to get autosequences ") + " " + countNosuccess;
                    }
                    DisplayHelpWindow(string.Empty, false);
                    if (combine_diskItem.Length > 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22425::Failed to start autosequence from ProSim 8"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    DisplayHelpWindow(string.Empty, false);
                    // When the list is empty and nothing is checked, no message is shown.
                    if (!this._fProSimConnected || !this._ISProSim8)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (this.lvwAutoSeqName.Items.Count > 0 && this.lvwAutoSeqName.CheckedItems.Count == 0)
                    {
                        MessageBox.Show(GTranslate2.Translate("22032::No autosequence is selected. Please select autosequences and try again."), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the run ends in the same generic failure message.
                MessageBox.Show(GTranslate2.Translate("22425::Failed to start autosequence from ProSim 8"), GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            finally
            {
                this.tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
                // Enable start button. It will be disabled only if valid autosequence is clicked.
                if (!isPressedCloseIWU)
                {
                    this.btnStart.Enabled = true;
                }
            }
        }
        
        private void lvwAutoSeqName_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Clicking a row toggles its check box instead of leaving it selected. Clearing
            // Selected raises ItemSelectionChanged again. _boolProgress makes those nested calls
            // do nothing; without it each one would toggle another item. The preset handler below
            // shares the same flag.
            if (!_boolProgress)
            {
                this._boolProgress = true;

                if (e.Item.Checked)
                {
                    e.Item.Checked = false;
                }
                else
                {
                    e.Item.Checked = true;
                }           

                foreach (ListViewItem lstThisItem in this.lvwAutoSeqName.Items)
                {
                    lstThisItem.Selected = false;
                }

                this._boolProgress = false;
            }
        }
        
        private void lvwPreset_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!_boolProgress)
            {
                this._boolProgress = true;
                if (e.Item.Checked)
                {
                    e.Item.Checked = false;
                }
                else
                {
                    e.Item.Checked = true;
                }
                foreach (ListViewItem lstThisItem in this.lvwPreset.Items)
                {
                    lstThisItem.Selected = false;
                }
                this._boolProgress = false;
            }
        }

        private void btnDelRCurve_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons and the tab stay off until finally, which turns them back on
                // whatever path is taken.
                btnCreateNewRCurve.Enabled = false;
                tabMFTMiniPulgIn.Enabled = false;
                btnDelRCurve.Enabled = false;
                if (DialogResult.Yes ==
                    MessageBox.Show(GTranslate2.Translate("22435::Are you sure, you want to delete all custom R-Curves from ProSim 8?"),
                        this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                {
                    this.ConnectWithDevice(false);
                    tabMFTMiniPulgIn.Enabled = false;
                    if (this._fProSimConnected)
                    {
                        if (_isWireless)
                        {
                            // Over wireless, success is a reply that contains "*" anywhere.
                            string retVal = _wirelessUtility.SendCommand("RCURVEDELALL", this._delayTime);
                            if (retVal.Contains("*"))
                            {
                                MessageBox.Show(GTranslate2.Translate("22436::Custom R-Curves are deleted successfully"),
                                   this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            else
                            {
                                MessageBox.Show(GTranslate2.Translate("22437::Failed to delete custom R-Curves"),
                                 this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                        else
                        {
                            this._ftdiDevice.SendData("RCURVEDELALL\r\n");
                            // Over USB there is one read after TID_AUS, then up to 30 more, each
                            // followed by another TID_AUS sleep. Only a read whose first byte is
                            // '*' counts as success; a '*' later in the same read does not.
                            Thread.Sleep(TID_AUS);
                            Application.DoEvents();

                            uint bytesRead;
                            int intiCount = 30;
                            byte[] rxStatus = this._ftdiDevice.ReadData(out bytesRead);
                            while ((rxStatus.Length <= 0
                                    || rxStatus[0] != '*')
                                   && intiCount != 0)
                            {
                                rxStatus = this._ftdiDevice.ReadData(out bytesRead);
                                Thread.Sleep(TID_AUS);
                                Application.DoEvents();
                                intiCount--;
                            }
                            if (rxStatus.Length > 0 && rxStatus[0] == '*')
                            {
                                MessageBox.Show(GTranslate2.Translate("22436::Custom R-Curves are deleted successfully"),
                                this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            else
                            {
                                MessageBox.Show(GTranslate2.Translate("22437::Failed to delete custom R-Curves"),
                                 this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                    }
                    else
                    {
                        // No message is shown when the connect attempt was cancelled.
                        if (!this._ftdiDevice.IsCanceled)
                        {
                            MessageBox.Show(GTranslate2.Translate("22038::Instrument not found. Please check that ProSim 8 is connected and powered ON."),
                            this.tabMFTMiniPulgIn.TabPages[this.tabMFTMiniPulgIn.SelectedIndex].Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                }
                               
            }
            catch (Exception)
            {
            }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                btnDelRCurve.Enabled = true;
                btnCreateNewRCurve.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
            }
        }

        private void ChkSelAll_TID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While TID_sel is set, changing the box leaves the items as they are.
                if (!TID_sel)
                {
                    foreach (ListViewItem listItem in listviewTID.Items)
                    {
                        listItem.Checked = ChkSelAll_TID.Checked;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drops both the USB and the wireless link and clears the flags. ListView.Clear
            // removes the columns too, so they must be added again before the lists are refilled.
            this._ftdiDevice.DisConnect();
            this._fProSimConnected = false;
            this._ISProSim8 = false;
            this.lvwAutoSeqName.Clear();
            this.lvwPreset.Clear();
            this.cboPresetLoc.Items.Clear();

            this._wirelessUtility.DisconnectWireless();
            this._isWireless = false;

            // Updating the labels to display please connect message.
            this.lblConnectMsg.Visible = true;
            this.lblConnectMsg2.Visible = true;

            // Disable all the features in Autosequence & Preset tab.
            this.btnModifyAutoSeq.Enabled = false;
            this.btnModifyPreset.Enabled = false;
            this.btnDownloadPreset.Enabled = false;
            this.btnDownloadAutoSeq.Enabled = false;
            this.btnStart.Enabled = false;
            this.btnDeleteAll.Enabled = false;
            this.DeletePreset.Enabled = false;
            this.btnDeleteSelAutoSeq.Enabled = false;
            this.chkSelectAllPresets.Visible = false;
            this.chkSelectAllAutoSeq.Visible = false;
            this.cboPresetLoc.Enabled = false;
            this.picbAUSB.Visible = false;
            this.picbAZIG.Visible = false;
            this.picbpZIG.Visible = false;
            this.picbpUSB.Visible = false;
            // The refresh links are moved to the right edge of their lists.
            this.llbRefresh.Left = this.lvwAutoSeqName.Left + this.lvwAutoSeqName.Width - this.llbRefresh.Width;
            this.lnkRefreshPresets.Left = this.lvwPreset.Left + this.lvwPreset.Width - this.lnkRefreshPresets.Width;
            this.llbRefresh.Visible = true;
            this.lnkRefreshPresets.Visible = true;
        }

        private void TxtPrintTitle_TextChanged(object sender, EventArgs e)
        {

        }               

        private void lblSelectedFileName_Click(object sender, EventArgs e)
        {

        }

        private void lvwAutoSeqName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listviewTID_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listviewOPID_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listviewOPID_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void grpAutoSeq_Enter(object sender, EventArgs e)
        {

        }

        private void txtSelFileName_TextChanged(object sender, EventArgs e)
        {

        }
        private void btnLoadRCurve_Click(object sender, EventArgs e)
        {
            string readCurves = string.Empty;
            try
            {
                List<string> curves = new List<string>();
                uint bytesRead;
                this.ConnectWithDevice(true);
                Thread.Sleep(TID_AUS);
                // Curves are read over USB only, and only from a ProSim 8.
                if (this._fProSimConnected && this._ISProSim8)
                {
                    this.DisplayHelpWindow("Loading R-Curve files", true);

                    // The reply to REMOTE is read and dropped before QURCURVES is sent.
                    if (this._ftdiDevice.SendData("REMOTE\r\n"))
                    {
                        Thread.Sleep(TID_ECG);
                        readCurves = this._ftdiDevice.ReadDataInString(out bytesRead);
                        Thread.Sleep(TID_AUS);
                        if (this._ftdiDevice.SendData("QURCURVES\r\n"))
                        {
                            Thread.Sleep(TID_ECG);
                            readCurves = this._ftdiDevice.ReadDataInString(out bytesRead);
                            // Convert.ToInt32 allows leading and trailing white space, so "12\r\n"
                            // reads as 12. Any other text throws, and the catch goes on to
                            // finally.
                            int NoOfCurves = Convert.ToInt32(readCurves);
                            if (NoOfCurves > 0)
                            {
                                readCurves = NoOfCurves.ToString("00");
                                NoOfCurves = Convert.ToInt32(readCurves);
                                Thread.Sleep(TID_AUS);
                                // Curves are numbered from 00, so a count of 3 sends QURCURVE=00,
                                // 01 and 02. One entry is added per curve even when a send fails;
                                // that entry repeats the last reply read.
                                for (int i = 0; i < NoOfCurves; i++)
                                {
                                    if (this._ftdiDevice.SendData("QURCURVE=" +
                                                                 i.ToString("00") + "\r\n"))
                                    {
                                        Thread.Sleep(TID_AUS);
                                        readCurves = this._ftdiDevice.ReadDataInString(out bytesRead);
                                        Thread.Sleep(TID_AUS);
                                    }
                                    Thread.Sleep(TID_AUS);
                                    curves.Add(readCurves);
                                }
                                this.DisplayHelpWindow(string.Empty, false);
                                AskRCurvesNames askRCurvesNames = new AskRCurvesNames(curves);
                                askRCurvesNames.ShowDialog();
                                askRCurvesNames.Dispose();
                            }
                            else
                            {
                                // Reached for a count of zero or less.
                                MessageBox.Show("No custom R-Curves available in ProSim 8", GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            Thread.Sleep(TID_ECG);
                        }
                        else
                        {
                            MessageBox.Show("Failed to load the custom R-Curves", GTranslate2.Translate("22003::R-Curve"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    // LOCAL is sent whenever REMOTE was tried, even when REMOTE itself failed to
                    // send.
                    if (this._ftdiDevice.SendData("LOCAL\r\n"))
                    {
                        Thread.Sleep(TID_AUS);
                    }
                }
                else
                {
                    this.DisplayHelpWindow(string.Empty, false);
                    MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."), GTranslate2.Translate("22033::Instrument"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Reads the replies to both LOCALs, so that their "*" is not taken as the end of a
                // later reply.
                this._ftdiDevice.SendReceiveCommand("LOCAL\r\n", 1);
                this.DisplayHelpWindow(string.Empty, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
