/*
 * Drives the autosequence tab of the main form. It launches an external process to create a
 * sequence, uploads .pas sequence files to the connected instrument, lists the sequences stored
 * there in lvwAutoSeqName, and deletes selected or all custom ones. Each device exchange sends a
 * text command, either over the wired link (_ftdiDevice) or through _wirelessUtility, and then
 * polls the reply for a marker: "%" for readiness and "*" for completion. Polling gives up after
 * three tries; in wired mode only reads that bring no bytes count as tries. Handlers disable
 * tabMFTMiniPulgIn while working and restore it in finally, and they pump Application.DoEvents
 * between polls. UpdateAutoSeqNames reloads only an empty list, so callers clear the list first
 * and then restore check marks by matching tags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using AnsurProSimVti;
using System.Diagnostics;
using Ansur_Wifi_Utility;

namespace BraviVan
{
    /// <summary>
    /// Main Screen
    /// </summary>
    partial class MainScreen : Form
    {
        #region Event Handling

        /// <summary>
        /// This event handling is to create new auto sequence.
        /// The Ansur application is launched in autosequence mode
        /// when the ProSim 6/8 plug-in is installed.
        /// 
        /// Property : Create New Autosequence
        /// Input    : Mouse Click
        /// Output   : 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateNewAutoSeq_Click(object sender, EventArgs e)
        {
            // Any exception is swallowed here, but the finally block still runs, so the tab and
            // button are always re-enabled.
            try
            {
                // Disabling the tab and this button stops a second click from starting another
                // launch while this handler runs.
                tabMFTMiniPulgIn.Enabled = false;
                btnCreateNewAutoSeq.Enabled = false;

                // The external process starts with the "/a" switch only when
                // CheckProSimFullPlugInExists reports true. Otherwise only the information message
                // appears and nothing is launched.
                if (CheckProSimFullPlugInExists()) //ProSim 6/8 Full PlugIn Exists
                    StartProcess("Ansur", "/a", string.Empty);//Launch Ansur Process with 'Autosequence'
                else
                    MessageBox.Show(GTranslate2.Translate("22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again."),
                        GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success, on the message path and after a swallowed exception alike.
                tabMFTMiniPulgIn.Enabled = true;
                btnCreateNewAutoSeq.Enabled = true;
            }
        }

        /// <summary>
        /// Function to upload Auto Sequences to ProSim 8
        /// </summary>
        /// <param name="msFileName"></param>
        private void UploadAutoSeq(string[] msFileName)
        {
            // The whole upload sits in a bare catch, so an exception anywhere skips the summary
            // message and leaves the help window as it was. The calling click handler then hides
            // it in its own finally.
            try
            {
                // Called before _fProSimConnected and _ISProSim8 are read below; those two flags
                // alone decide whether anything is sent.
                ConnectWithDevice(true);
                // The two arrays are parallel, one slot per file position, holding "Pass"/"Fail"
                // and "ContainsData"/"NoData". Slots for files never reached stay null and match
                // none of the summary checks.
                string[] msUploadStatus = new string[25];
                string[] msDataAvailability = new string[25];

                if (_fProSimConnected && _ISProSim8)
                {
                    // Files go one at a time, in the order given. The first failure ends the loop
                    // at once, so later files are never sent.
                    for (int lAutoSeqIndex = 0; lAutoSeqIndex < msFileName.Length; lAutoSeqIndex++)
                    {
                        // One-based position for the progress text, so the second of three files
                        // shows "Sending 2 of 3".
                        int iFileIndex = lAutoSeqIndex + 1;
                        string strHelpWindowMsg = GTranslate2.Translate("22440::Sending ") + iFileIndex + GTranslate2.Translate("22442:: of ") +
                            msFileName.Length + GTranslate2.Translate("22441:: Autosequence to ProSim 8, please wait...");
                        DisplayHelpWindow(strHelpWindowMsg, true);
                        // Set for every file sent; the upload click handler clears it before
                        // calling this method.
                        IsSendingPasFile = true;
                        string strAutoSeq = string.Empty;
                        string autoSeqName = string.Empty;
                        // The payload is built as a header line, then a line with the sequence
                        // name, then the body returned by ReadFromXML.
                        strAutoSeq = ("MFT_AUTOSEQUENCE,03" + Environment.NewLine);

                        string str1 = string.Empty;
                        // ReadFromXML returns the body text and hands back the sequence name
                        // through the out parameter.
                        str1 = ReadFromXML(msFileName[lAutoSeqIndex], out autoSeqName);

                        // The match ignores case through ToUpper, and the last four characters are
                        // cut, so "Test.pas" becomes "Test".
                        if (autoSeqName.ToUpper().Contains(".PAS"))
                        {
                            autoSeqName = autoSeqName.Substring(0, (autoSeqName.Length - 4));
                        }
                        // A name longer than 50 characters keeps only its first 50. For example, a
                        // 62-character name is cut to 50.
                        if (autoSeqName.Length > 50)
                        {
                            autoSeqName = autoSeqName.Substring(0, 50);
                        }
                        // The name is followed by a line break so the body from ReadFromXML starts
                        // on its own line.
                        strAutoSeq = strAutoSeq + autoSeqName + Environment.NewLine;
                        strAutoSeq = strAutoSeq + str1;

                        bool boResult = false;

                        // In wireless mode the load command is not sent here; the polling loop
                        // below sends it on each pass instead. The wired link sends "AUTOSEQLOAD"
                        // once with CRLF.
                        if (_isWireless)
                            boResult = true;
                        else
                            boResult = _ftdiDevice.SendData("AUTOSEQLOAD" + "\r\n");

                        // Only the wired send can fail here. The failure ends the whole upload at
                        // once with its own message and no summary, while files already sent stay
                        // on the device.
                        if (!boResult)
                        {
                            DisplayHelpWindow(string.Empty, false);
                            MessageBox.Show(GTranslate2.Translate("22049::Failed to send autosequence to ProSim 8"), GTranslate2.Translate("22063::Failed"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }

                        // Counts polls without progress. Three of them end the wait for the
                        // readiness marker.
                        int lTriesCount = 0;
                        string strResult = string.Empty;

                        // Waits for "%" in the reply, which means the device is ready to take the
                        // sequence text.
                        while (true)
                        {
                            // Filled by ReadDataInString with the count of bytes that arrived, and
                            // used below to tell a live reply from silence.
                            uint lDataAvailable = 0;

                            if (_isWireless)
                            {
                                // Each wireless pass resends AUTOSEQLOAD and counts one try, so at
                                // most three commands go out.
                                strResult = _wirelessUtility.SendCommand("AUTOSEQLOAD", _delayTime);
                                lTriesCount++;
                            }
                            else
                                strResult = _ftdiDevice.ReadDataInString(out lDataAvailable);

                            // "%" anywhere in the latest reply is enough; replies are not
                            // accumulated between passes.
                            if (strResult.Contains("%"))
                                break;

                            if (!_isWireless)
                            {
                                // On the wired link, any arriving bytes reset the counter. Only
                                // three empty reads in a row, each followed by a TID_IBP sleep,
                                // end the wait.
                                if (lDataAvailable > 0)
                                {
                                    lTriesCount = 0;
                                }
                                else
                                {
                                    lTriesCount++;
                                    Thread.Sleep(TID_IBP);
                                }
                            }
                            // Ends the wait without "%"; the check after the loop then marks this
                            // file as having no data.
                            if (lTriesCount >= 3)
                                break;

                            // Lets the form repaint and handle input between polls, since this
                            // loop runs on the UI thread.
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // No "%" after the tries means the device never accepted the load command.
                        // The file is marked "NoData" and the loop ends, so the summary reports it.
                        if (strResult.Contains("%"))
                        {
                            // The readiness marker was seen, so the file is recorded as ready
                            // before the body is sent.
                            msDataAvailability[lAutoSeqIndex] = "ContainsData";
                            string strRepeat = string.Empty;
                            // With chkRepeat checked, a "REPEAT" line is added after the body. The
                            // upload click handler unchecks the box once it finishes.
                            if (chkRepeat.Checked)
                            {
                                strRepeat = strRepeat + "\r\nREPEAT";
                            }
                            // The payload ends with two extra CRLFs. The Replace turns every line
                            // ending in ",Step" into one ending in ",", so "5,Step\r\n" becomes
                            // "5,\r\n". Only CRLF endings match, and Environment.NewLine is CRLF
                            // on Windows.
                            if (_isWireless)
                                boResult = true;
                            else
                                boResult = _ftdiDevice.SendData((strAutoSeq + strRepeat + "\r\n" + "\r\n").Replace(",Step\r\n", ",\r\n"));
                            // The counter and reply are reset so the completion wait below starts
                            // fresh.
                            lTriesCount = 0;
                            strResult = string.Empty;

                            // Waits for "*", which confirms that the device took the sequence.
                            while (true)
                            {
                                uint lDataAvailable = 0;

                                if (_isWireless)
                                {
                                    // The wireless path builds the same transformed payload and
                                    // resends it on every pass with a 1000 ms timeout, so it can
                                    // go out up to three times.
                                    string str = (strAutoSeq + strRepeat + "\r\n" + "\r\n").Replace(",Step\r\n", ",\r\n");
                                    strResult = _wirelessUtility.SendReceiveCommandProSim(str, 1000);
                                    lTriesCount++;
                                }
                                else
                                    strResult = _ftdiDevice.ReadDataInString(out lDataAvailable);

                                // "*" in the latest reply counts as acceptance of the sequence.
                                if (strResult.Contains("*"))
                                    break;

                                if (!_isWireless)
                                {
                                    // As in the readiness wait, arriving bytes reset the counter,
                                    // but each empty read here waits a fixed 1000 ms rather than
                                    // TID_IBP.
                                    if (lDataAvailable > 0)
                                    {
                                        lTriesCount = 0;
                                    }
                                    else
                                    {
                                        lTriesCount++;
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                                // Three tries without "*" end the wait, and the file is then
                                // marked "Fail".
                                if (lTriesCount >= 3)
                                    break;

                                System.Windows.Forms.Application.DoEvents();
                            }

                            // The completion marker decides the file's status: "Pass" continues to
                            // the next file, "Fail" ends the loop.
                            if (strResult.Contains("*"))
                            {
                                // After each accepted file the list is refreshed so it shows the
                                // new sequence.
                                msUploadStatus[lAutoSeqIndex] = "Pass";

                                // The checked tags are saved before the list is rebuilt, because
                                // rebuilding creates new items with no check marks.
                                int checkCount = lvwAutoSeqName.CheckedItems.Count;
                                string[] nItem = new String[0];
                                int i = 0;
                                if (checkCount > 0)
                                {
                                    nItem = new String[checkCount];
                                    foreach (ListViewItem lItem in lvwAutoSeqName.CheckedItems)
                                    {
                                        nItem[i++] = lItem.Tag.ToString();
                                    }
                                }
                                // Clearing the list is what makes UpdateAutoSeqNames query the
                                // device again, since it reloads only an empty list.
                                lvwAutoSeqName.Clear();
                                UpdateAutoSeqNames();
                                // Saved tags are matched to the new items as strings, so a tag
                                // keeps its check only if the reloaded list has the same text.
                                if (checkCount > 0)
                                {
                                    foreach (ListViewItem lItem in lvwAutoSeqName.Items)
                                    {
                                        for (i = 0; i < checkCount; i++)
                                        {
                                            if (nItem[i] == lItem.Tag.ToString())
                                            {
                                                lItem.Checked = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A missing acceptance ends the file loop, so the remaining files
                                // are not sent.
                                msUploadStatus[lAutoSeqIndex] = "Fail";
                                break;
                            }
                        }
                        else
                        {
                            // No readiness reply means the body was never sent; the break stops
                            // the remaining files as well.
                            msDataAvailability[lAutoSeqIndex] = "NoData";
                            break;
                        }
                    }

                    // The two flags are set by a left-to-right scan that stops at the first "Fail"
                    // or "NoData".
                    bool blnSendSuccess = false;
                    bool blnIsContainsData = false;

                    // Each "Pass" with "ContainsData" sets both flags true. The first "Fail"
                    // clears blnSendSuccess, and the first "NoData" clears blnIsContainsData. For
                    // example, if the first file got "NoData", both flags stay false and the
                    // failure message appears.
                    for (int lAutoSeqIndex = 0; lAutoSeqIndex < msUploadStatus.Length; lAutoSeqIndex++)
                    {
                        // A slot whose status is still null cannot match "Pass", so an unreached
                        // file never counts as a success.
                        if (msUploadStatus[lAutoSeqIndex] == "Pass" && msDataAvailability[lAutoSeqIndex] == "ContainsData")
                        {
                            blnSendSuccess = true;
                            blnIsContainsData = true;
                        }
                        if (msUploadStatus[lAutoSeqIndex] == "Fail")
                        {
                            blnSendSuccess = false;
                            break;
                        }
                        if (msDataAvailability[lAutoSeqIndex] == "NoData")
                        {
                            blnIsContainsData = false;
                            break;
                        }
                    }
                    // The progress window is hidden before any result box appears.
                    DisplayHelpWindow(string.Empty, false);
                    // The success message needs at least one passed file and no failure found
                    // before the scan stopped.
                    if (blnSendSuccess && blnIsContainsData)
                    {
                        MessageBox.Show(GTranslate2.Translate("22047::Autosequence sent successfully to ProSim 8"),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (!blnSendSuccess)
                    {
                        // The same failure text is shown for both failure branches.
                        MessageBox.Show(GTranslate2.Translate("22049::Failed to send autosequence to ProSim 8"),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (!blnIsContainsData)
                    {
                        // Reached when files passed but a later file had no readiness reply.
                        MessageBox.Show(GTranslate2.Translate("22049::Failed to send autosequence to ProSim 8"),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    // Not connected, or not the expected instrument: nothing was sent.
                    DisplayHelpWindow(string.Empty, false);
                    // The not-found message is skipped when _ftdiDevice reports that the operation
                    // was cancelled.
                    if (_ftdiDevice.IsCanceled == false)
                    {
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This event handling is to upload the selected autosequence files to ProSim 8.
        /// If no file is selected, the browse dialog is displayed first.
        /// 
        /// Property : Upload autosequence
        /// Input    : Mouse Click
        /// Output   : 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUploadAutoSeq_Click(object sender, EventArgs e)
        {
            // Exceptions here are swallowed; the finally block still restores the controls and
            // clears the repeat option.
            try
            {
                // Disables the tab and this button so the upload cannot be started twice while it
                // runs.
                tabMFTMiniPulgIn.Enabled = false;
                btnUploadAutoSeq.Enabled = false;
                // With no path typed, the browse dialog opens first. If it still leaves the box
                // empty, nothing below runs.
                if (txtAutoSeq.Text.Length == 0)
                    btnBrowseAutoSeqFile_Click(this, null);

                if (txtAutoSeq.Text.Length > 0)
                {
                    string[] strFileName;
                    string contPath = string.Empty;
                    string FilePath = txtAutoSeq.Text;
                    // The text holds ';'-separated entries. The first is a full path and each
                    // later one is a bare file name in the same folder.
                    strFileName = FilePath.Split(';');
                    // Only the first entry supplies the folder, because the later entries are bare
                    // file names.
                    string strContPath = strFileName[0];
                    string[] strDirPath = strContPath.Split('\\', '/');
                    // Rebuilds the first entry's folder with a trailing backslash (the file dialog
                    // may separate with '/'). The last part is the file name, so it is skipped.
                    for (int i = 0; i < strDirPath.Length - 1; i++)
                    {
                        contPath = contPath + strDirPath[i] + '\\';
                    }
                    // The later names get the folder prefix. For example, "C:\Seq\a.pas;b.pas"
                    // gives contPath "C:\Seq\" and turns "b.pas" into "C:\Seq\b.pas".
                    for (int j = 1; j < strFileName.Length; j++)
                    {
                        string strPath = contPath + strFileName[j];
                        strFileName[j] = strPath;
                    }
                    // Each file name, without its folder, must fit in 50 characters, the same
                    // limit applied to sequence names during upload.
                    for (int lFileIndex = 0; lFileIndex < strFileName.Length; lFileIndex++)
                    {
                        string slfile = Path.GetFileName(strFileName[lFileIndex]);
                        if (slfile.Length > 50)
                        {
                            txtAutoSeq.Clear();
                            MessageBox.Show(GTranslate2.Translate("22443::File size is more than 50 character : ") + "\n" + slfile, GTranslate2.Translate("22444::File size Exceeded"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            // With the array set to null, the next loop's Length read throws. The
                            // outer catch takes it, so no upload happens after this message.
                            strFileName = null;
                            break;
                        }
                    }
                    // Every file must exist and be non-empty. The first one that fails stops the
                    // whole upload with a message, before anything is sent.
                    for (int lFileIndex = 0; lFileIndex < strFileName.Length; lFileIndex++)
                    {
                        try
                        {
                            // FileInfo throws on a malformed path; the catch below reports that as
                            // missing data.
                            FileInfo fileInfo = new FileInfo(strFileName[lFileIndex]);
                            if (!fileInfo.Exists)
                            {
                                MessageBox.Show(strFileName[lFileIndex] + GTranslate2.Translate("22051:: does not exists"), GTranslate2.Translate("22082::Autosequence") ,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                return;
                            }

                            if (fileInfo.Length == 0)
                            {
                                MessageBox.Show(GTranslate2.Translate("22359::Data is not available in the selected file"),
                                    GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.DefaultDesktopOnly);
                                return;
                            }
                        }
                        catch
                        {
                            // Any exception while checking a file gets the same message as an
                            // empty file.
                            MessageBox.Show(GTranslate2.Translate("22359::Data is not available in the selected file"), GTranslate2.Translate("22082::Autosequence"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }
                    }
                    // Cleared before the upload; UploadAutoSeq sets it again for each file it
                    // sends.
                    IsSendingPasFile = false;
                    // The rebuilt full paths go to UploadAutoSeq in the order they were typed or
                    // browsed.
                    UploadAutoSeq(strFileName);
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after success, after a validation return and after a swallowed exception
                // alike.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
                btnUploadAutoSeq.Enabled = true;
                // Unchecking the repeat box means the option applies only to the upload just made.
                chkRepeat.Checked = false;
            }
        }

        /// <summary>
        /// This event handling is used to delete the selected MFT Auto Sequence from the device
        /// 
        /// Property : Delete selected MFT autosequence from EEPROM
        /// Input    : Mouse Click
        /// Output   : 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSelAutoSeq_Click(object sender, EventArgs e)
        {
            // Exceptions are swallowed; the finally block still re-enables the tab and removes
            // every check mark.
            try
            {
                // Disables the tab so no other action on it can start during the delete.
                tabMFTMiniPulgIn.Enabled = false;
                // Three lists of names, each joined with ", ": deleted sequences, failed ones, and
                // ones that cannot be deleted.
                string deleSuccess = string.Empty;
                string deleFailed = string.Empty;
                string customItems = string.Empty;

                // Relies on the connection flags as they stand; unlike the other actions, this
                // handler does not call ConnectWithDevice first.
                if (lvwAutoSeqName.Items.Count > 0 && _fProSimConnected && _ISProSim8)
                {
                    if (lvwAutoSeqName.CheckedItems.Count > 0)
                    {
                        // Nothing is deleted unless the user confirms.
                        DialogResult saveCfg = MessageBox.Show(GTranslate2.Translate("22053::Are you sure, you want to delete the selected custom autosequences from ProSim 8?"),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                        // Answering No skips the whole delete, and the finally block still clears
                        // the check marks.
                        if ((saveCfg == DialogResult.Yes))
                        {
                            // The progress window stays up until the summary below hides it.
                            DisplayHelpWindow(GTranslate2.Translate("22162::Deleting custom autosequences from ProSim 8, please wait..."), true);

                            // Items are handled one at a time, in the order the checked collection
                            // returns them.
                            foreach (ListViewItem itm in lvwAutoSeqName.CheckedItems)
                            {
                                // Only items whose numeric tag is above 9 are sent for deletion;
                                // the others go into customItems and are reported as not
                                // deletable.
                                if (Convert.ToInt32(itm.Tag.ToString()) > 9)
                                {
                                    bool isSendSuccess = false;
                                    if (_isWireless)
                                        isSendSuccess = true;
                                    else
                                    {
                                        // The wired link tries up to three times to send
                                        // "AUTOSEQDEL=" followed by the item's tag.
                                        for (int i = 0; i < 3; i++)
                                        {
                                            isSendSuccess = _ftdiDevice.SendData("AUTOSEQDEL=" + itm.Tag.ToString() + "\r\n");
                                            if (isSendSuccess)
                                                break;
                                        }
                                    }
                                    string curRes = string.Empty;
                                    string lsList = string.Empty;
                                    if (isSendSuccess)
                                    {
                                        int lTriesCount = 0;

                                        while (true)
                                        {
                                            uint lDataAvailable = 0;

                                            if (_isWireless)
                                            {
                                                // Each wireless pass resends the delete command with
                                                // the same tag and counts one try.
                                                curRes = _wirelessUtility.SendCommand("AUTOSEQDEL=" + itm.Tag.ToString(), _delayTime);
                                                lTriesCount++;
                                            }
                                            else
                                                curRes = _ftdiDevice.ReadDataInString(out lDataAvailable);

                                            // "*" confirms that this item was deleted.
                                            if (curRes.Contains("*"))
                                            {
                                                // Every later item's tag drops by one and is written
                                                // as five digits, so tag 12 becomes "00011". Later
                                                // deletions in the same pass then send the reduced
                                                // tags.
                                                for (int pos = itm.Index + 1; pos < lvwAutoSeqName.Items.Count; pos++)
                                                {
                                                    int nTag = Convert.ToInt32(lvwAutoSeqName.Items[pos].Tag.ToString());
                                                    nTag = nTag - 1;
                                                    lvwAutoSeqName.Items[pos].Tag = nTag.ToString("00000");
                                                }

                                                // After a delete, the stored list is requested
                                                // again. The reply is read until it ends with "*" or
                                                // the shared counter reaches three.
                                                lsList = string.Empty;
                                                if (_isWireless)
                                                {
                                                    lsList = _wirelessUtility.SendCommand("AUTOSEQLIST", _delayTime);
                                                    isSendSuccess = true;
                                                }
                                                else
                                                    isSendSuccess = _ftdiDevice.SendData("AUTOSEQLIST\r\n");

                                                if (isSendSuccess)
                                                {
                                                    while (true)
                                                    {
                                                        if (!_isWireless)
                                                        {
                                                            lsList = lsList + _ftdiDevice.ReadDataInString(out lDataAvailable);
                                                        }
                                                        if (lsList.EndsWith("*"))
                                                            break;
                                                        if (_isWireless)
                                                        {
                                                            Application.DoEvents();
                                                            // Each wireless follow-up waits 5 s first, and it
                                                            // shares lTriesCount with the outer loop. If the
                                                            // first poll already got "*", the counter is 1, so
                                                            // only two more reads are allowed.
                                                            Thread.Sleep(5000);
                                                            lsList = lsList + _wirelessUtility.ReceiveFlushData(_delayTime, "AUTOSEQLIST");
                                                            lTriesCount = lTriesCount + 1;
                                                        }
                                                        // On the wired link, arriving bytes reset the
                                                        // counter and empty reads sleep TID_IBP, as in the
                                                        // other waits.
                                                        if (!_isWireless)
                                                        {
                                                            if (lDataAvailable > 0)
                                                            {
                                                                lTriesCount = 0;
                                                            }
                                                            else
                                                            {
                                                                lTriesCount = lTriesCount + 1;
                                                                System.Threading.Thread.Sleep(TID_IBP);
                                                            }
                                                        }
                                                        if (lTriesCount >= 3)
                                                            break;

                                                        Application.DoEvents();
                                                    }
                                                }
                                                // A trailing "*" on the displayed name is a marker
                                                // added when the list was loaded, so it is dropped
                                                // from the summary.
                                                if (itm.Text.EndsWith("*"))
                                                {
                                                    deleSuccess = deleSuccess + itm.Text.Remove((itm.Text.Length - 1), 1) + ", ";
                                                }
                                                else
                                                {
                                                    deleSuccess = deleSuccess + itm.Text + ", ";
                                                }
                                                // The item leaves the list only after the device
                                                // confirms, and the break ends polling for it.
                                                lvwAutoSeqName.Items.Remove(itm);
                                                break;
                                            }
                                            // Wired reads with bytes reset the counter, so only
                                            // three empty reads in a row give up on this item.
                                            if (!_isWireless)
                                            {
                                                if (lDataAvailable > 0)
                                                {
                                                    lTriesCount = 0;
                                                }
                                                else
                                                {
                                                    lTriesCount++;
                                                    System.Threading.Thread.Sleep(TID_IBP);
                                                }
                                            }
                                            if (lTriesCount >= 3)
                                                break;

                                            Application.DoEvents();
                                        }
                                        // No "*" after the tries means the item stays in the list
                                        // and is reported as failed.
                                        if (!curRes.Contains("*"))
                                        {
                                            if (itm.Text.EndsWith("*"))
                                            {
                                                deleFailed = deleFailed + itm.Text.Remove((itm.Text.Length - 1), 1) + ", ";
                                            }
                                            else
                                            {
                                                deleFailed = deleFailed + itm.Text + ", ";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The send failed three times, so the item is reported as
                                        // failed without any polling.
                                        if (itm.Text.EndsWith("*"))
                                        {
                                            deleFailed = deleFailed + itm.Text.Remove((itm.Text.Length - 1), 1) + ", ";
                                        }
                                        else
                                        {
                                            deleFailed = deleFailed + itm.Text + ", ";
                                        }
                                    }
                                }
                                else
                                {
                                    // Items with tags of 9 or lower are collected only to tell the
                                    // user they cannot be deleted.
                                    if (itm.Text.EndsWith("*"))
                                    {
                                        customItems = customItems + itm.Text.Remove((itm.Text.Length - 1), 1) + ", ";
                                    }
                                    else
                                    {
                                        customItems = customItems + itm.Text + ", ";
                                    }
                                }
                            }

                            // The message is built from up to three sections, joined by "." and a
                            // line break.
                            string DeleMsgs = string.Empty;
                            if (customItems.Length > 0)
                            {
                                // The last ", " is cut. The plural is chosen when splitting on ','
                                // gives more than one part, so "A, B" gives "Autosequences".
                                customItems = customItems.Substring(0, (customItems.Length - 2));
                                if (customItems.Split(',').Length > 1)
                                {
                                    DeleMsgs = GTranslate2.Translate("22408::Autosequences");
                                }
                                else
                                {
                                    DeleMsgs = GTranslate2.Translate("22082::Autosequence");
                                }
                                DeleMsgs = DeleMsgs + GTranslate2.Translate("22404:: with * cannot be deleted");
                            }
                            // The icon stays informational unless some deletion failed.
                            MessageBoxIcon DeleMsgIcon = MessageBoxIcon.Asterisk;
                            if (deleSuccess.Length > 0)
                            {
                                // The plural "s" is added when more than one name was deleted,
                                // counted the same way as above.
                                deleSuccess = deleSuccess.Substring(0, (deleSuccess.Length - 2));
                                if (DeleMsgs.Length > 0)
                                {
                                    DeleMsgs = DeleMsgs + "." + Environment.NewLine;
                                }

                                DeleMsgs = DeleMsgs + GTranslate2.Translate("22405::Custom autosequence");
                                if (deleSuccess.Split(',').Length > 1)
                                {
                                    DeleMsgs = DeleMsgs + "s";
                                }

                                DeleMsgs = DeleMsgs + GTranslate2.Translate("22406:: deleted successfully");
                            }
                            // Failures switch the icon to Hand and list the names.
                            if (deleFailed.Length > 0)
                            {
                                deleFailed = deleFailed.Substring(0, (deleFailed.Length - 2));
                                if (DeleMsgs.Length > 0)
                                {
                                    DeleMsgs = DeleMsgs + "." + Environment.NewLine;
                                }

                                DeleMsgs = DeleMsgs + GTranslate2.Translate("22407::Failed to delete these custom autosequences ") + deleFailed;
                                if (deleFailed.Contains(","))
                                {
                                    // A closing period is added only when more than one name is
                                    // listed: "X, Y." but just "X".
                                    DeleMsgs = DeleMsgs + ".";
                                }
                                DeleMsgIcon = MessageBoxIcon.Hand;
                            }
                            else
                            {
                                // Without failures, the success section gets its closing period
                                // under the same one-name rule.
                                if (deleSuccess.Contains(","))
                                {
                                    DeleMsgs = DeleMsgs + ".";
                                }
                            }
                            // Button states follow the remaining items. With SW_SHOWDEFAULT or
                            // fewer items left, both delete buttons are disabled.
                            if (lvwAutoSeqName.Items.Count <= SW_SHOWDEFAULT) //10 - ShowDefault
                            {
                                btnDeleteAll.Enabled = false;
                                btnDeleteSelAutoSeq.Enabled = false;
                                if (lvwAutoSeqName.CheckedItems.Count == 0)
                                {
                                    btnDownloadAutoSeq.Enabled = false;
                                    btnStart.Enabled = false;
                                }
                            }
                            else if (lvwAutoSeqName.CheckedItems.Count == 0)
                            {
                                btnDeleteSelAutoSeq.Enabled = false;
                                btnDownloadAutoSeq.Enabled = false;
                                btnStart.Enabled = false;
                            }
                            // Modify needs exactly one checked item; any other count disables it
                            // and Start.
                            if (lvwAutoSeqName.CheckedItems.Count != 1)
                            {
                                btnModifyAutoSeq.Enabled = false;
                                btnStart.Enabled = false;
                            }
                            DisplayHelpWindow(string.Empty, false);
                            // Every checked item ended in one of the three lists, so the message
                            // names each one.
                            MessageBox.Show(DeleMsgs, GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, DeleMsgIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    else
                    {
                        // The list has items but none is checked.
                        MessageBox.Show(GTranslate2.Translate("22056::No autosequence is selected to delete"),
                                    GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else if (!_fProSimConnected || !_ISProSim8)
                {
                    // Shown when the flags say no instrument, whatever the list holds.
                    MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."),
                        GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                else
                {
                    // Reached when connected but the list is empty.
                    MessageBox.Show(GTranslate2.Translate("22058::No autosequence is available to delete"),
                        GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after every outcome, including a cancelled confirmation.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
                // Removes every check mark, so the next action starts with nothing selected.
                foreach (ListViewItem lvi in lvwAutoSeqName.CheckedItems)
                {
                    lvi.Checked = false;
                }
            }
        }

        /// <summary>
        /// This event handling is used to select and browse auto sequence
        /// 
        /// Property : Select mft auto sequence
        /// Input    : Mouse Click
        /// Output   : 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowseAutoSeqFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables the button so only one browse dialog can open at a time.
                btnBrowseAutoSeqFile.Enabled = false;

                // The result may hold several ';'-separated names, which the upload handler splits
                // apart.
                String strAutoSeq = BrowseFile("*.pas");
                // An empty result leaves the current text untouched.
                if (strAutoSeq.Length > 0)
                {
                    txtAutoSeq.Text = strAutoSeq;
                    // Puts the caret at the end of the text, with no selection.
                    txtAutoSeq.Select(txtAutoSeq.Text.Length, 0);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                btnBrowseAutoSeqFile.Enabled = true;
            }
        }

        /// <summary>
        /// This is to add or update the Autosequences in the list view
        /// </summary>
        private void UpdateAutoSeqNames()
        {
            // Exceptions are swallowed; the finally block still updates the buttons from whatever
            // items were added.
            try
            {
                bool blnCommStatus = false;
                // A list that already has items is not reloaded; only the button states in finally
                // are refreshed.
                if (lvwAutoSeqName.Items.Count == 0)
                {
                    // Runs before the connection flags are read below.
                    ConnectWithDevice(true);
                    if (_fProSimConnected && _ISProSim8)
                    {
                        DisplayHelpWindow(GTranslate2.Translate("22160::Getting autosequence from ProSim 8, please wait..."), true);
                        string lsList = string.Empty;

                        uint lDataAvailable = 0;
                        if (!_isWireless)
                        {
                            // One read on the wired link whose result is ignored, so bytes already
                            // waiting are not taken as part of the list reply.
                            _ftdiDevice.ReadDataInString(out lDataAvailable);
                            blnCommStatus = _ftdiDevice.SendData("AUTOSEQLIST" + "\r\n");
                        }
                        if (_isWireless)
                        {
                            // In wireless mode the first part of the reply comes back with the
                            // command itself.
                            lsList = _wirelessUtility.SendCommand("AUTOSEQLIST", _delayTime);
                            blnCommStatus = true;
                        }

                        // Polling happens only if the command went out.
                        if (blnCommStatus)
                        {
                            int lTriesCount = 0;

                            while (true)
                            {
                                uint ldataAvailable = 0;
                                if (!_isWireless)
                                {
                                    // Wired reads are appended, because the list can arrive in
                                    // several pieces.
                                    lsList = lsList + _ftdiDevice.ReadDataInString(out ldataAvailable);
                                }
                                // Any "*" in the collected text ends the wait.
                                if (lsList.EndsWith("*") || lsList.Contains("*"))
                                    break;

                                if (_isWireless)
                                {
                                    Application.DoEvents();
                                    // Each wireless follow-up waits 5 s before reading and counts
                                    // one try, so there are at most three follow-ups.
                                    Thread.Sleep(5000);
                                    lsList = lsList + _wirelessUtility.ReceiveFlushData(_delayTime, "AUTOSEQLIST");
                                    lTriesCount = lTriesCount + 1;
                                }
                                if (!_isWireless)
                                {
                                    // Wired reads with bytes reset the counter; each empty read
                                    // sleeps TID_IBP.
                                    if (ldataAvailable > 0)
                                    {
                                        lTriesCount = 0;
                                    }
                                    else
                                    {
                                        lTriesCount = lTriesCount + 1;
                                        System.Threading.Thread.Sleep(TID_IBP);
                                    }
                                }
                                if (lTriesCount >= 3)
                                    break;

                                Application.DoEvents();
                            }
                        }
                        // Whatever arrived is parsed, even after the tries ran out without "*".
                        if (lsList.Length > 0)
                        {
                            // Line breaks become commas, so the reply becomes a flat run of tag
                            // and name pairs.
                            lsList = lsList.Replace("\r\n", ",");
                            string[] autoSeqList = lsList.Split(',');

                            // For a reply "00001,Alpha\r\n00010,Beta\r\n*", the split gives five
                            // elements with upper bound 4. The loop bound is then ctr < 3, so ctr
                            // takes 0 and 2: two items, and the "*" is skipped.
                            for (int ctr = 0; ctr < autoSeqList.GetUpperBound(0) - 1; ctr += 2)
                            {
                                ListViewItem itm = new ListViewItem();
                                itm.Tag = autoSeqList[ctr];
                                // Tags below SW_SHOWDEFAULT get "*" added to their name; the
                                // delete handler strips it again. A non-numeric tag throws here,
                                // so the list keeps only the items added so far.
                                if (Convert.ToInt32(itm.Tag.ToString()) < SW_SHOWDEFAULT) //10 - SHOWDEFAULT
                                {
                                    itm.Text = autoSeqList[ctr + 1].Trim() + "*";
                                }
                                else
                                {
                                    itm.Text = autoSeqList[ctr + 1].Trim();
                                }
                                lvwAutoSeqName.Items.Add(itm);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The select-all box is shown only when the list has items.
                if (lvwAutoSeqName.Items.Count > 0)
                {
                    chkSelectAllAutoSeq.Visible = true;
                }
                else
                {
                    chkSelectAllAutoSeq.Visible = false;
                }
                // Delete-all is enabled once the count passes SW_SHOWDEFAULT, but this block never
                // disables it.
                if (lvwAutoSeqName.Items.Count > SW_SHOWDEFAULT) //10 - SHOWDEFAULT
                {
                    btnDeleteAll.Enabled = true;
                }
                // Delete-selected starts off and is enabled only if some checked item has a tag
                // above 9.
                btnDeleteSelAutoSeq.Enabled = false;
                // With nothing checked, download and start are disabled too.
                if (lvwAutoSeqName.CheckedItems.Count == 0)
                {
                    btnDownloadAutoSeq.Enabled = false;
                    btnStart.Enabled = false;
                }
                else
                {
                    foreach (ListViewItem itm in lvwAutoSeqName.CheckedItems)
                    {
                        if (Convert.ToInt32(itm.Tag.ToString()) > 9)
                        {
                            btnDeleteSelAutoSeq.Enabled = true;
                            break;
                        }
                    }
                }
                // The progress window is hidden on every path, even if the list was not reloaded.
                DisplayHelpWindow(string.Empty, false);
            }
        }

        /// <summary>
        /// This event handling is used to delete all MFT Auto Sequences stored in the device
        /// 
        /// Property : Delete All MFT autosequences from EEPROM
        /// Input    : Mouse Click
        /// Output   : 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Exceptions are swallowed; the finally block still re-enables the tab and clears the
            // check marks.
            try
            {
                // Disables the tab so no other action on it can start while this one runs.
                tabMFTMiniPulgIn.Enabled = false;
                // Nothing is sent unless the user confirms.
                if (DialogResult.Yes == MessageBox.Show(GTranslate2.Translate("22060::Are you sure, you want to delete all custom autosequences from ProSim 8?"),
                    GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly))
                {
                    // Runs before the connection flags below are read.
                    ConnectWithDevice(true);
                    if (_fProSimConnected && _ISProSim8)
                    {
                        DisplayHelpWindow(GTranslate2.Translate("22258::Deleting all custom autosequences, please wait..."), true);
                        bool blnSend = false;
                        if (_isWireless)
                            blnSend = true;
                        else
                        {
                            // The wired link tries up to three times to send "AUTOSEQDELALL".
                            for (int i = 0; i < 3; i++)
                            {
                                blnSend = _ftdiDevice.SendData("AUTOSEQDELALL" + "\r\n");
                                if (blnSend)
                                    break;
                            }
                        }
                        if (blnSend)
                        {
                            int lTriesCount = 0;
                            bool boDeleAll = false;

                            // Loops until "*" arrives or the counter reaches three. Each wireless
                            // pass resends the command; on the wired link only empty reads count.
                            do
                            {
                                uint lDataAvailable = 0;
                                string sData = string.Empty;

                                if (_isWireless)
                                {
                                    sData = _wirelessUtility.SendCommand("AUTOSEQDELALL", _delayTime);
                                    lTriesCount++;
                                }
                                else
                                    sData = _ftdiDevice.ReadDataInString(out lDataAvailable);

                                // On "*", the list is refreshed from the device with the same
                                // save, clear, reload and re-check steps used after an upload.
                                if (sData.Contains("*"))
                                {
                                    int checkCount = lvwAutoSeqName.CheckedItems.Count;
                                    string[] nItem = new String[0];
                                    int i = 0;
                                    if (checkCount > 0)
                                    {
                                        nItem = new String[checkCount];
                                        foreach (ListViewItem lItem in lvwAutoSeqName.CheckedItems)
                                        {
                                            nItem[i++] = lItem.Tag.ToString();
                                        }
                                    }
                                    lvwAutoSeqName.Clear();
                                    UpdateAutoSeqNames();
                                    if (checkCount > 0)
                                    {
                                        foreach (ListViewItem lItem in lvwAutoSeqName.Items)
                                        {
                                            for (i = 0; i < checkCount; i++)
                                            {
                                                if (nItem[i] == lItem.Tag.ToString())
                                                {
                                                    lItem.Checked = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // The flag marks success, so the failure message after the
                                    // loop is skipped.
                                    boDeleAll = true;
                                    // Edit, delete and start buttons are disabled, because only
                                    // built-in sequences should remain.
                                    btnModifyAutoSeq.Enabled = false;
                                    btnDeleteAll.Enabled = false;
                                    btnStart.Enabled = false;
                                    btnDeleteSelAutoSeq.Enabled = false;
                                    MessageBox.Show(GTranslate2.Translate("22045::All custom autosequences are deleted successfully from ProSim 8"),
                                         GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    // The break leaves the do-while at once after the success
                                    // message.
                                    break;
                                }
                                else
                                {
                                    // Wired reads with bytes reset the counter; each empty read
                                    // sleeps TID_IBP before the next try.
                                    if (!_isWireless)
                                    {
                                        if (lDataAvailable > 0)
                                        {
                                            lTriesCount = 0;
                                        }
                                        else
                                        {
                                            lTriesCount++;
                                            System.Threading.Thread.Sleep(TID_IBP);
                                        }
                                    }
                                }
                            }
                            while (lTriesCount < 3);

                            System.Windows.Forms.Application.DoEvents();
                            // Three tries without "*" lead to the failure message.
                            if (boDeleAll == false)
                            {
                                MessageBox.Show(GTranslate2.Translate("22062::Failed to delete autosequences from ProSim 8. Please try again"),
                                    GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                        else
                        {
                            // The wired send failed all three attempts.
                            MessageBox.Show(GTranslate2.Translate("22062::Failed to delete autosequences from ProSim 8. Please try again"),
                                GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    else if (!_isWireless && _ftdiDevice.IsCanceled == false)
                    {
                        // Shown only on the wired link when the operation was not cancelled; in
                        // wireless mode a missing instrument shows nothing.
                        MessageBox.Show(GTranslate2.Translate("22007::Instrument not found. Please check that ProSim 8 is connected and powered ON."),
                            GTranslate2.Translate("22082::Autosequence"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether the user confirmed or not.
                tabMFTMiniPulgIn.Enabled = true;
                DisplayHelpWindow(string.Empty, false);
                // Removes every check mark, so the next action starts with nothing selected.
                foreach (ListViewItem lvi in lvwAutoSeqName.CheckedItems)
                {
                    lvi.Checked = false;
                }
            }
        }
        #endregion Event Handling
    }
}
