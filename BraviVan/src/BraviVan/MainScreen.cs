/*
 * Downloads the test results stored on a connected instrument into a CSV file, lets the user pick
 * an operator and test IDs from that file, prints or previews the picked tests, and can delete the
 * results held on the device. Download and delete both call ConnectWithDevice and then collect a
 * SAVEDUMP byte stream. Over USB they poll _ftdiDevice.ReadData until five empty reads in a row;
 * over wireless they call _wirelessUtility.GetBytes. The bytes are turned into text by
 * ParseDownloadedData. After a save or a browse, operator_test_IDS parses the chosen CSV into the
 * shared operators dictionary, which FillTestIdListView and Print_Click read to list test IDs and
 * build selectedTestIndex. Print state, including myReader, intSequence and the Globalclass
 * counters, is reset in Print_Click and prnDoc_BeginPrint before the preview renders.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices; 
using System.Threading;
using CoolPrintPreview;
using Ansur_Wifi_Utility;
using AnsurProSimVti;
using ansurCore;
namespace BraviVan
{
    partial class MainScreen : Form
    {
        /// <summary>
        /// Set to null at the start of each Print_Click, together with the other print flags, so a
        /// new print run starts from empty state.
        /// </summary>
        string[] strStartData = null;

        /// <summary>
        /// Builds a CSV from a header of identity and calibration replies followed by the parsed
        /// dump, and saves it under the user's Personal folder. The saved file then becomes the
        /// print file and fills the operator and test ID lists. Every early return and every
        /// swallowed exception still passes through the finally block, which re-enables the
        /// controls.
        /// </summary>
        private void btnDownloadData_Click(object sender, EventArgs e)
        
        {
            try
            {
                // The tab control and this button stay disabled for the whole download, so the
                // handler cannot be started again while the polling loop below pumps messages.
                tabMFTMiniPulgIn.Enabled = false;
                btnDownloadData.Enabled = false;

                string storedFilePath = string.Empty;

                // The blank-name check runs before ConnectWithDevice, so invalid input causes no
                // device traffic.
                if (txtSelFileName.Text.Length == 0)
                {
                    MessageBox.Show(GTranslate2.Translate("22017::File name cannot be blank."), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    txtSelFileName.Focus();
                    return;
                }
                // Example: the name run1 becomes <Personal>\...\run1.csv. The name run1.CSV is
                // kept as typed, because the extension test ignores case.
                storedFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\" + txtSelFileName.Text;
                if (!storedFilePath.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    storedFilePath = storedFilePath + ".csv";
                }
                //// to open the com port
                ConnectWithDevice(false);
                // Only a connected device goes on. Otherwise the outer else shows the not-found
                // message, unless _ftdiDevice.IsCanceled is set.
                if (_fProSimConnected)
                {
                    DisplayHelpWindow(GTranslate2.Translate("22158::Getting test results from ProSim 8, please wait..."),true);

                    List<byte> bytelist = new List<byte>();
                   // Over USB, SAVEDUMP is sent once here and the loop below only reads. On the
                   // wireless path the command name is passed to GetBytes inside the loop instead.
                   if (!_isWireless)
                    {
                        _ftdiDevice.SendData("SAVEDUMP" + "\r\n");

                    }
                    // inIteration counts empty reads in a row, and any read with data sets it back
                    // to zero. Each empty pass sleeps about 200 ms (100 before the read and 100
                    // after it), so the USB loop ends after roughly one second of silence.
                    int inIteration = 0;
                    uint dwQuantityRead;
                    do
                    {
                        Thread.Sleep(100);
                        dwQuantityRead = 0;
                        byte[] bt;
                        List<byte> receiveData = new List<byte>();

                        // The wireless path makes one GetBytes call, with 1500 when IsWiFi or 3000
                        // when IsBT, and leaves the loop whether or not bytes came back.
                        // inIteration therefore plays no part on this path.
                        if (_isWireless)
                        {
                            bt = new byte[SW_SHOWDEFAULT];
                            if (_wirelessUtility.IsWiFi)
                                bt = _wirelessUtility.GetBytes("SAVEDUMP", 1500);
                            else if (_wirelessUtility.IsBT)
                                bt = _wirelessUtility.GetBytes("SAVEDUMP", 3000);
                            if (bt.Length <= 0)
                                break;
                            bytelist.AddRange(bt);
                            break;
                        }
                        // dwQuantityRead, not bt.Length, decides whether data arrived; only then
                        // are the bytes appended.
                        bt = _ftdiDevice.ReadData(out dwQuantityRead);
                        if (dwQuantityRead > 0)
                        {
                            bytelist.AddRange(bt);
                            inIteration = 0;
                        }
                        else
                        {
                            inIteration++;
                            Thread.Sleep(100);
                        }

                        // The loop runs on the UI thread, so DoEvents keeps the form responsive
                        // between polls.
                        Application.DoEvents();
                        
                    } while (inIteration < 5);

                    String strVersion = String.Empty;
                    String strCalDate = String.Empty;
                    String strParameter = String.Empty;
                    String strModuleInfo = String.Empty;
                    String strReceiveRes = String.Empty;
                    String strModelNo = String.Empty;
                    String strCalStatus = String.Empty;
                    String strCalTech = String.Empty;
                    bool blnSAVEDUMP = true;
                    // For wireless, the dump is parsed here only to test it. Text that is empty
                    // once CRLFs are removed means no results: bytelist is emptied and blnSAVEDUMP
                    // cleared, which leads to the not-available message below.
                    if (_isWireless)
                    {
                        strReceiveRes = ParseDownloadedData(ref bytelist);
                        strReceiveRes = strReceiveRes.Replace("\r\n", "");
                        if (String.IsNullOrEmpty(strReceiveRes))
                        {
                            _wirelessUtility.WriteLog("  No test results found");
                            bytelist = new List<byte>();
                            blnSAVEDUMP = false;
                        }
                        else if (!bytelist.Contains(0x2A))
                        {
                            // Data without byte 0x2A counts as incomplete. After this message the
                            // IOException lands in the empty outer catch, so no file is written
                            // and finally restores the controls.
                            MessageBox.Show("Failed to receive complete data. Please reclick on Get Results to download the test result", "Failed to download the files", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly);
                            throw new IOException();
                        }
                        else
                            _wirelessUtility.WriteLog("  End of SAVEDUMP reached");
                    }
                    // Over USB there is no emptiness check at this point. Any received byte leads
                    // to the device queries, and a near-empty dump is caught later by the
                    // recDAta.Length > 2 test.
                    if (bytelist.Count > 0 && blnSAVEDUMP!= false)
                    {
                        string[] Readline;
                        string[] _arrtemp;
                        string strDate = string.Empty;

                        string strdatarec = string.Empty;
                        // The IDENT reply is split on commas. Field 0 goes to strParameter, and
                        // field 1, with CR and LF removed, goes to strVersion. Example:
                        // "X,1.2\r\n" gives X and 1.2. A reply with fewer than two fields leaves
                        // both empty.
                        if (_isWireless)
                            strdatarec = _wirelessUtility.SendCommand("IDENT", _delayTime);
                        else
                            strdatarec = _ftdiDevice.SendReceiveCommand("IDENT" + "\r\n", 6);
                            if (strdatarec.Length > 0 )
                            {
                                Readline = strdatarec.Split(',');
                                if (Readline.GetLength(0) > 1)
                                {
                                    strParameter = Readline[0];
                                    strVersion = Readline[1];
                                strVersion = strVersion.Replace("\r", "");
                                strVersion = strVersion.Replace("\n", "");
                            }
                        }
                        // The CALINFO reply needs at least four comma fields, which fill
                        // strModelNo, strCalStatus, strCalDate and strCalTech in that order. CR
                        // and LF are removed from the last field. Fewer fields leave all four
                        // empty.
                        if (_isWireless)
                            strdatarec = _wirelessUtility.SendCommand("CALINFO", _delayTime);
                        else
                            strdatarec = _ftdiDevice.SendReceiveCommand("CALINFO" + "\r\n", 5);

                        _arrtemp = strdatarec.Split(',');
                        if (_arrtemp.GetLength(0) > 3)
                        {
                            strModelNo = _arrtemp[0];
                            strCalStatus = _arrtemp[1];
                            strCalDate = _arrtemp[2];
                            strCalTech = _arrtemp[3];
                            strCalTech = strCalTech.Replace("\r", "");
                            strCalTech = strCalTech.Replace("\n", "");
                        }
                        // Commas in the PCAREV reply are turned into dots so the value stays in
                        // one CSV cell. Example: "1,0\r\n" becomes 1.0.
                        if (_isWireless)
                            strReceiveRes = _wirelessUtility.SendCommand("PCAREV", _delayTime);
                        else
                            strReceiveRes = _ftdiDevice.SendReceiveCommand("PCAREV" + "\r\n", 3);
                        strReceiveRes = strReceiveRes.Replace(',','.');
                        strReceiveRes = strReceiveRes.Replace("\r", "");
                        strReceiveRes = strReceiveRes.Replace("\n", "");
                        // Each header row is a label cell followed by a value cell. Note the
                        // mapping: CALINFO's first field is written under Serial Number and its
                        // second under Calibration Version. A blank line closes the block before
                        // the dump rows.
                        strModuleInfo = "ProSim Model :";
                        strModuleInfo += "," + strParameter;
                        DateTime dt = DateTime.Now;
                        // The download date goes two cells after the model value. It is written as
                        // day-month-year, using the month's abbreviated name from the current
                        // culture.
                        strModuleInfo += "," + "," + dt.ToString("dd") + "-" + dt.ToString("MMM") + "-" + dt.ToString("yyyy")+"\r\n";
                        strModuleInfo += "Calibration Technician :";
                        strModuleInfo += "," + strCalTech + "\r\n";
                        strModuleInfo += "Calibration Version :";
                        strModuleInfo += "," + strCalStatus + "\r\n";
                        strModuleInfo += "Firmware Version :";
                        strModuleInfo += "," + strVersion + "\r\n";
                        strModuleInfo += "Hardware Version :";
                        strModuleInfo += "," + strReceiveRes + "\r\n";
                        strModuleInfo += "Serial Number :";
                        strModuleInfo += "," + strModelNo + "\r\n";
                        strModuleInfo += "Calibration Date :";
                        strModuleInfo += "," + strCalDate + "\r\n\r\n";

                        // The dump is parsed from the full bytelist. On the wireless path this is
                        // the second parse of the same bytes.
                        string recDAta = ParseDownloadedData(ref bytelist);
                        if(_isWireless)
                            _wirelessUtility.WriteLog("  Savedump data :: " + recDAta);
                            // Splitting on commas yields items; any item holding '$' is rewritten
                            // below so its '$'-separated parts stay in one cell.
                            Readline = recDAta.Split(',');
                        char DQuote = '"';
                        foreach (var item in Readline)
                            if (item.Contains("$"))
                            {
                                // Example: the item A$B\r\nNext becomes "A,B"\r\nNext. Replace
                                // then swaps every copy of the original item in recDAta, so an
                                // identical item elsewhere is quoted as well.
                                String nItem = item.Replace('$', ',');
                                // The '$' field ends at the CRLF that ParseDownloadedData ends each
                                // row with; in a record's last row the item goes on with the next
                                // record's name, which stays after the quotes. A field without a
                                // CRLF throws, and the outer catch aborts the save.
                                int intRowEnd = nItem.IndexOf("\r\n");
                                String xItem = DQuote.ToString() + nItem.Substring(0, intRowEnd) + DQuote.ToString() + nItem.Substring(intRowEnd);
                                recDAta = recDAta.Replace(item, xItem);
                            }

                        // A parsed dump of two characters or fewer, such as a lone CRLF, counts as
                        // no results and writes no file.
                        if (recDAta.Length > 2)
                        {
                            strModuleInfo += recDAta;
                            // The wait window is closed first so the question can be seen. Yes
                            // deletes the old file, and a failed delete shows an error and returns
                            // without writing. No keeps the old file and switches to a new name
                            // instead.
                            if (File.Exists(storedFilePath))
                            {
                               DisplayHelpWindow(String.Empty, false);
                              if (DialogResult.Yes == MessageBox.Show(storedFilePath + " " + GTranslate2.Translate("22018:: already exists. Do you want to overwrite?"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.DefaultDesktopOnly))

                                {
                                    try
                                    {
                                        File.Delete(storedFilePath);
                                    }
                                    catch
                                    {
                                        MessageBox.Show(GTranslate2.Translate("22020::Failed to overwrite the file"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.DefaultDesktopOnly);
                                        return;
                                    }

                                }
                                else
                                {
                                    // The new name is built from the current day, month, year,
                                    // hour, minute and second, each zero-padded; for example,
                                    // second 7 becomes 07. This name is not checked for an
                                    // existing file before writing.
                                    txtSelFileName.Text = "ProSim_Results_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Month.ToString("00")
                                    + "_" + DateTime.Now.Year.ToString("0000") + "_" + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + "_" + DateTime.Now.Second.ToString("00") + ".csv";
                                    storedFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\" + txtSelFileName.Text;
                                }

                            }

                            // append is false, so the writer replaces any file at this path; the
                            // text is written as UTF-8 with a signature line added at the end.
                            StreamWriter sw = new StreamWriter(storedFilePath, false, Encoding.UTF8);
                            strModuleInfo = strModuleInfo + "\r\n\r\n\r\n\r\n\r\n ,,, _________ \r\n ,,,Signature";
                            sw.Write(strModuleInfo);

                            // myReader gets the same text. prnDoc_BeginPrint later reloads it from
                            // the file named in txtSelPrintFileName, replacing this reader.
                            myReader = new StringReader(strModuleInfo);
                            sw.Close();
                            DisplayHelpWindow("", false);

                            MessageBox.Show(GTranslate2.Translate("22021::Test results are saved successfully in the path below. Click 'Print' to print the test results.") + Environment.NewLine + storedFilePath, 
                                tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 
                                MessageBoxOptions.DefaultDesktopOnly);
                            // The saved path becomes the print file, with the caret moved to the
                            // end so the file name is visible. operator_test_IDS then rebuilds
                            // both lists from that file.
                            txtSelPrintFileName.Text = storedFilePath;
                            txtSelPrintFileName.Select(txtSelPrintFileName.Text.Length, 0);
                            operator_test_IDS();
                            listviewOPID.Enabled = true;
                            listviewTID.Enabled = true;
                            TxtPrintTitle.Enabled = true;
                        }
                        else
                        {
                            DisplayHelpWindow("", false);
                            MessageBox.Show(GTranslate2.Translate("22022::Test results are not available in ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text,
                               MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    else
                    {
                        DisplayHelpWindow("", false);
                        MessageBox.Show(GTranslate2.Translate("22022::Test results are not available in ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    DisplayHelpWindow("", false);
                    // A connection attempt the user cancelled ends with no message.
                    if (!_ftdiDevice.IsCanceled)
                        MessageBox.Show(GTranslate2.Translate("22038::Instrument not found. Please check that ProSim 8 is connected and powered ON."), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
                btnDownloadData.Enabled = true;
                DisplayHelpWindow("", false);
            }
        }

        /// <summary>
        /// Lets the user pick an existing CSV to print. An empty return from BrowseFile leaves the
        /// current lists unchanged. A chosen file is loaded the same way as a freshly downloaded
        /// one.
        /// </summary>
        private void btnBrowsePrintFile_Click(object sender, EventArgs e)
        {
            try
            {
                btnBrowsePrintFile.Enabled = false;
                string strBrowseFile = BrowseFile("*.csv");
                if (strBrowseFile.Length > 0)
                {
                    txtSelPrintFileName.Clear();
                    txtSelPrintFileName.Text = strBrowseFile;
                    txtSelPrintFileName.Select(txtSelPrintFileName.Text.Length, 0);
                    operator_test_IDS();
                    listviewOPID.Enabled = true;
                    listviewTID.Enabled = true;
                    TxtPrintTitle.Enabled = true;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                btnBrowsePrintFile.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the print file and groups its test records by operator into the operators
        /// dictionary, then lists the operators and checks the first one. Each record is numbered
        /// 1, 2, … in file order. Any exception, including a record cut short at end of file, is
        /// swallowed before the operator list is filled.
        /// </summary>
        public void operator_test_IDS()
        {
            try
            {
                StringReader myReader;
                float FileSize = 0;
                int strReadCount = 0;

                // Both lists are disabled while they are rebuilt. The callers re-enable them after
                // this method returns.
                listviewOPID.Enabled = false;
                listviewTID.Enabled = false;

                listviewOPID.Clear();
                listviewTID.Clear();

                normal_op = true;
                OperatorSel1 = "";

                // FileShare.ReadWrite allows reading a file that another program still has open
                // for writing. The whole text is read into memory and the stream closed at once.
                StreamReader srReader = new StreamReader(new FileStream(txtSelPrintFileName.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                myReader = new StringReader(srReader.ReadToEnd());
                srReader.Close();
                FileSize = 567;
                String strReadLine = null;
                string[] strReadValue = new string[567];
                ChkSelAll_TID.Visible = true;
                operators = new Dictionary<string, ArrayList>();
                selectedTestIndex = new ArrayList();

                // localIdx is the record number that Print_Click later collects into
                // selectedTestIndex for the checked test IDs.
                int localIdx = 0;
                while (strReadCount < FileSize && (strReadLine = myReader.ReadLine()) != null)
                {

                    strReadValue = strReadLine.Split(',');

                    string opid1 = ",,,,";
                    if (strReadValue.Length > 4)
                    {
                        // A line starts a record when it has more than four comma fields and
                        // either its fifth field, upper-cased, matches strStatus through
                        // returnStatus, or the line contains four commas in a row.
                        if (returnStatus(strReadValue[4].ToUpper()) || strReadLine.Contains(opid1))
                        {
                            localIdx++;
                            TestStruct teststr = new TestStruct();
                            teststr.Index = localIdx;
                            teststr.Name = strReadValue[0];
                            // The line right after the record line is skipped. The next line gives
                            // the test ID in field 3, and the one after it gives the operator in
                            // field 3, trimmed. Example: x,x,x,T42 then x,x,x, Op1 yields ID T42
                            // under operator Op1.
                            strReadLine = myReader.ReadLine();
                            strReadLine = myReader.ReadLine();
                            strReadValue = strReadLine.Split(',');
                            teststr.Id = strReadValue[3];

                            strReadLine = myReader.ReadLine();
                            strReadValue = strReadLine.Split(',');
                            string opNml = strReadValue[3].Trim();
                            if (!operators.ContainsKey(opNml))
                            {
                                operators.Add(opNml, new ArrayList());
                            }

                            operators[opNml].Add(teststr);
                        }

                    }

                }
                // CurrSel is set to 0 before item 0 is checked, so listviewOPID_ItemChecked treats
                // that item as the current one and unchecks nothing else.
                listviewOPID.Items.Clear();
                CurrSel = 0;
                foreach (String key in operators.Keys)
                {
                    ListViewItem lvitemopid = new ListViewItem();
                    lvitemopid.Text = key;
                    listviewOPID.Items.Add(lvitemopid);
                }
                // With no operators found, nothing is checked, and FillTestIdListView leaves
                // listviewTID as it was but disables Print.
                if (listviewOPID.Items.Count > 0)
                {
                    listviewOPID.Items[0].Checked = true;
                    CurrSel = 0;
                }
                FillTestIdListView();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns whether any comma part of strOriginal matches any non-empty comma entry of
        /// strStatus. The result is also kept in the shared IsStatus field, and the search stops at
        /// the first match.
        /// </summary>
        private bool returnStatus(string strOriginal )
        {
            try
            {
                // Only strOriginal's parts are upper-cased, so an entry in strStatus matches only
                // if it is in upper case. Example: strStatus PASS,FAIL with input pass matches;
                // strStatus pass does not.
                string[] strPas = strStatus.Trim().Split(',');
                string[] str_compare = strOriginal.Trim().Split(',');

                for (int i = 0; i < strPas.Length; i++)
                {
                    for (int j = 0; j < str_compare.Length; j++)
                    {
                        if (strPas[i].Length > 0)
                        {
                            // Empty strStatus entries are skipped without touching IsStatus.
                            if (strPas[i].Trim().Equals(str_compare[j].Trim().ToUpper()))
                            {
                                IsStatus = true;
                                return IsStatus;
                            }
                            else IsStatus = false;
                        }
                    }
                }

                // When no non-empty entry was compared at all, the IsStatus value left by an
                // earlier call is returned.
                return IsStatus;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the test ID list from every checked operator. With no operator items the list
        /// is not cleared.
        /// </summary>
        private void FillTestIdListView()
        {
            if (listviewOPID.Items.Count > 0)
            {
                listviewTID.Items.Clear();
                for (int i = 0; i < listviewOPID.Items.Count; i++)
                {
                    if (listviewOPID.Items[i].Checked)
                    {
                        FillTestIdListView(listviewOPID.Items[i].Text);
                    }
                }

            }
            // Print is enabled only when at least one test ID is listed, whether or not any is
            // checked.
            btnPrint.Enabled = listviewTID.Items.Count > 0;
        }

        /// <summary>
        /// Adds one item for each distinct test ID of the given operator, with the first item
        /// checked. The name must be a key of operators, otherwise the lookup throws, and no caller
        /// shown here catches it.
        /// </summary>
        private void FillTestIdListView(String strOperator)
        {
            ArrayList arrTemp = operators[strOperator.Trim()];
            Dictionary<String, String> TIDs = new Dictionary<string, string>();
            for (int i = 0; i < arrTemp.Count; i++)
            {
                TestStruct teststr = (TestStruct)arrTemp[i];
                // An ID the operator ran several times is listed once. Print_Click still picks up
                // every record with that ID.
                if (!TIDs.ContainsKey(teststr.Id))
                {
                    TIDs.Add(teststr.Id, teststr.Id);

                }
            }
            foreach (String key in TIDs.Keys)
            {
                ListViewItem lvitemTID = new ListViewItem();
                lvitemTID.Text = String.Format("{0}", key);
                lvitemTID.Tag = String.Format("{0}", key);
                listviewTID.Items.Add(lvitemTID);

            }
            if (listviewTID.Items.Count > 0)
            {
                listviewTID.Items[0].Checked = true;
            }

        }
        
        /// <summary>
        /// Keeps at most one operator checked. Unchecking the old item raises this event again, but
        /// its index still equals CurrSel at that point, so the nested call only refreshes the
        /// lists. Example: item 0 is current and the user checks 2; item 0 is unchecked, the lists
        /// refresh, CurrSel becomes 2, and they refresh again.
        /// </summary>
        private void listviewOPID_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Unchecking the current item skips this block and leaves no operator checked.
            if (CurrSel != e.Item.Index)
            {
                listviewOPID.Items[CurrSel].Checked = false;
                CurrSel = e.Item.Index;
            }
            // OPIDselect records whether an operator is checked; listviewTID_ItemChecked reads it
            // to keep Print disabled when none is.
            OPIDselect = listviewOPID.CheckedItems.Count > 0;
            FillTestIdListView();
        }

        private void listviewTID_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listviewTID.CheckedItems)
                {
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears the row highlights, unticks the select-all box when an item is unchecked, and
        /// rebuilds the checked test ID list in TID_Item through TestID_Count. Print is enabled
        /// only when at least one test ID and an operator are checked.
        /// </summary>
        private void listviewTID_ItemChecked (object sender, ItemCheckedEventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listviewTID.Items)
                {
                    item.Selected = false;
                }
                // TID_sel is set here, but TestID_Count below resets it to false.
                if (!e.Item.Checked)
                {
                    TID_sel = true;
                    ChkSelAll_TID.Checked = false;
                }
                else
                {
                    TID_sel = false;
                }
                // Checked texts are appended from slot countTID. The slots below that index are
                // null, because TestID_Count clears TID_Item_Checked. Example: 2 were checked
                // before and 3 now, so slots 2-4 are filled, countTID reaches 5, and the count
                // below returns it to 3.
                foreach (ListViewItem item in listviewTID.CheckedItems)
                {
                    TID_Item_Checked[countTID] = item.Text;
                    countTID++;
                }
                // After this call, countTID holds the number of currently checked test IDs.
                TestID_Count();
                if (countTID == 0) btnPrint.Enabled = false;
                else btnPrint.Enabled = true;
                if(!OPIDselect) btnPrint.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the non-null entries of TID_Item_Checked[0..countTID) into TID_Item from slot 0,
        /// in order. It stores their count in countTID and TIDcount1, the latter read by
        /// Print_Click, and then clears TID_Item_Checked.
        /// </summary>
        public void TestID_Count()
        {
            TID_sel = false;
            List<string> tIDList = new List<string>();

            // Only slots below countTID are scanned, so countTID must not exceed the array length.
            for (int i = 0; i < countTID; i++)
            {
                if (TID_Item_Checked[i] != null)
                {
                    tIDList.Add(TID_Item_Checked[i]);
                }
            }
            List<string> LIST_Item1 = tIDList.ToList();
            countTID = LIST_Item1.Count;
            TIDcount1 = countTID;
            // Slots from the new count up to TID_ECG are set to null, so entries from an earlier,
            // longer list do not remain.
            for (int i = 0; i < TID_ECG; i++) { TID_Item[i] = null; }
            for (int i = 0; i < countTID; i++) { TID_Item[i] = LIST_Item1[i]; }
            Globalclass.incTID = 0;
            for (int i = 0; i < TID_ECG; i++) { TID_Item_Checked[i] = null; }
        }

        /// <summary>
        /// Turns a click on a row into a check-box toggle and removes the highlight. Clearing
        /// Selected raises this event again; _boolProgress makes those nested calls do nothing. The
        /// TID handler uses the same flag.
        /// </summary>
        private void listviewOPID_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!_boolProgress)
            {
                _boolProgress = true;
                if (e.Item.Checked)
                {
                    e.Item.Checked = false;
                }
                else
                {
                    e.Item.Checked = true;
                }
                foreach (ListViewItem item in listviewOPID.Items)
                {
                    item.Selected = false;
                }
                _boolProgress = false;
            }
        }

        /// <summary>
        /// Same toggle for the test ID list. Toggling the check box here also raises
        /// listviewTID_ItemChecked, which rebuilds the checked list.
        /// </summary>
        private void listviewTID_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!_boolProgress)
            {
                _boolProgress = true;
                if (e.Item.Checked)
                {
                    e.Item.Checked = false;
                }
                else
                {
                    e.Item.Checked = true;
                }
                foreach (ListViewItem item in listviewTID.Items)
                {
                    item.Selected = false;
                }
                _boolProgress = false;
            }
        }

        /// <summary>
        /// After confirmation, reads the device's dump to make sure there are results, then sends
        /// SAVEDEL. The controls are restored in finally on every path, including the early return
        /// and swallowed exceptions.
        /// </summary>
        private void btnDeleteDump_Click(object sender, EventArgs e)
        {
            try
            {
                EnableTestResultsButtons(false);
                tabMFTMiniPulgIn.Enabled = false;
                btnDeleteData.Enabled = false;

                // Nothing is sent to the device unless the user answers Yes.
                if (DialogResult.Yes == MessageBox.Show(GTranslate2.Translate("22023::Are you sure you want to delete all test results in ProSim 8?"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly))
                {
                    ConnectWithDevice(false);
                    tabMFTMiniPulgIn.Enabled = false;
                    if (_fProSimConnected)
                    {
                        List<byte> bytelist = new List<byte>();

                       // As in the download, only USB sends SAVEDUMP before the read loop.
                       if (!_isWireless)
                        {
                            _ftdiDevice.SendData("SAVEDUMP" + "\r\n");
                        }
                        int inIteration = 0;
                        uint dwQuantityRead;
                        // Over wireless, inIteration rises on every pass, so GetBytes is called
                        // exactly five times with argument 10 and all bytes are appended. USB
                        // follows the download rule of five empty reads in a row.
                        do
                        {
                            Thread.Sleep(100);
                                    if (_isWireless)
                                    {
                                        byte[] bt;
                                        bt = _wirelessUtility.GetBytes("SAVEDUMP", 10);
                                        if (bt.Length > 0)
                                            bytelist.AddRange(bt);
                                        inIteration++;
                                    }
                                else
                                {
                                        byte[] bt;
                                        bt = _ftdiDevice.ReadData(out dwQuantityRead);
                                        if (dwQuantityRead > 0)
                                        {
                                            bytelist.AddRange(bt);
                                            inIteration = 0;
                                        }
                                        else
                                        {
                                            inIteration++;
                                            Thread.Sleep(100);
                                        }
                                }

                            Application.DoEvents();

                        } while (inIteration < 5);
                        // This first parse only serves the wireless emptiness test below; the
                        // length test parses bytelist again.
                        string recDAta = ParseDownloadedData(ref bytelist);
                        bool blnSAVEDUMP = true;
                        if (_isWireless)
                        {
                            string strReceiveRes = recDAta.Replace("\r\n", "");
                            if (String.IsNullOrEmpty(strReceiveRes))
                            {
                                bytelist = new List<byte>();
                                blnSAVEDUMP = false;
                            }
                        }
                        // A dump of two characters or fewer (a bare CRLF over USB), or the
                        // wireless empty case, means there is nothing to delete.
                        if (ParseDownloadedData(ref bytelist).Length <= 2 || blnSAVEDUMP == false)
                        {
                            MessageBox.Show(GTranslate2.Translate("22420::Test results are not available to delete"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                                   MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            return;
                        }

                        // Wireless deletion is reported as successful without checking a reply;
                        // over USB the bool from SendData decides the message.
                        bool strDelRes = false;
                        if (_isWireless)
                        {
                            strDelRes = true;
                            _wirelessUtility.SendCommand("SAVEDEL", _delayTime);
                        }
                        else
                            strDelRes = _ftdiDevice.SendData("SAVEDEL" + "\r\n");
                        if (strDelRes)
                            MessageBox.Show(GTranslate2.Translate("22025::Test results are successfully deleted from ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                               MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        else
                            MessageBox.Show(GTranslate2.Translate("22026::Failed to delete test results from ProSim 8"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                              MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else if (!_ftdiDevice.IsCanceled)
                        MessageBox.Show(GTranslate2.Translate("22038::Instrument not found. Please check that ProSim 8 is connected and powered ON."), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                EnableTestResultsButtons(true);
                tabMFTMiniPulgIn.Enabled = true;
                btnDeleteData.Enabled = true;
            }
        }

        /// <summary>
        /// Closes and drops the reader when printing or a preview rendering ends. BeginPrint always
        /// creates a new one, so each rendering starts from the top of the file.
        /// </summary>
        private void prnDoc_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                if (myReader != null)
                {
                    myReader.Close();
                    myReader.Dispose();
                    myReader = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs before each rendering of prnDoc. It reloads the print file's text into myReader and
        /// resets the sequence and header flags, so a repeated preview or a print starts on the
        /// first record. If the file cannot be read, the error is swallowed and myReader keeps its
        /// old value.
        /// </summary>
        private void prnDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {

                // The file is reopened with shared read-write access, as in operator_test_IDS.
                StreamReader srReader = new StreamReader(new FileStream(txtSelPrintFileName.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                myReader = new StringReader(srReader.ReadToEnd());
                srReader.Close();
                intSequence = 0;
                boolOperator = true;
                mfPrintHeader = true;
                _boolStartDrawLine = false;
            }
            catch
            {
            }

        }

        //Click event for the Print button 
        private void Print_Click(object sender, EventArgs e)
        {
            // Resets every print counter and flag, including the Globalclass ones, before the
            // preview starts. The button stays disabled until finally, after the preview closes.
            try
            {
                intSequence = 0;
                boolOperator = true;
                boolGotoStart = false;
                boolStartData = false;
                strStartData = null;
                btnPrint.Enabled = false;
                // countTID becomes one less than the number of checked test IDs; for example, 3
                // checked gives 2.
                countTID = TIDcount1;
                countTID--;

                Globalclass.incTID = 0;
                Globalclass.PrtHeading = true;
                Globalclass.lastpage = false;
                Globalclass.Gcount = 0;
                Globalclass.totalSameTID = 0;
                Globalclass.differTID = 0;

                // A blank title is replaced by a fixed default. Either way the title is written to
                // PrintHeader.txt in the results folder and read back into PrintHeader and the
                // text box. Globalclass.PrintTitle is what ReadReportHeader returns.
                if (this.TxtPrintTitle.Text != "")
                {
                    Globalclass.PrintTitle = TxtPrintTitle.Text;
                    Filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\";
                    Filepath += "PrintHeader.txt";
                    File.WriteAllText(Filepath, Globalclass.PrintTitle);
                    PrintHeader = System.IO.File.ReadAllText(Filepath);
                    TxtPrintTitle.Text = PrintHeader;
                }
                else
                {
                    TxtPrintTitle.Text = "Contoso Medtech ";
                    Globalclass.PrintTitle = TxtPrintTitle.Text;
                    Filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Ansur\ProSim\";
                    Filepath += "PrintHeader.txt";
                    File.WriteAllText(Filepath, Globalclass.PrintTitle);
                    PrintHeader = System.IO.File.ReadAllText(Filepath);
                    TxtPrintTitle.Text = PrintHeader;
                }

                // With no print file chosen, the browse dialog opens. If the user cancels, the
                // name stays empty and no preview is shown.
                if (txtSelPrintFileName.Text.Length == 0)
                {
                    btnBrowsePrintFile_Click(this, null);
                }
                // An existing print file goes on to the preview; a missing one shows the
                // does-not-exist message instead.
                if (txtSelPrintFileName.Text.Length > 0)
                {
                    FileInfo LogFile = new FileInfo(txtSelPrintFileName.Text);
                    if (LogFile.Exists)
                    {
                        selectedTestIndex = new ArrayList();
                        _intTestIndex = 0;
                        _blnPrintTestStarted = false;
                        int j;
                        // OperatorSel ends as the last checked operator; the single-check rule
                        // makes that the only checked one.
                        for (j = 0; j < listviewOPID.Items.Count; j++)
                        {
                            if (listviewOPID.Items[j].Checked)
                            {
                                OperatorSel = listviewOPID.Items[j].Text;
                            }
                        }
                        // If no operator is checked, OperatorSel keeps its earlier value; a value
                        // that is not a key throws, the catch swallows it, and no preview opens.
                        ArrayList arrTemp = operators[OperatorSel];
                        // Each record of this operator whose ID matches a checked test ID adds its
                        // number as a string. Example: records 1 and 4 both have ID T1, so
                        // checking T1 adds "1" and "4".
                        for (int i = 0; i < listviewTID.Items.Count; i++)
                        {
                            if (listviewTID.Items[i].Checked)
                            {
                                for (int jIdx = 0; jIdx < arrTemp.Count; jIdx++)
                                {
                                    TestStruct teststr = (TestStruct)arrTemp[jIdx];
                                    if (listviewTID.Items[i].Text.Trim().Equals(teststr.Id.Trim()))
                                    {
                                        selectedTestIndex.Add(teststr.Index.ToString());
                                    }
                                }
                            }
                        }

                        // The preview is modal; dlg_ViewChanged can reopen it while this handler
                        // is still waiting. The dialog is disposed when the using block ends.
                        using (CoolPrintPreviewDialog dlg = new CoolPrintPreviewDialog())
                        {
                            dlg.ViewChanged += new EventHandler(dlg_ViewChanged);
                            _cppdPrintDialog = dlg;
                            dlg.Document = prnDoc;
                            dlg.WindowState = FormWindowState.Maximized;
                            dlg.ShowDialog(this);
                            // _intCounter and _boolView are reset only after the preview closes.
                            _intCounter = 0;
                            _boolView = true;

                        }
                    }
                    else
                    {
                        MessageBox.Show(txtSelPrintFileName.Text + GTranslate2.Translate("22259:: does not exits"), tabMFTMiniPulgIn.TabPages[tabMFTMiniPulgIn.SelectedIndex].Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                btnPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Resets _intCounter and shows the stored preview dialog again as a modal dialog.
        /// Exceptions are swallowed.
        /// </summary>
        private void dlg_ViewChanged(object sender, EventArgs e)
        {
            try
            {
                if (_cppdPrintDialog != null)
                {
                    _intCounter = 0;
                    _cppdPrintDialog.ShowDialog(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the title last stored in Globalclass.PrintTitle, which Print_Click sets before
        /// each preview. A fixed fallback is used if reading it throws, and an empty string if
        /// anything else fails.
        /// </summary>
        private String ReadReportHeader()
        {
            try
            {
                String strHeader = "Contoso Medtech Ansur";
                new CRegistryKeyClass();

                try
                {
                    // Replaces the initial default, so the default is returned only when an
                    // exception occurs.
                    strHeader = Globalclass.PrintTitle;
                }
                catch
                {
                    strHeader = "Contoso Medtech";
                }

                return strHeader;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

    }
}
