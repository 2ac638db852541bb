/*
 * Prints selected test records from a results CSV one page at a time, turns a downloaded
 * big-endian UTF-16 byte stream into that CSV layout, and handles instrument connection, file
 * browsing, a waiting overlay, launching external programs and tab switching for the main form.
 * The print handler keeps its place between pages in form fields (intSequence, myReader,
 * boolGotoStart, boolStartData, _intTestIndex, _blnPrintTestStarted), so each PrintPage call
 * resumes where the previous page stopped. ConnectWithDevice sets _fProSimConnected, _isWireless,
 * _ISProSim8 and UsbZigbeeIcon, which Refresh_Controls and the tab handler read to place icons and
 * to decide whether a firmware update may run. StartProcess blocks until the launched program
 * exits, and the static ProcAnsur field, cleared by AnsurExited, makes a second call focus the
 * running program instead of starting another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AnsurProSimVti;
using Ansur_Wifi_Utility;
using SingleInstance;

namespace BraviVan
{
    internal partial class MainScreen : Form
    {
        #region Printing
        /// <summary>
        /// Draws one printed page. Lines from myReader are split at commas and drawn as columns,
        /// each one width/4.2 to the right of the last. A line containing ",,,," starts a test
        /// record and advances _intTestIndex, so the Nth such line is test N, matched against
        /// selectedTestIndex. Any exception is swallowed, which ends the page with HasMorePages as
        /// it was last set.
        /// </summary>
        void prnDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                float LinesPerPage = 0; float YPosition = 0; int Count = 0; float TheLeftMargin;

                TheLeftMargin = e.MarginBounds.Left;

                float thetopMargin;
                // The heading's top comes from the page edge, not the margin, so the model name
                // sits 15 units below the paper edge, above the body area.
                thetopMargin = e.PageBounds.Top;

                TheLeftMargin = e.MarginBounds.Left;

                // Body rows are placed at ty + Count * line height, so moving ty moves every row
                // on the page.
                float ty = e.MarginBounds.Top;   //text starting point
                string line = null;
                LinesPerPage = 0; YPosition = 0; Count = 0;
                Font printFont;
                Font printFont2;
                Font printFont1;
                SolidBrush myBrush;

                printFont = new Font(FontFamily.GenericSansSerif.Name, 8f);
                printFont2 = new Font(FontFamily.GenericSansSerif.Name, 8f, FontStyle.Bold);
                printFont1 = new Font(FontFamily.GenericSansSerif.Name, 8f, FontStyle.Bold | FontStyle.Italic);
                myBrush = new SolidBrush(Color.Black);

                // The header is drawn on the first page only, because mfPrintHeader is cleared at
                // once, unless _boolView keeps it on every page.
                if ((mfPrintHeader == true) || (_boolView == true))
                {
                    mfPrintHeader = false;
                    Font printFont3;
                    Font printFont4;
                    printFont3 = new Font(FontFamily.GenericSansSerif.Name, 14f, FontStyle.Bold);
                    printFont4 = new Font(FontFamily.GenericSansSerif.Name, 10f, FontStyle.Bold | FontStyle.Underline);

                    String strModel = ReadReportHeader();
                    String strDesc = "ProSim Test Results";
                    // Caps the heading at 50 characters so it fits across the page when centred.
                    if (strModel.Length > 50)
                        strModel = strModel.Substring(0, 50);
                    SizeF modelsize = (e.Graphics.MeasureString(strModel, printFont3));
                    float modelsizeX = modelsize.Width;
                    thetopMargin = thetopMargin + 15;
                    if (Globalclass.PrtHeading)
                    {
                        // Centres on the page. For example, a page width of 850 and text width 200
                        // give x = 425 - 100 = 325.
                        e.Graphics.DrawString(strModel, printFont3, myBrush, ((e.PageBounds.Width / 2) - (modelsizeX / 2)), thetopMargin, new StringFormat());
                        e.Graphics.DrawString(strDesc, printFont4, myBrush, TheLeftMargin, ty, new StringFormat());
                    }
                    // Space for the header is reserved even when Globalclass.PrtHeading suppresses
                    // the drawing, so the body starts at the same height either way.
                    ty = ty + (printFont3.GetHeight(e.Graphics)) + 10;
                    // Number of body rows that fit below the header. For example, a margin height
                    // of 900, header font height 22 and body font height 12 give (900 - 22 - 10) /
                    // 12 = 72.33.
                    LinesPerPage = (e.MarginBounds.Height - printFont3.GetHeight(e.Graphics) - 10) / printFont.GetHeight(e.Graphics);//height of printpage
                    printFont3.Dispose();
                }
                else
                {
                    LinesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);//height of printpage
                }

                // Stays true, so the page-full block near the end of the outer loop runs on every
                // pass.
                bool blnReadATime = true;
                // Starts true, so lines read before the first record marker (the file's own header
                // lines) are printed while no test has started.
                bool blnResult = true;

                // Keeps one row in hand for the "Continued" note. In the example, 72.33 becomes
                // 71.33, and Count < 71.33 still lets Count reach 71.
                LinesPerPage = LinesPerPage - 1;

                // Walks the selected test numbers from where the previous page stopped. The file
                // is scanned from its top for each one.
                for (int idx = intSequence; idx < selectedTestIndex.Count; idx++)
                {
                    intSequence = idx;
                    // Rewinds: the whole file is read again into a StringReader and the record
                    // counter is reset, so the scan for the next selected test starts at the first
                    // record. FileShare.ReadWrite lets the file be read while another handle still
                    // has it open for writing.
                    if (boolGotoStart == true)
                    {
                        boolGotoStart = false;
                        _intTestIndex = 0;
                        StreamReader reader = new StreamReader(new FileStream(txtSelPrintFileName.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                        myReader = new StringReader(reader.ReadToEnd());
                    }
                    // Stops when the page is full or the file ends. After this loop, line is null
                    // only when ReadLine ran out, because every read line later sets line to a
                    // non-null value.
                    while ((Count < LinesPerPage) && ((line = myReader.ReadLine()) != null))
                    {
                        bool blnPassOrFail = false;
                        string[] lineSegments = line.Split(',');
                        string strDebugData = line;
                        // strStatus is a form field and is overwritten with every raw line read.
                        strStatus = line;
                        // ParseDownloadedData writes record start lines as a field followed by
                        // four or five commas, which is what this test finds.
                        if (line.Contains(",,,,"))
                        {
                            blnPassOrFail = true;
                        }
                        char quotesTrigger = '"';
                        // Rejoins a quoted value that the comma split had cut in two. For
                        // a,"b,c",d the pieces a | "b | c" | d become a | b,c (quotes turned to
                        // spaces, trimmed when drawn) | empty | d, and the emptied piece is
                        // skipped.
                        for (int j = 0; j < lineSegments.Length; j++)
                        {
                            if (lineSegments[j].Contains(quotesTrigger.ToString()))
                            {
                                lineSegments[j] = lineSegments[j] + "," + lineSegments[j + 1];
                                lineSegments[j] = lineSegments[j].Replace('"', ' ');
                                lineSegments[j + 1] = string.Empty;
                                j++;
                            }
                        }
                        if (lineSegments[0].StartsWith("ProSim Model"))
                        {
                            // For the model line, only the first word of the fourth column is
                            // kept.
                            lineSegments[3] = lineSegments[3].Split(' ')[0];
                        }
                        // A model line counts toward Globalclass.Gcount whenever
                        // Globalclass.totalSameTID is positive, and differTID takes a copy of
                        // totalSameTID.
                        if ((lineSegments[0] == "ProSim Model :") && (Globalclass.totalSameTID > 0))
                        {
                            Globalclass.Gcount = Globalclass.Gcount + 1;
                            Globalclass.differTID = Globalclass.totalSameTID;
                        }

                        // Cleared so that line is not null when the inner loop ends on a full
                        // page. This keeps the rewind test after the loop from firing.
                        line = string.Empty;
                        // Row position. For example, ty 100, body line height 12.5 and Count 4
                        // give 150.
                        YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                        TheLeftMargin = e.MarginBounds.Left;

                        if (blnPassOrFail == true)
                        {
                            _intTestIndex++;
                            _blnPrintTestStarted = true;
                            // Entries of selectedTestIndex are stored as strings and parsed here.
                            // The counter was incremented just before the comparison, so test
                            // numbers are 1-based.
                            if (int.Parse((string)selectedTestIndex[idx]) == _intTestIndex)
                            {
                                // A thin rule is drawn across the margin width, 2 units into the
                                // row, to separate records. It uses up one row.
                                YPosition += 2;
                                e.Graphics.DrawLine(new Pen(myBrush, 0.1f), e.MarginBounds.Left,
                                    YPosition, e.MarginBounds.Left + e.MarginBounds.Width, YPosition);
                                YPosition += 2;
                                Count += 1;

                                // If the rule lands on row 54 or later, the record start line is
                                // held in strStartData and printed at the top of the next page.
                                // The page gets a "Continued" note six rows lower, then the inner
                                // loop stops. The fixed 54 does not depend on LinesPerPage.
                                if (Count >= 54) // Test record line - Not to overlap each test record begining
                                {
                                    boolStartData = true;
                                    strStartData = lineSegments;
                                    e.HasMorePages = true;
                                    Count = Count + 6;
                                    YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                                    TheLeftMargin = e.MarginBounds.Left;
                                    // The four empty pieces each move x one column, so the note
                                    // lands in the fifth column, 4 × width/4.2 from the left
                                    // margin.
                                    string[] strArrayTitle = ",,,, Continued . . . .".Split(',');
                                    foreach (string subLine in strArrayTitle)
                                    {
                                        line = subLine.Trim().PadRight(30);
                                        e.Graphics.DrawString(line, printFont1, myBrush, TheLeftMargin, YPosition, new StringFormat());
                                        TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                                    }
                                    break;
                                }
                            }
                        }

                        if (_blnPrintTestStarted)
                        {
                            string strSListStatus = strDebugData;
                            // Once a test has started, only lines of the selected test are
                            // printed, and lines with "_______", "signature" (in any case) or
                            // "Operator" are left out. This method draws its own Operator line
                            // after "Calibration Date" and its own signature block after the last
                            // test.
                            blnResult = ((int.Parse((string)selectedTestIndex[idx]) == _intTestIndex) && (!strSListStatus.Contains("_______")) && (!strSListStatus.ToUpper().Contains("SIGNATURE"))
                                              && (!strSListStatus.Contains("Operator"))) ? true : false;
                        }

                        if (blnResult == true)
                        {
                            // The start line held back by the row-54 rule is printed first on the
                            // new page. Its source line has already been consumed from myReader.
                            if (boolStartData == true)
                            {
                                boolStartData = false;

                                foreach (string subLine in strStartData)
                                {
                                    line = subLine.Trim().PadRight(30);
                                    e.Graphics.DrawString(line, printFont, myBrush, TheLeftMargin, YPosition, new StringFormat());
                                    TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                                }
                                Count++;

                                YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                                TheLeftMargin = e.MarginBounds.Left;
                            }

                            bool blnIDFound = false;
                            foreach (string subLine in lineSegments)
                            {
                                line = subLine.Trim().PadRight(30);
                                // The column reading "ID" and every column after it on the line
                                // are printed bold.
                                if ((line.Trim() == "ID") || (blnIDFound == true))
                                {
                                    blnIDFound = true;
                                    e.Graphics.DrawString(line, printFont2, myBrush, TheLeftMargin, YPosition, new StringFormat());
                                }
                                else
                                {
                                    e.Graphics.DrawString(line, printFont, myBrush, TheLeftMargin, YPosition, new StringFormat());
                                }
                                TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                            }
                            Count++;
                        }

                        // Adds the chosen operator once, when the first "Calibration Date" line is
                        // met while boolOperator is set, 12 units below that line's row. This
                        // happens even when the calibration line itself was not printed.
                        if (lineSegments[0].StartsWith("Calibration Date") && boolOperator)
                        {
                            boolOperator = false;

                            line = "Operator:";
                            TheLeftMargin = e.MarginBounds.Left;
                            YPosition += 12;
                            e.Graphics.DrawString(line, printFont2, myBrush, TheLeftMargin, YPosition, new StringFormat());

                            TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;

                            line = OperatorSel.Trim().PadRight(30);
                            e.Graphics.DrawString(line, printFont2, myBrush, TheLeftMargin, YPosition, new StringFormat());
                            Count++;
                            // Sets _boolStartDrawLine for other code that reads it. Nothing here
                            // reads it.
                            _boolStartDrawLine = true;
                        }
                    }

                    // The file ran out with room left and no start line held back, so the next
                    // selected test rewinds the file and continues on this same page.
                    if ((Count < LinesPerPage) && (!boolStartData) && (line == (null)))
                        boolGotoStart = true;

                    // Leaves intSequence on the test whose start line was held back, so the next
                    // page resumes with it.
                    if (boolStartData == true)
                        break;

                    if (blnReadATime == true)
                    {
                        // A page is full once LinesPerPage body lines are used. The "Continued"
                        // note is left off after the last selected test.
                        if (Count >= LinesPerPage)
                            if (intSequence != selectedTestIndex.Count - 1)
                            {
                                YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                                TheLeftMargin = e.MarginBounds.Left;
                                string[] strArrayTitle = ",,,,Continued . . . .".Split(',');
                                foreach (string subLine in strArrayTitle)
                                {
                                    line = subLine.Trim().PadRight(30);
                                    e.Graphics.DrawString(line, printFont1, myBrush, TheLeftMargin, YPosition, new StringFormat());
                                    TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                                }
                            }

                        // A full page asks for another, which carries on with the same selected
                        // test; printing ends when the last one was read to the end.
                        if (Count >= LinesPerPage)
                        {
                            e.HasMorePages = true;
                            break;
                        }
                        // Reached only when the page still has room, so no further page is
                        // requested, and the started flag is cleared before the scan for the next
                        // selected test.
                        e.HasMorePages = false;
                        _blnPrintTestStarted = false;
                    }
                }

                // Display , in csv file to test record lenght
                if ((_intTestIndex > 0) && (intSequence >= (selectedTestIndex.Count - 1)) && (boolStartData == false) && !e.HasMorePages)
                {
                    Count = Count + 3;
                    YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                    TheLeftMargin = e.MarginBounds.Left;
                    string[] strArrayTitle = ",,, _________ ".Split(',');
                    foreach (string subLine in strArrayTitle)
                    {
                        line = subLine.Trim().PadRight(30);
                        e.Graphics.DrawString(line, printFont, myBrush, TheLeftMargin, YPosition, new StringFormat());
                        TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                    }
                    Count = Count + 1;
                    YPosition = ty + Count * printFont.GetHeight(e.Graphics);
                    TheLeftMargin = e.MarginBounds.Left;
                    string[] strArrayTitle1 = ",,,Signature".Split(',');
                    foreach (string subLine in strArrayTitle1)
                    {
                        line = subLine.Trim().PadRight(30);
                        e.Graphics.DrawString(line, printFont, myBrush, TheLeftMargin, YPosition, new StringFormat());
                        TheLeftMargin += System.Convert.ToSingle(e.MarginBounds.Width) / 4.2f;
                    }
                }

                // Only the regular body font and the brush are disposed here.
                printFont.Dispose();
                myBrush.Dispose();
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// True when intTestIndex equals any entry of selectedTestIndex parsed as an integer. It
        /// stops at the first match and is false for an empty list. int.Parse throws on an entry
        /// that is not a number, and nothing here catches it.
        /// </summary>
        private bool IsTestPrint(int intTestIndex)
        {
            bool retVal = false;

            for (int i = 0; i < selectedTestIndex.Count && !retVal; i++)
            {
                if (intTestIndex == int.Parse((string)selectedTestIndex[i]))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary> Parse file contents. </summary>
        /// <param name="lstSerialData">    [in,out] The lst serial data. </param>
        /// <returns> . </returns>
        private string ParseDownloadedData(ref List<byte> lstSerialData)
        {
            // A character-by-character state machine. intRecordRead and intFieldType decide where
            // each character goes and which separators turn into commas. Ordinary characters build
            // strTemp (a record's title) in field type 5, otherwise strField, and strField is
            // copied into strData at each line feed. For example, after a record start, "Rate -
            // 80" plus a line feed gives ",Rate , 80" and a line break. An empty list, or any
            // exception, returns an empty string.
            string strData;
            try
            {
                strData = string.Empty;

                if (lstSerialData.Count > 0)
                {
                    byte[] bytDownloadedData = lstSerialData.ToArray();
                    Encoding bigEndianUnicode = Encoding.BigEndianUnicode;
                    int intFieldType = 0;
                    int intRecordRead = 0;
                    string strTemp = string.Empty;
                    string strField = string.Empty;

                    // The bytes are read two at a time as big-endian UTF-16. An odd trailing byte
                    // does not make a character of its own.
                    char[] chrDownloadedData = bigEndianUnicode.GetChars(bytDownloadedData);

                    string debugger = bigEndianUnicode.GetString(bytDownloadedData);

                    //parse downloaded data to human readable CSV format
                    //intRecordRead: 0 - reading record header, 1 - reading record data, 2 - Record Header has been read
                    foreach (char chrTemp in chrDownloadedData)
                    {
                        // This character opens a record. Its title text is collected in strTemp
                        // until the first '-'.
                        if (chrTemp == '\xfeff')  //request to start reading record data
                        {
                            intRecordRead = 1;
                            intFieldType = 5;        //start byte for SaveXRLib test type 050
                            strTemp = string.Empty;
                        }
                        else if (chrTemp == '\x2a0d')
                        {
                            if (intFieldType == 4 && intRecordRead == 3)          //url, txt, xml, checkbox etc types
                                strField += "*";
                            else
                                strData += "\r\n";
                        }
                        else if (chrTemp == '-')
                        {
                            // Within the record title, the first '-' switches collection to
                            // strField. The second '-' adds a comma and moves to field type 2.
                            if (intFieldType == 5 && intRecordRead == 1)
                            {
                                intFieldType = 1;
                                strField = string.Empty;
                            }
                            else if (intFieldType == 1 && intRecordRead == 1)
                            {
                                strField += ",";
                                intFieldType = 2;
                            }
                            else if (intRecordRead == 2)
                            {
                                strField += ",";
                                intRecordRead = 3;
                                intFieldType = 3;
                            }
                            else if (intFieldType == 4 && intRecordRead == 3)     //dash for url, txt, xml, checkbox etc types
                                strField += "-";
                        }
                        else if (chrTemp == '\r')
                        {
                        }
                        else if (chrTemp == '\n')
                        {
                            if (strTemp != string.Empty && intRecordRead == 1)    //start reading data from previous string and automatically generate Record start line
                            {
                                // Only the text before the first comma goes onto the record start
                                // line.
                                if (strField.Contains(","))
                                    strField = strField.Split(',')[0];
                                if (intFieldType == 1)
                                {
                                    // A record start line has the field, then five commas if no
                                    // second '-' came (type 1) or four commas otherwise, then the
                                    // title. For example, field "T1" and title "ECG" in type 2
                                    // give "T1,,,,ECG". The print routine finds record starts by
                                    // these commas.
                                    strData = strData + strField + ",,,,," + strTemp;
                                    // In type 1 the existing status is only upper-cased and given
                                    // a comma. Otherwise the status becomes the upper-cased title
                                    // followed by a comma.
                                    strStatus = strStatus.ToUpper() + ",";
                                }
                                else
                                {
                                    strData = strData + strField + ",,,," + strTemp;
                                    strStatus = strTemp.ToUpper() + ",";
                                }

                                strTemp = string.Empty;
                                intFieldType = 2;
                                intRecordRead = 2;
                                strData += "\r\n";
                                strField = ",";
                            }
                                //end of data field
                            else if (intFieldType == 3)
                            {
                                string strPassOrFail = strField.ToUpper();
                                // When the unseen returnStatus accepts the upper-cased field, the
                                // line is dropped instead of written. Either way the next line
                                // starts from ",".
                                if (returnStatus(strPassOrFail))
                                {
                                    strField = ",";
                                    intRecordRead = 2;
                                }
                                else
                                {
                                    strData = strData + strField + "\r\n";
                                    strField = ",";
                                    intRecordRead = 2;
                                }
                            }
                            else
                            {
                                strData = strData + strField + "\r\n";
                                strField = ",";
                                intRecordRead = 2;
                            }
                        }
                        else if (chrTemp == ':')
                        {

                            // A colon is dropped inside a record title's field and on the first
                            // data state after a record start, but kept in the second part of a
                            // title.
                            if (intFieldType == 1 && intRecordRead == 1)
                            {
                            }
                            else if (intFieldType == 2 && intRecordRead == 1)
                            {
                                strField += ":";
                            }
                            else if (intFieldType == 2 && intRecordRead == 2)
                            {
                            }
                            else if (intFieldType == 3 && intRecordRead == 3)
                            {
                                // After the label/value dash, the first colon starts a free-text
                                // value (type 4). In that value, colons and dashes are kept as
                                // they are.
                                strField += ",";
                                intFieldType = 4;
                            }
                            else if (intFieldType == 4 && intRecordRead == 3)
                            {
                                strField += ":";
                            }
                            else
                            {
                                // In other lines a colon becomes a column break, except after
                                // "DATE AND TIME," or "RATIO,", where it stays. For example, a
                                // time such as 12:30 or a ratio such as 1:2 stays in one column.
                                string strUpper = strField.ToUpper();
                                if (strUpper.Contains("DATE AND TIME,"))
                                    strField += ":";
                                else if (strUpper.Contains("RATIO,"))
                                    strField += ":";
                                else
                                    strField += ",";
                            }
                        }
                        else if ((chrTemp == ',') && (intFieldType == 4 && intRecordRead == 3))
                        {
                            // Commas in a free-text value are stored as "$", so they do not add
                            // CSV columns.
                            strField += "$";
                        }
                        else if (intFieldType == 5)
                        {
                            strTemp += chrTemp;
                        }
                        else
                        {
                            strField += chrTemp;
                        }
                    }
                }
            }
            catch (Exception )
            {
                // Any failure returns an empty string instead of a partly parsed one.
                strData = string.Empty;
            }
            return strData;
        }

        #endregion
        #region Common Functions

        /// <summary> Browse results file. </summary>
        /// <param name="sFileFormat">  Type of the file. </param>
        /// <returns> User selected results file. </returns>
        private string BrowseFile(string sFileFormat)
        {
            // Opens a file dialog for one of four extensions, each with its own filter and start
            // folder. Any other value gets neither. The first chosen file is returned as a full
            // path, and any further files (only *.pas allows several) are appended as bare names
            // after ';'. For example, a.pas and b.pas chosen in C:\x give "C:\x\a.pas;b.pas".
            // Cancel or an exception returns an empty string.
            try
            {
                string[] sTestDescription;
                string[] saSafeFileNames = null;
                string strSelectedFile = string.Empty;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.DefaultExt = sFileFormat;
                openFileDialog.Multiselect = false;


                if (sFileFormat == "*.csv")
                {
                    // Results are looked for under the user's Documents folder.
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Ansur\\ProSim"; //miniced
                    openFileDialog.Filter = "ProSim Result Files (*.csv) |" + sFileFormat;
                }
                else if (sFileFormat == "*.pas")
                {
                    openFileDialog.Multiselect = true;
                    openFileDialog.InitialDirectory = GetProSimMiniLibraryPath() + "\\Autosequence";
                    openFileDialog.Filter = "Autosequence Files (*.pas) |" + sFileFormat;
                }
                else if (sFileFormat == "*.ppr")
                {
                    openFileDialog.InitialDirectory = GetProSimMiniLibraryPath() + "\\Presets";
                    openFileDialog.Filter = "Preset Files (*.ppr) |" + sFileFormat;
                }
                else if (sFileFormat == "*.prv")
                {
                    openFileDialog.InitialDirectory = GetProSimMiniLibraryPath() + "\\RCurve";
                    openFileDialog.Filter = "R-Curve Files (*.prv) |" + sFileFormat;
                }

                DialogResult dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    sTestDescription = openFileDialog.FileNames;
                    saSafeFileNames = openFileDialog.SafeFileNames;
                    strSelectedFile = sTestDescription[0];
                    if (saSafeFileNames.Length > 0)
                    {
                        for (int countIndex = 1; countIndex < saSafeFileNames.Length; countIndex++)
                        {
                            strSelectedFile = strSelectedFile + ';' + saSafeFileNames[countIndex];
                        }
                    }
                    return strSelectedFile;
                }
                else
                    return string.Empty;
            }
            catch (Exception )
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Connects to the instrument unless it is connected already: over USB first through
        /// FTDIDevice (which asks which one when it finds several), else over the wireless link
        /// when the instrument there answers IDENT with PROSIM8. Sets the connection fields and
        /// the connection icon, shows the "please connect" labels only while nothing is connected,
        /// and places the icons and refresh links.
        /// </summary>
        private void ConnectWithDevice(bool boolProSim8Only)
        {
            try
            {
                // An existing connection is left as it is. Only the labels and icons are
                // refreshed.
                if (!_fProSimConnected)
                {
                    _isWireless = false;
                    _ISProSim8 = false;
                    // The USB info is a '|'-separated string. Its second field "Z" selects the
                    // ZIGBEE icon, and its third field "8" marks the instrument as ProSim8. For
                    // example, "A|Z|8" gives ZIGBEE and true.
                    if (_ftdiDevice.Connect(boolProSim8Only))
                    {
                        _fProSimConnected = true;
                        _strInstrumentInfo = _ftdiDevice.GetTheSerialNumber;
                        _ISProSim8 = _strInstrumentInfo.Split('|')[2] == "8";
                        UsbZigbeeIcon = _strInstrumentInfo.Split('|')[1] == "Z" ? "ZIGBEE" : "USB";
                    }
                    else if (_wirelessUtility.ConnectWireless() && _wirelessUtility.ScanPort("IDENT", "PROSIM8", 108, 56, 72, 78, 49))
                    {
                        // Drops what is left of the IDENT reply, so that it is not read as the
                        // reply to a later command.
                        _wirelessUtility.ReceiveFlushData(300, "IDENT");
                        // A wireless connection is only accepted from an instrument that answered
                        // as PROSIM8, so _ISProSim8 is set with it.
                        _fProSimConnected = _ISProSim8 = _isWireless = true;
                        UsbZigbeeIcon = "ZIGBEE";
                    }
                }
                // If an exception is thrown above, these labels and the icons are left as they
                // were.
                lblConnectMsg.Visible = !_fProSimConnected;
                lblConnectMsg2.Visible = !_fProSimConnected;
                Refresh_Controls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True when the full ProSim plug-in is installed in the host program, which sits in the
        /// Ansur folder four levels above this executable (see StartProcess).
        /// </summary>
        private bool CheckProSimFullPlugInExists()
        {
            try
            {
                // Goes up four levels from the executable's full path. For example,
                // C:\A\B\C\D\app.exe gives C:\A, and the check is for
                // C:\A\Ansur\PlugIns\ProSim\AnsurProSimPlugIn.dll. Any exception counts as not
                // installed.
                return File.Exists(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath)))) + "\\Ansur\\PlugIns\\ProSim\\AnsurProSimPlugIn.dll");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows a modal-looking overlay over this form during blocking instrument work, or
        /// removes it. Only one overlay exists at a time.
        /// </summary>
        private void DisplayHelpWindow(string sHelpText, bool bDisplay)
        {
            try
            {
                if (bDisplay)
                {
                    // Any earlier overlay is disposed first, so only the newest message is shown.
                    if (this.fmsg != null)
                    {
                        this.fmsg.Dispose();
                        this.fmsg = null;
                    }
                    this.fmsg = new FMessage();
                    this.fmsg.StartPosition = FormStartPosition.Manual;
                    Form parent = this;
                    // The overlay for this one translated message is placed 10 units further left
                    // than for every other message.
                    if (GTranslate2.Translate("22162::Deleting custom autosequences from ProSim 8, please wait...") == sHelpText)
                    {
                        this.fmsg.Location = new System.Drawing.Point(parent.Location.X - 10, parent.Location.Y);
                    }
                    else
                    {
                        this.fmsg.Location = new System.Drawing.Point(parent.Location.X, parent.Location.Y);
                    }
                    this.fmsg.HelpMessage = sHelpText;
                    // The overlay takes the form's size and is centred on it. With equal sizes its
                    // corner lands on the form's corner, e.g. Left 100, Width 800 gives 100 + 400
                    // - 400 = 100.
                    this.fmsg.Width = base.Width;
                    this.fmsg.Height = base.Height;
                    this.fmsg.Left = (base.Left + (base.Width / 2)) - (this.fmsg.Width / 2);
                    this.fmsg.Top = (base.Top + (base.Height / 2)) - (this.fmsg.Height / 2);
                    base.TopMost = true;
                    this.fmsg.TopMost = true;
                    this.fmsg.ShowInTaskbar = false;
                    this.fmsg.ShowIcon = false;
                    this.fmsg.Show();
                    // Pumps pending messages so the overlay is painted before this method returns.
                    Application.DoEvents();
                }
                else if (this.fmsg != null)
                {
                    this.fmsg.Dispose();
                    this.fmsg = null;
                    // Hiding also drops the form's TopMost state, which showing had turned on.
                    // Asking to hide when no overlay exists does nothing.
                    base.TopMost = false;
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Start Ansur Process

        /// <summary>
        /// AnsurExited event handler
        /// </summary>
        private static void AnsurExited(object obj, EventArgs e)
        {
            // Process raises Exited on a thread-pool thread when no SynchronizingObject is set, so
            // this may run off the UI thread. Clearing ProcAnsur lets the next StartProcess start
            // a fresh program instead of only focusing the old one.
            try
            {
                if (ProcAnsur != null)
                {
                    ProcAnsur.Dispose();
                    ProcAnsur = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Function to start Ansur process
        /// </summary>
        /// <param name="sExeName"></param>
        /// <param name="sArg"></param>
        /// <param name="sFilename"></param>
        /// <returns></returns>
        private bool StartProcess(string sExeName, string sArg, string sFilename)
        {
            // While ProcAnsur is set, a call only brings that program's window forward and returns
            // true. Otherwise it starts AnsurMLC.exe or Ansur.exe from the folder four levels
            // above this executable (as in CheckProSimFullPlugInExists) and blocks this thread
            // until the program exits. It returns true even when Start returns false, and false
            // only on an exception.
            try
            {
                if (ProcAnsur == null)
                    ProcAnsur = new Process();
                else
                {
                    SetForegroundWindow(ProcAnsur.MainWindowHandle);
                    return true;
                }

                if (sExeName == "AnsurMLC")
                {
                    ProcAnsur.StartInfo.FileName = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath)))) + "\\AnsurMLC\\AnsurMLC.exe";
                }
                else
                {
                    ProcAnsur.StartInfo.FileName = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath)))) + "\\Ansur\\Ansur.exe";
                }

                // The file name is joined to the arguments with one space and no quotes.
                if (sFilename.Length == 0)
                    ProcAnsur.StartInfo.Arguments = sArg;
                else
                    ProcAnsur.StartInfo.Arguments = sArg + " " + sFilename;

                ProcAnsur.EnableRaisingEvents = true;
                ProcAnsur.Exited += new EventHandler(AnsurExited);
                // ShowMyWindow is called with false before the start, and the finally block always
                // calls it with true, whatever the outcome.
                SingleInstance.SingleApplication.ShowMyWindow(Handle, false);
                Application.DoEvents();
                if (ProcAnsur.Start())
                {
                    ProcAnsur.WaitForExit();
                }

                return true;
            }
            catch (Exception )
            {
                if (ProcAnsur != null)
                {
                    ProcAnsur.Dispose();
                    ProcAnsur = null;
                }
                return false;
            }
            finally
            {
                SingleInstance.SingleApplication.ShowMyWindow(Handle, true);
                Application.DoEvents();
            }
        }

        #endregion Start Ansur Process

        #region Tab Events

        /// <summary>
        /// Tab selection changed event
        /// </summary>
        private void tabMFTMiniPulgIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab control is disabled during the work and re-enabled in finally. fUpdate
            // blocks re-entry: when this handler sets SelectedTab itself and the event fires
            // again, the nested call only restores SelectedTabPage.
            try
            {
                tabMFTMiniPulgIn.Enabled = false;

                if (fUpdate == false)
                {
                    fUpdate = true;

                    // The firmware tab never stays selected. The previous tab is restored first,
                    // so the tab checks below then reload that tab's data.
                    if (tabMFTMiniPulgIn.SelectedTab == tabUploadFW)
                    {
                        if (_isWireless)
                        {
                            MessageBox.Show("Firmware update not available through a wireless connection. Please right click the wireless connection icon and disconnect. Plug the test instrument USB cable into the PC and refresh connection before reattempting firmware update.",
                                            "Firmware update not available",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.DefaultDesktopOnly);

                        }
                        tabMFTMiniPulgIn.SelectedTab = SelectedTabPage;
                        Application.DoEvents();
                        if (!_isWireless)
                        {
                            //Disable USB Device
                            if (_fProSimConnected)
                                _ftdiDevice.DisConnect();
                            Application.DoEvents();
                            // Blocks until the updater program exits.
                            StartProcess("AnsurMLC", "/fwuProSim", string.Empty);

                            Application.DoEvents();

                            if (_fProSimConnected)
                            {
                                // The flag is cleared so ConnectWithDevice actually reconnects
                                // instead of keeping the old state. The earlier ProSim8 flag is
                                // passed on as boolProSim8Only.
                                _fProSimConnected = false;
                                ConnectWithDevice(_ISProSim8);
                            }
                        }
                    }
                    if (tabMFTMiniPulgIn.SelectedTab == tabAutoSeq)
                    {
                        // All four connection icons are hidden before the list loads.
                        // Refresh_Controls below shows the right pair again.
                        picbAUSB.Visible = false;
                        picbAZIG.Visible = false;
                        picbpUSB.Visible = false;
                        picbpZIG.Visible = false;
                        UpdateAutoSeqNames();
                    }
                    if (tabMFTMiniPulgIn.SelectedTab == tabPreset)
                    {
                        picbAUSB.Visible = false;
                        picbAZIG.Visible = false;
                        picbpUSB.Visible = false;
                        picbpZIG.Visible = false;
                        DownloadPreset();
                    }

                    Refresh_Controls();
                    // Remembered so the firmware tab, or a re-entrant event, can switch back to
                    // this page.
                    SelectedTabPage = tabMFTMiniPulgIn.SelectedTab;
                    fUpdate = false;
                }
                else
                {
                    tabMFTMiniPulgIn.SelectedTab = SelectedTabPage;
                }
            }
            catch (Exception)
            {
                // Cleared so that a failure does not leave every later tab change blocked by the
                // re-entry guard.
                fUpdate = false;
            }
            finally
            {
                tabMFTMiniPulgIn.Enabled = true;
            }
        }

        /// <summary>
        /// Function to position the refresh links and connection icons
        /// </summary>
        private void Refresh_Controls()
        {
            // A connected ProSim8 gets the icon matching UsbZigbeeIcon next to both refresh links.
            // Otherwise, on USB, the icons are hidden and the links are right-aligned to their
            // lists. When _isWireless is set without such a connection, nothing is moved. For
            // example, a list at Left 10, Width 300 with a 60-wide link puts the link at Left 250.
            if (_fProSimConnected)
            {
                if (_ISProSim8)
                {
                    if (UsbZigbeeIcon == "ZIGBEE")
                    {
                        SetZibeeControlsPosition();
                    }
                    else
                    {
                        SetUSBControlsPosition();
                    }
                    return;
                }
            }
            if (!_isWireless)
            {
                picbAZIG.Visible = false;
                picbAUSB.Visible = false;
                llbRefresh.Left = lvwAutoSeqName.Left + lvwAutoSeqName.Width - llbRefresh.Width;
                picbpZIG.Visible = false;
                picbpUSB.Visible = false;
                lnkRefreshPresets.Left = lvwPreset.Left + lvwPreset.Width - lnkRefreshPresets.Width;
                llbRefresh.Visible = true;
                lnkRefreshPresets.Visible = true;
            }
        }

        void SetUSBControlsPosition()
        {
            // The USB icon is put on the refresh link's row at the list's right edge, and the link
            // just left of it. For example, a list at Left 10, Width 300 with a 20-wide icon and a
            // 60-wide link gives the icon Left 290 and the link Left 230. The same is done for the
            // preset list below.
            picbAUSB.Top = llbRefresh.Top;
            picbAUSB.Left = lvwAutoSeqName.Left + lvwAutoSeqName.Width - picbAUSB.Width;
            llbRefresh.Left = picbAUSB.Left - llbRefresh.Width;
            llbRefresh.Visible = true;
            picbAUSB.Visible = true;

            picbpUSB.Top = lnkRefreshPresets.Top;
            picbpUSB.Left = lvwPreset.Left + lvwPreset.Width - picbpUSB.Width;
            lnkRefreshPresets.Left = picbpUSB.Left - lnkRefreshPresets.Width;
            lnkRefreshPresets.Visible = true;
            picbpUSB.Visible = true;
        }

        void SetZibeeControlsPosition()
        {
            // Same layout as SetUSBControlsPosition, using the ZIGBEE icons.
            picbAZIG.Top = llbRefresh.Top;
            picbAZIG.Left = lvwAutoSeqName.Left + lvwAutoSeqName.Width - picbAZIG.Width;
            llbRefresh.Left = picbAZIG.Left - llbRefresh.Width;
            llbRefresh.Visible = true;
            picbAZIG.Visible = true;

            picbpZIG.Top = lnkRefreshPresets.Top;
            picbpZIG.Left = lvwPreset.Left + lvwPreset.Width - picbpZIG.Width;
            lnkRefreshPresets.Left = picbpZIG.Left - lnkRefreshPresets.Width;
            lnkRefreshPresets.Visible = true;
            picbpZIG.Visible = true;
        }


        /// <summary>
        /// Function to search for the devices that are connected to the computer.
        /// Browses all devices and trys to connect when success return the search
        /// </summary>
        private void ScanForProSimInstrument()
        {
            // Blocks the calling thread, retrying every 2 seconds until the USB connect succeeds
            // and IDENT gets a non-empty reply. It ends only then, on an exception, or when
            // _ftdiDevice is null. A reply containing "PROSIM8" sets _ISProSim8.
            try
            {
                string sResult = string.Empty;


                while (_ftdiDevice != null)
                {
                    //open the connection
                    _fProSimConnected = _ftdiDevice.Connect(false);
                    if (_fProSimConnected)
                    {
                        // IDENT goes out over the wireless utility when _isWireless is set, and
                        // otherwise as "IDENT\r\n" over USB.
                        if (_isWireless)
                            sResult = _wirelessUtility.SendCommand("IDENT", _delayTime);
                        else
                            sResult = _ftdiDevice.SendReceiveCommand("IDENT\r\n", 1);

                        if (sResult.Length == 0)
                            _fProSimConnected = false;
                        else
                        {
                            _ISProSim8 = false;
                            if (sResult.Contains("PROSIM8"))
                            {
                                _ISProSim8 = true;
                            }

                            break;
                        }
                    }
                    Thread.Sleep(2000);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Generate a Ansurlog file
        /// </summary>
        private string LogPath()
        {
            // Creates or empties the data log and returns its path. The startup path keeps all but
            // its last three folders, then "Ansur Log" is added. For example, C:\A\B\C\D gives
            // C:\A\Ansur Log\ProSim8MiniDataLog.txt, the same base folder StartProcess uses.
            string strpath;
            strpath = Application.StartupPath;
            string newPath = string.Empty;
            string[] names = strpath.Split('\\');
            for (int j = 0; j <= names.Length - 4; j++)
            {
                newPath += names[j] + '\\';
            }
            newPath += "Ansur Log";

            strpath = newPath + "\\ProSim8MiniDataLog.txt";
            // Opening a StreamWriter on the path truncates any existing log to empty. If the
            // folder is missing it throws to the caller, since nothing here catches it.
            StreamWriter sw = new StreamWriter(strpath);
            sw.Close();
            return strpath;
        }
        #endregion

    }
}
