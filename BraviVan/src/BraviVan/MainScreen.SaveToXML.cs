/*
 * Turns a flat array of string fields into an indented XML template file, with one fixed-width
 * block of fields for each test case. The format code and the array length pick the block width:
 * 66 fields for "01" or 67 for "03". In the 67-field layout, every field numbered 51 or above in
 * the 66-field layout sits one place later. After a fixed header, each block is read at offset
 * AfterPrePRJ and yields up to seven optional sections, each opened by AddElements with the next
 * section number, filled through WriteAtt and closed by three WriteEndElement calls. Fields
 * holding -1 or -9999 usually count as unset and keep a section or attribute out. Any exception
 * deletes the partial file and is rethrown to the caller.
 */
namespace BraviVan
{
    using System;
    using System.Windows.Forms;
    
    internal partial class MainScreen : Form
    {
        /// <summary>
        /// sets the contents generating XML filr
        /// </summary>
        /// <param name="sFileContents">to be set into xml file</param>
        /// <param name="sFileName">file name</param>
        /// <param name="sFileFormat">format of the file .min or ppr</param>
        private void SaveToXML(string[] sFileContents, string sFileName, string sFileFormat)
        {
            // Declared outside the try so the catch and finally blocks can close it. It stays null
            // if XmlWriter.Create itself throws, and then neither block touches the file.
            System.Xml.XmlWriter xmlFile = null;

            try
            {
                // Indented output that starts with an XML declaration, since OmitXmlDeclaration is
                // false and WriteStartDocument is called below.
                System.Xml.XmlWriterSettings xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.Indent = true;
                xmlSettings.OmitXmlDeclaration = false;
                // The encoding set here is also the one named in the XML declaration.
                xmlSettings.Encoding = System.Text.Encoding.ASCII;
                // Creates the file at sFileName and replaces any file already there, so an earlier
                // export to the same path is lost even if this one later fails.
                xmlFile = System.Xml.XmlWriter.Create(sFileName, xmlSettings);

                // nID is a scratch index reused by every value-to-position lookup below; each
                // lookup except the deviation one sets it back to 0 first.
                int nID;
                int TID;
                int nDeviation;
                // strArray holds the element name opened right after each AddElements call;
                // several sections share a name and differ only in the id passed to AddElements.
                string strArray = string.Empty;
                int nNoOfProSimTestElements;
                // section is shared by TestElement IDs and AddElements section numbers and only
                // grows, so numbering runs on across test cases. A non-.ppr file whose first step
                // has an ECG and a SpO2 section gets 1 for its TestElement, then 2 and 3.
                int section = 0;
                // Offset of the current test case block; "field N" below means
                // sFileContents[AfterPrePRJ + N]. It starts at 0 and moves on by one block width
                // per pass.
                int AfterPrePRJ = 0;

                nID = 0;
                nDeviation = 0;

                // Insert the root element
                xmlFile.WriteStartDocument();
                // Kernel and PlugIn are closed inside Application, which is closed in turn, while
                // the root, Template and TemplateData stay open until the end of the method.
                xmlFile.WriteStartElement("METRONFile");
                WriteAtt(xmlFile, XTAG_TYPE, "Template");
                WriteAtt(xmlFile, "Version", "2.0.2");
                xmlFile.WriteStartElement("Application");
                WriteAtt(xmlFile, "Name", "Ansur");
                WriteAtt(xmlFile, "Version", "3.1.3");
                xmlFile.WriteStartElement("Kernel");
                WriteAtt(xmlFile, "Name", "CTestExecutive");
                WriteAtt(xmlFile, "Version", "1.2.0");
                xmlFile.WriteEndElement();
                xmlFile.WriteStartElement("PlugIn");
                WriteAtt(xmlFile, "Name", "ProSim");
                WriteAtt(xmlFile, "Version", "1.1.5");
                xmlFile.WriteEndElement();
                xmlFile.WriteEndElement();
                xmlFile.WriteStartElement("Template");
                // Only the file name is kept, so a path ending in a.min gives the name a.min.
                WriteAtt(xmlFile, "Name", System.IO.Path.GetFileName(sFileName));
                xmlFile.WriteStartElement("TemplateData");

                // Both stay 0 unless one of the two layout checks below matches; then the loop
                // never runs and the file holds only the header and an empty TemplateData.
                int nStepSpace = 0;
                int testCase = 0;

                //MIN file (contains template only)
                if ((sFileContents.Length % 66 == 0) && (sFileFormat == "01"))
                {
                    // For example, 132 fields with format "01" give 2 test cases of 66 fields
                    // each.
                    testCase = (sFileContents.Length / 66);
                    nStepSpace = 0;
                }

                //PPR file saved as template
                if ((sFileContents.Length % 67 == 0) && (sFileFormat == "03"))
                {
                    // For example, 134 fields with format "03" give 2 test cases of 67 fields. A
                    // length that fits both widths, as 4422 does, leaves sFileFormat alone to
                    // decide.
                    testCase = (sFileContents.Length / 67);
                    nStepSpace = 1;
                }

                // Every pass reads one block and writes its sections in a fixed order: the ECG,
                // RTS, TST, IBPO, DST, NIBP and SpO2 sections, each only when its fields call for
                // it.
                for (int i = 0; i < testCase; i++)
                {
                    int nExtraTestElementCol;

                    // Start the TestElement node
                    if (!sFileName.EndsWith(".ppr", System.StringComparison.OrdinalIgnoreCase))
                    {
                        xmlFile.WriteStartElement("TestElement");
                        // The pre-increment makes the first ID 1 and keeps it apart from every
                        // later section number.
                        WriteAtt(xmlFile, "ID", (++section).ToString()); 

                        // Insert the PlugIn node within the TestElement node
                        xmlFile.WriteStartElement("PlugIn");
                        WriteAtt(xmlFile, "Name", "ProSim");
                        // The PlugIn child of every TestElement carries a fixed TestID of "100".
                        WriteAtt(xmlFile, "TestID", "100");
                        xmlFile.WriteEndElement();

                        // Info holds only the Name child and is closed before the sections, while
                        // TestElement stays open around them.
                        xmlFile.WriteStartElement("Info");

                        xmlFile.WriteStartElement("Name");
                        // The step name comes from field 65, or 66 in the 67-field layout; an
                        // empty string gives the name "Step", and a null entry throws and ends the
                        // export.
                        if (sFileContents[AfterPrePRJ + 65 + nStepSpace].Length == 0)
                        {
                            xmlFile.WriteString("Step");
                        }
                        else
                        {
                            xmlFile.WriteString(sFileContents[AfterPrePRJ + 65 + nStepSpace]);
                        }
                        xmlFile.WriteEndElement();

                        xmlFile.WriteEndElement();
                    }
                    
                    // Field 19 picks the ECG section type. Convert.ToInt32 throws on text that is
                    // not an integer, which ends the export through the catch block; the same
                    // holds for every Convert.ToInt32 call below.
                    TID = Convert.ToInt32(sFileContents[AfterPrePRJ + 19]);

                    // Maps field 19 to a section id: -1 gives 0, 0 and 1 give TID_ECG_NSR, 2 to 5
                    // give PWT, RWD, QRS and TWR in that order, and any other value gives
                    // TID_ECG_ARR.
                    switch (TID)
                    {
                        case -1:
                            {
                                nExtraTestElementCol = 0;
                                break;
                            }

                        case 0:
                        case 1:
                            {
                                nExtraTestElementCol = TID_ECG_NSR;
                                break;
                            }

                        case 2:
                            {
                                nExtraTestElementCol = TID_ECG_PWT;
                                break;
                            }

                        case 3:
                            {
                                nExtraTestElementCol = TID_ECG_RWD;
                                break;
                            }

                        case 4:
                            {
                                nExtraTestElementCol = TID_ECG_QRS;
                                break;
                            }

                        case 5:
                            {
                                nExtraTestElementCol = TID_ECG_TWR;
                                break;
                            }

                        // Takes 6 to 11, which the ARR code tells apart, but also any other value
                        // such as 12 or -2; those still get an ARR section whose inner switch
                        // writes no arrhythmia attributes.
                        default:
                            {
                                nExtraTestElementCol = TID_ECG_ARR;
                                break;
                            }
                    }

                    /* Start writing the required elements and attributes depending upon the TestElement Identifier */
                    if (nExtraTestElementCol > 0)
                    {
                        // Entered only when the id chosen above is greater than 0, so field 19 =
                        // -1 writes no ECG section.
                        strArray = XTAG_ECG;
                        // The three WriteEndElement calls after each section close the element
                        // started next and two more, so the two extra levels must be the ones
                        // AddElements leaves open; every section below keeps this pairing.
                        AddElements(ref xmlFile, nExtraTestElementCol, ++section); //section
                        xmlFile.WriteStartElement(strArray);

                        switch (nExtraTestElementCol)
                        {
                            //ECG
                            case TID_ECG_NSR:
                                {
                                    // The patient attribute takes field 19 as written, so it is
                                    // "0" or "1" here, and only "0" can also get a deviation
                                    // value.
                                    WriteAtt(xmlFile, XTAG_PATIENT, sFileContents[AfterPrePRJ + 19]);
                                    WriteAtt(xmlFile, XTAG_AXIS, sFileContents[AfterPrePRJ + 5]);

                                    // Reset for each step, so a value from an earlier test case
                                    // never leaks into this one.
                                    nDeviation = 0;

                                    // The deviation lookup runs only when field 19 is 0 and field
                                    // 30 is set.
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 19]) == 0) && (Convert.ToInt32(sFileContents[AfterPrePRJ + 30]) != -9999))
                                    {
                                        // Walks -80 to 80 in steps of 10, but in steps of 5 from
                                        // -10 up to 10, giving -80,-70,...,-10,-5,0,5,10,20,...,80
                                        // (19 values). nDeviation ends at field 30's place in that
                                        // list: -80 gives 0, 0 gives 9, 80 gives 18, and a value
                                        // off the list such as 7 leaves 19.
                                        for (int nValue = -80; nValue <= 80; nValue = nValue + ((nValue >= -10) && (nValue < 10) ? 5 : 10))
                                        {
                                            if (nValue == (Convert.ToInt32(sFileContents[AfterPrePRJ + 30])))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                                nDeviation++;
                                            }
                                        }
                                        WriteAtt(xmlFile, XTAG_STDEVIATION, nDeviation.ToString());
                                    }

                                    // Heart rate and the AF type, size and lead attributes copy
                                    // fields 29, 2, 3 and 4 unchanged.
                                    WriteAtt(xmlFile, XTAG_HEARTRATE, sFileContents[AfterPrePRJ + 29]);
                                    WriteAtt(xmlFile, XTAG_AFTYPE, sFileContents[AfterPrePRJ + 2]);
                                    WriteAtt(xmlFile, XTAG_AFSIZE, sFileContents[AfterPrePRJ + 3]);
                                    WriteAtt(xmlFile, XTAG_AFLEAD, sFileContents[AfterPrePRJ + 4]);

                                    // The amplitude is written as a list position, not as the
                                    // value in field 32, and only when field 32 is set.
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 32])) != -9999)
                                    {
                                        nID = 0;
                                        // Walks from 5 in steps of 5 up to 50, then in steps of 25
                                        // while within TID_IBP, so 5 gives 0, 25 gives 4, 50 gives
                                        // 9 and 75 gives 10. A value off the list leaves the
                                        // number of values visited. PWT, RWD, QRS, TWR and ARR
                                        // repeat this lookup.
                                        for (int nValue = 5; nValue <= TID_IBP; nValue = nValue + (nValue >= 50 ? 25 : 5))
                                        {
                                            if (nValue == Convert.ToInt32(sFileContents[AfterPrePRJ + 32]))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                            }
                                        }
                                        WriteAtt(xmlFile, XTAG_AMPLITUDE, nID.ToString());
                                    }

                                    // Field 64, or 65 in the 67-field layout, holds the duration.
                                    // A string equal to MAX_DURATION by ordinal comparison writes
                                    // the XTAG_INDEFINITE flag instead of a duration; every
                                    // section ends with this same choice.
                                    if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                                    {
                                        WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                                    }
                                    else
                                    {
                                        WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                                    }

                                    break;
                                }

                            case TID_ECG_PWT:
                                {
                                    // The wave attribute copies field 20 unchanged.
                                    WriteAtt(xmlFile, XTAG_WAVE, sFileContents[AfterPrePRJ + 20]);
                                    // "0" to "3" take the rate from fields 9, 10, 11 and 12; any
                                    // other text writes no rate attribute.
                                    switch (sFileContents[AfterPrePRJ + 20])
                                    {
                                        case "0":
                                            WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 9]);
                                            break;
                                        case "1":
                                            WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 10]);
                                            break;
                                        case "2":
                                            WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 11]);
                                            break;
                                        case "3":
                                            WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 12]);
                                            break;
                                    }
                                    
                                    // Same amplitude lookup as in the NSR section: field 32 as a
                                    // position in the 5, 10, ..., 50, 75, 100 list.
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 32])) != -9999)
                                    {
                                        nID = 0;
                                        for (int nValue = 5; nValue <= TID_IBP; nValue = nValue + ((nValue >= 50) ? 25 : 5))
                                        {
                                            if (nValue == Convert.ToInt32(sFileContents[AfterPrePRJ + 32]))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                            }
                                        }
                                        WriteAtt(xmlFile, XTAG_AMPLITUDE, nID.ToString());
                                    }
                                    
                                    if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                                    {
                                        WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                                    }
                                    else
                                    {
                                        WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                                    }

                                    break;
                                }

                            //RWD
                            case TID_ECG_RWD:
                            case TID_ECG_QRS:
                            case TID_ECG_TWR:
                                {
                                    // Width and rate are written only for RWD and QRS with field
                                    // 34 set. The else branch covers TWR and also RWD or QRS whose
                                    // field 34 is -9999, and in either case it writes
                                    // XTAG_TWAVEAMP from field 33.
                                    if ((nExtraTestElementCol != TID_ECG_TWR) && (Convert.ToInt32(sFileContents[AfterPrePRJ + 34])) != -9999)
                                    {
                                        nID = 0;
                                        // Walks from 8 in steps of 2 up to 20, then in steps of 10
                                        // while within TID_ECG: 8 gives 0, 18 gives 5, 20 gives 6
                                        // and 30 gives 7. A value off the list leaves the number
                                        // of values visited.
                                        for (int nValue = 8; nValue <= TID_ECG; nValue = nValue + ((nValue >= 20) ? 10 : 2))
                                        {
                                            if (nValue == Convert.ToInt32(sFileContents[AfterPrePRJ + 34]))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                            }
                                        }
                                        
                                        WriteAtt(xmlFile, XTAG_WIDTH, nID.ToString());
                                        // The rate copies field 13 and is written only together
                                        // with the width.
                                        WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 13]);
                                    }
                                    else
                                    {
                                        // Field 33 is scaled by 0.1 into a double, so 5 becomes
                                        // 0.5; ToString formats it with the current culture's
                                        // number format.
                                        WriteAtt(xmlFile, XTAG_TWAVEAMP, (Convert.ToInt32(sFileContents[AfterPrePRJ + 33]) * 0.1).ToString());
                                    }

                                    // Same amplitude lookup as above; it runs for all three
                                    // section ids.
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 32])) != -9999)
                                    {
                                        nID = 0;
                                        for (int nValue = 5; nValue <= TID_IBP; nValue = nValue + (nValue >= 50 ? 25 : 5))
                                        {
                                            if (nValue == Convert.ToInt32(sFileContents[AfterPrePRJ + 32]))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                            }
                                        }
                                        WriteAtt(xmlFile, XTAG_AMPLITUDE, nID.ToString());
                                    }

                                    if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                                    {
                                        WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                                    }
                                    else
                                    {
                                        WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                                    }
                                    break;
                                }

                            //ARR
                            case TID_ECG_ARR:
                                {
                                    // Field 19 again picks the arrhythmia group. Each of 6 to 11
                                    // writes a fixed XTAG_ARRHYTHMIA code from 0 to 5; any other
                                    // value writes none of these before the shared AF, amplitude
                                    // and duration attributes below.
                                    switch (Convert.ToInt32(sFileContents[AfterPrePRJ + 19]))
                                    {
                                        case 6:
                                            {
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "0");

                                                // In the 66-field layout the ArrType copies field 21
                                                // unchanged, and field 16 supplies the type only
                                                // when field 21 is 0.
                                                if (nStepSpace == 0)
                                                {
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 21]);
                                                    if (Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 0)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                    }
                                                }
                                                else
                                                {
                                                    // In the 67-field layout field 21 is renumbered: 0
                                                    // stays 0, 1 becomes 9, and any other value drops by
                                                    // one, so 2 becomes 1 and 5 becomes 4.
                                                    if (Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 0)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 21]);
                                                    }
                                                    else if (Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 1)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, "9");
                                                    }
                                                    else
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, (Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) - 1).ToString());
                                                    }

                                                    // The type check uses field 21 as stored, not the
                                                    // renumbered value, so the type is written for
                                                    // stored 0 and 1.
                                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 0) ||
                                                        (Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 1))
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                    }
                                                }
                                                break;
                                            }

                                        case 7: //sinus
                                            {
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "1");
                                                // Field 22 is copied as the ArrType in both layouts.
                                                WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 22]);

                                                break;
                                            }

                                        case 8: //vent
                                            {
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "2");

                                                // Only the 67-field layout renumbers field 23, and
                                                // only by swapping 8 and 9; every other value is
                                                // copied.
                                                if (nStepSpace == 0)
                                                {
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 23]);
                                                }
                                                else if (Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 8)
                                                {
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, "9");
                                                }
                                                else if (Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 9)
                                                {
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, "8");
                                                }
                                                else
                                                {
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 23]);
                                                }

                                                // These follow-up attributes test field 23 as
                                                // stored, not the swapped value: 0 adds a rate from
                                                // field 15, 4 adds XTAG_NOPVC from field 6, 5 a
                                                // heart rate from field 31, 6 XTAG_POLYVT from field
                                                // 17, and 7 a type from field 16.
                                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 0))
                                                {
                                                    WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 15]);
                                                }
                                                else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 4))
                                                {
                                                    WriteAtt(xmlFile, XTAG_NOPVC, sFileContents[AfterPrePRJ + 6]);
                                                }
                                                else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 5))
                                                {
                                                    WriteAtt(xmlFile, XTAG_HEARTRATE, sFileContents[AfterPrePRJ + 31]);
                                                }
                                                else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 6))
                                                {
                                                    WriteAtt(xmlFile, XTAG_POLYVT, sFileContents[AfterPrePRJ + 17]);
                                                }
                                                else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 7))
                                                {
                                                    WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                }
                                                else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 23]) == 8) && (nStepSpace == 1))
                                                {
                                                    // Stored 8 gets a type only in the 67-field layout,
                                                    // where it goes out as ArrType 9.
                                                    WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                }

                                                break;
                                            }

                                        case 9: //bigeminy
                                            {
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "3");
                                                // Field 24 is copied as the ArrType in both layouts.
                                                WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 24]);

                                                break;
                                            }

                                        case 10: //av block
                                            {
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "4");
                                                // Field 25 is copied as the ArrType and also decides
                                                // which attribute groups follow.
                                                WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 25]);

                                                // Values 0 and 4 write the ATR group from fields 0,
                                                // 27 and 7. Any nonzero value writes the VENT group
                                                // below, so 4 gets both groups and 0 gets only the
                                                // ATR one.
                                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 25]) == 0) || (Convert.ToInt32(sFileContents[AfterPrePRJ + 25]) == 4))
                                                {
                                                    WriteAtt(xmlFile, XTAG_ATRAMPL, sFileContents[AfterPrePRJ + 0]);
                                                    WriteAtt(xmlFile, XTAG_ATRWIDTH, sFileContents[AfterPrePRJ + 27]);
                                                    // Polarity is inverted: field 7 equal to 0 writes
                                                    // "1", and any other number writes "0".
                                                    if (Convert.ToInt32(sFileContents[AfterPrePRJ + 7]) == 0)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ATRPOL, "1");
                                                    }
                                                    else
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ATRPOL, "0");
                                                    }
                                                }

                                                if (Convert.ToInt32(sFileContents[AfterPrePRJ + 25]) != 0)
                                                {
                                                    WriteAtt(xmlFile, XTAG_VENTAMPL, sFileContents[AfterPrePRJ + 1]);
                                                    WriteAtt(xmlFile, XTAG_VENTWIDTH, sFileContents[AfterPrePRJ + 28]);
                                                    // Field 8 sets the VENT polarity with the same
                                                    // inversion.
                                                    if (Convert.ToInt32(sFileContents[AfterPrePRJ + 8]) == 0)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_VENTPOL, "1");
                                                    }
                                                    else
                                                    {
                                                        WriteAtt(xmlFile, XTAG_VENTPOL, "0");
                                                    }
                                                }

                                                break;
                                            }

                                        case 11:
                                            {
                                                // The follow-up type attribute for this group comes
                                                // from field 16 or field 18, depending on field 26.
                                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "5");

                                                if (nStepSpace == 0)
                                                {
                                                    // In the 66-field layout field 26 is copied; field
                                                    // 16 supplies the type for 0 and 11, and field 18
                                                    // for 9 and 10.
                                                    WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 26]);
                                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 0) ||
                                                        (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 11))
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                    }

                                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 10) ||
                                                        (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 9))
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 18]);
                                                    }
                                                }
                                                else
                                                {
                                                    // In the 67-field layout 0 stays 0, 1 becomes 15, 13
                                                    // becomes 16, 2 to 12 drop by one and 14 to 16 drop
                                                    // by two. A value of 17 or more, or below 0, writes
                                                    // no ArrType at all.
                                                    if (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 0)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, sFileContents[AfterPrePRJ + 26]);
                                                    }
                                                    else if (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 1)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, "15");
                                                    }
                                                    else if (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 13)
                                                    {
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, "16");
                                                    }
                                                    else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) > 1) && (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) < 13))
                                                    {
                                                        // For example, 5 becomes 4 and 12 becomes 11.
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) - 1).ToString());
                                                    }
                                                    else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) > 13) && (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) < 17))
                                                    {
                                                        // For example, 14 becomes 12 and 16 becomes 14.
                                                        WriteAtt(xmlFile, XTAG_ARRTYPE, (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) - 2).ToString());
                                                    }

                                                    // The type checks use field 26 as stored: field 16
                                                    // for 0, 1, 12 and 13, field 18 for 10 and 11, and
                                                    // no type for any other value.
                                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 0) || (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 1)
                                                        || (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 12) || (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 13))
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 16]);
                                                    }
                                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 10) || (Convert.ToInt32(sFileContents[AfterPrePRJ + 26]) == 11))
                                                    {
                                                        WriteAtt(xmlFile, XTAG_TYPE, sFileContents[AfterPrePRJ + 18]);
                                                    }
                                                }

                                                break;
                                            }
                                    }

                                    // Written for every ARR section, whatever the inner switch
                                    // chose, by copying fields 2, 3 and 4.
                                    WriteAtt(xmlFile, XTAG_AFTYPE, sFileContents[AfterPrePRJ + 2]);
                                    WriteAtt(xmlFile, XTAG_AFSIZE, sFileContents[AfterPrePRJ + 3]);
                                    WriteAtt(xmlFile, XTAG_AFLEAD, sFileContents[AfterPrePRJ + 4]);

                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 32])) != -9999)
                                    {
                                        nID = 0;
                                        for (int nValue = 5; nValue <= TID_IBP; nValue = nValue + (nValue >= 50 ? 25 : 5))
                                        {
                                            if (nValue == Convert.ToInt32(sFileContents[AfterPrePRJ + 32]))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                nID++;
                                            }
                                        }
                                        WriteAtt(xmlFile, XTAG_AMPLITUDE, nID.ToString());
                                    }
                                    if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                                    {
                                        WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                                    }
                                    else
                                    {
                                        WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                                    }
                                    break;
                                }
                        }
                        // Closes the section element and the two enclosing levels; without all
                        // three, the next section would nest inside this one.
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding RTS (real time simulation) element to the template
                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 57 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 58 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 59 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 60 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 61 + nStepSpace])) != -9999 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 62 + nStepSpace])) != -9999)
                    {
                        // The RTS section is written when any of fields 57 to 62 (58 to 63 in the
                        // 67-field layout) is set; 57 to 60 use -1 as unset, while 61 and 62 use
                        // -9999.
                        strArray = XTAG_RTS;
                        nNoOfProSimTestElements = TID_RST;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        // A wave of 2 is not copied and writes the XTAG_RATE_OFF flag instead; any
                        // other value goes out as the wave.
                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 57 + nStepSpace])) != 2 )
                        {
                            WriteAtt(xmlFile, XTAG_WAVE, sFileContents[AfterPrePRJ + 57 + nStepSpace]);
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_RATE_OFF, "1");
                        }
                        
                        // Rate, ratio, RP level and baseline copy fields 61, 58, 59 and 60
                        // unchanged, even when some of them hold their unset marker.
                        WriteAtt(xmlFile, XTAG_RATE, sFileContents[AfterPrePRJ + 61 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_RATIO, sFileContents[AfterPrePRJ + 58 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_RPLEVEL, sFileContents[AfterPrePRJ + 59 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_BASELINE, sFileContents[AfterPrePRJ + 60 + nStepSpace]);

                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 62 + nStepSpace])) != -9999)
                        {
                            nID = 0;
                            // Unlike the other amplitude lookups, this one counts from 1, because
                            // a match also increments nID before leaving: 5 gives 1 and 10 gives
                            // 2. The step changes from 5 to 25 at TID_AUS, and the walk stops past
                            // TID_IBP.
                            for (int nValue = 5; nValue <= TID_IBP; nValue = nValue + (nValue >= TID_AUS ? 25 : 5))
                            {
                                if (nValue == (Convert.ToInt32(sFileContents[AfterPrePRJ + 62 + nStepSpace])))
                                {
                                    nID++;
                                    break;
                                }
                                else
                                {
                                    nID++;
                                }
                            }
                            WriteAtt(xmlFile, XTAG_AMPLITUDE, nID.ToString());
                        }
                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }

                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding TST (temp simulation) element to the template
                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 63 + nStepSpace])) != -9999)
                    {
                        // The TST section uses the same element name as RTS and differs only in
                        // the TID_TST id given to AddElements.
                        strArray = XTAG_RTS;
                        nNoOfProSimTestElements = TID_TST;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 63 + nStepSpace])) != -9999)
                        {
                            nID = 0;
                            // The temperature is written as a position in a list that starts at
                            // TID_RST and rises by 5 up to 420: the start value gives 0, the next
                            // 1, and so on. A value off that grid leaves the number of values
                            // visited.
                            for (int nValue = TID_RST; nValue <= 420; nValue = nValue + 5)
                            {
                                if (nValue == (Convert.ToInt32(sFileContents[AfterPrePRJ + 63 + nStepSpace])))
                                {
                                    break;
                                }
                                else
                                {
                                    nID++;
                                }
                            }
                            WriteAtt(xmlFile, XTAG_TEMPERATURE, nID.ToString());
                        }
                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding IBPO (IBP output element) to the template
                    if (((Convert.ToInt32(sFileContents[AfterPrePRJ + 43])) != -9999) || ((Convert.ToInt32(sFileContents[AfterPrePRJ + 46])) != -9999))
                    {
                        // Written when pressure field 43 or 46 is set. The channel attribute tells
                        // which ones follow: "0" for both, "1" for field 43 only and "2" for field
                        // 46 only, each copied unchanged.
                        strArray = XTAG_IBPO;
                        nNoOfProSimTestElements = TID_IBP_SPT;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        if (((Convert.ToInt32(sFileContents[AfterPrePRJ + 43])) != -9999) && ((Convert.ToInt32(sFileContents[AfterPrePRJ + 46])) != -9999))
                        {
                            WriteAtt(xmlFile, XTAG_IBPCHANNELS, "0");
                            WriteAtt(xmlFile, "Pressure1", sFileContents[AfterPrePRJ + 43]);
                            WriteAtt(xmlFile, "Pressure2", sFileContents[AfterPrePRJ + 46]);
                        }
                        else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 43])) != -9999)
                        {
                            WriteAtt(xmlFile, XTAG_IBPCHANNELS, "1");
                            WriteAtt(xmlFile, "Pressure1", sFileContents[AfterPrePRJ + 43]);
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_IBPCHANNELS, "2");
                            WriteAtt(xmlFile, "Pressure2", sFileContents[AfterPrePRJ + 46]);
                        }
                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }

                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding DST (IBP dynamic) element to the template
                    if (((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != -1 && (Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != 0) ||
                        ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != -1 && (Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != 0) ||
                        ((Convert.ToInt32(sFileContents[AfterPrePRJ + 37])) != -1) || ((Convert.ToInt32(sFileContents[AfterPrePRJ + 38])) != -1) ||
                        ((Convert.ToInt32(sFileContents[AfterPrePRJ + 39])) != -1) || ((Convert.ToInt32(sFileContents[AfterPrePRJ + 40])) != -1) ||
                        ((Convert.ToInt32(sFileContents[AfterPrePRJ + 41])) != -9999) || ((Convert.ToInt32(sFileContents[AfterPrePRJ + 42])) != -9999) ||
                        ((Convert.ToInt32(sFileContents[AfterPrePRJ + 44])) != -9999) || ((Convert.ToInt32(sFileContents[AfterPrePRJ + 45])) != -9999))
                    {
                        // The DST section shares the IBPO element name and differs only in the
                        // TID_IBP_DST id. This guard treats 0 in fields 35 and 36 as unset as well
                        // as -1, while the channel checks inside count 0 as set.
                        strArray = XTAG_IBPO;
                        nNoOfProSimTestElements = TID_IBP_DST;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        // write records that the two-channel branch has already written the
                        // channel attributes, so the one-channel branch below does not write the
                        // same set a second time.
                        bool write = false;

                        // Channel 1 counts as set when field 35, 37 or 39 differs from -1, or
                        // field 41 or 42 differs from -9999; channel 2 applies the same test to
                        // fields 36, 38, 40, 44 and 45.
                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 37])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 39])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 41])) != -9999 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 42])) != -9999)
                        {
                            if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 38])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 40])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 44])) != -9999 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 45])) != -9999)
                            {
                                // With both channels set, XTAG_IBPCHANNELS is "0" and both
                                // pressure, chamber and artifact sets follow.
                                write = true;

                                WriteAtt(xmlFile, XTAG_IBPCHANNELS, "0");
                                WriteAtt(xmlFile, "SysPres1", sFileContents[AfterPrePRJ + 41]);
                                WriteAtt(xmlFile, "DiaPres1", sFileContents[AfterPrePRJ + 42]);
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != -1)
                                {
                                    // The chamber is written one lower than stored, so field 35 =
                                    // 3 gives Chamber1 "2"; -1 writes no chamber.
                                    WriteAtt(xmlFile, "Chamber1", (Convert.ToInt32(sFileContents[AfterPrePRJ + 35])-1).ToString());
                                }
                                // Field 35 values up to 3, which include -1 and 0, take the
                                // artifact from field 37, and higher values take it from field 39.
                                // Channel 2 chooses between fields 38 and 40 the same way.
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) <= 3)
                                {
                                    WriteAtt(xmlFile, "Artifact1", sFileContents[AfterPrePRJ + 37]);
                                }
                                else
                                {
                                    WriteAtt(xmlFile, "Artifact1", sFileContents[AfterPrePRJ + 39]);
                                }
                                WriteAtt(xmlFile, "SysPres2", sFileContents[AfterPrePRJ + 44]);
                                WriteAtt(xmlFile, "DiaPres2", sFileContents[AfterPrePRJ + 45]);
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != -1)
                                {
                                    WriteAtt(xmlFile, "Chamber2", (Convert.ToInt32(sFileContents[AfterPrePRJ + 36]) - 1).ToString());
                                }
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) <= 3)
                                {
                                    WriteAtt(xmlFile, "Artifact2", sFileContents[AfterPrePRJ + 38]);
                                }
                                else
                                {
                                    WriteAtt(xmlFile, "Artifact2", sFileContents[AfterPrePRJ + 40]);
                                }
                            }
                        }

                        // Channel 1 alone gives XTAG_IBPCHANNELS "1". This repeats the channel 1
                        // test, so write is false inside it only when channel 2 was unset.
                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 37])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 39])) != -1 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 41])) != -9999 ||
                                (Convert.ToInt32(sFileContents[AfterPrePRJ + 42])) != -9999)
                        {
                            if (!write)
                            {
                                WriteAtt(xmlFile, XTAG_IBPCHANNELS, "1");
                                WriteAtt(xmlFile, "SysPres1", sFileContents[AfterPrePRJ + 41]);
                                WriteAtt(xmlFile, "DiaPres1", sFileContents[AfterPrePRJ + 42]);
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) != -1)
                                {
                                    WriteAtt(xmlFile, "Chamber1", (Convert.ToInt32(sFileContents[AfterPrePRJ + 35]) - 1).ToString());
                                }
                                if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 35])) <= 3)
                                {
                                    WriteAtt(xmlFile, "Artifact1", sFileContents[AfterPrePRJ + 37]);
                                }
                                else
                                {
                                    WriteAtt(xmlFile, "Artifact1", sFileContents[AfterPrePRJ + 39]);
                                }
                            }
                        }
                        else
                        {
                            // Reached only when channel 1 is unset, and write can only be true
                            // when channel 1 is set, so here channel 2 alone gives
                            // XTAG_IBPCHANNELS "2".
                            if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 38])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 40])) != -1 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 44])) != -9999 ||
                                    (Convert.ToInt32(sFileContents[AfterPrePRJ + 45])) != -9999)
                            {
                                if (!write)
                                {
                                    WriteAtt(xmlFile, XTAG_IBPCHANNELS, "2");
                                    WriteAtt(xmlFile, "SysPres2", sFileContents[AfterPrePRJ + 44]);
                                    WriteAtt(xmlFile, "DiaPres2", sFileContents[AfterPrePRJ + 45]);
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) != -1)
                                    {
                                        WriteAtt(xmlFile, "Chamber2", (Convert.ToInt32(sFileContents[AfterPrePRJ + 36]) - 1).ToString());
                                    }
                                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 36])) <= 3)
                                    {
                                        WriteAtt(xmlFile, "Artifact2", sFileContents[AfterPrePRJ + 38]);
                                    }
                                    else
                                    {
                                        WriteAtt(xmlFile, "Artifact2", sFileContents[AfterPrePRJ + 40]);
                                    }
                                }
                            }
                        }

                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }

                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding NIBPO (NIPB output element) to the template
                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 47])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 48])) != -9999 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 49])) != -9999 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 50])) != -9999 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 50 + nStepSpace])) != -9999)
                    {
                        // The NIBP section is written when field 47 differs from -1 or any of
                        // fields 48 to 50 differs from -9999. The last term reads field 50 in the
                        // 66-field layout and field 51 in the 67-field one.
                        strArray = XTAG_NIBP;
                        nNoOfProSimTestElements = TID_NIBP_DST;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        // Field 47 is copied as the patient and later also chooses the preset.
                        WriteAtt(xmlFile, XTAG_PATIENT, sFileContents[AfterPrePRJ + 47]);
                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 50])) != -9999)
                        {
                            nID = 0;
                            // The XTAG_PULVOL value is a position in 10, 15, ..., 125 (24 values),
                            // so 10 gives 0 and 50 gives 8; a value off that grid leaves 24.
                            for (int nValue = 10; nValue <= 125; nValue = nValue + 5)
                            {
                                if (nValue == (Convert.ToInt32(sFileContents[AfterPrePRJ + 50])))
                                {
                                    break;
                                }
                                else
                                {
                                    nID++;
                                }
                            }
                            WriteAtt(xmlFile, XTAG_PULVOL, nID.ToString());
                        }

                        // The 67-field layout keeps its extra field at 51. When it lies in -10..10
                        // it is shifted by 10 into 0..20, so -3 gives 7 and 10 gives 20; outside
                        // that range, or in the 66-field layout, no shift is written.
                        if (nStepSpace == 1 && (Convert.ToInt32(sFileContents[AfterPrePRJ + 51])) >= -10 && (Convert.ToInt32(sFileContents[AfterPrePRJ + 51])) <= 10)
                        {
                            WriteAtt(xmlFile, XTAG_EnvelopShift, (Convert.ToInt32(sFileContents[AfterPrePRJ + 51]) + 10).ToString());
                        }

                        // Heart rate, XTAG_SYSPRES and XTAG_DIAPRES copy fields 29, 48 and 49
                        // unchanged.
                        WriteAtt(xmlFile, XTAG_HEARTRATE, sFileContents[AfterPrePRJ + 29]);
                        WriteAtt(xmlFile, XTAG_SYSPRES, sFileContents[AfterPrePRJ + 48]);
                        WriteAtt(xmlFile, XTAG_DIAPRES, sFileContents[AfterPrePRJ + 49]);

                        // The NIBP arrhythmia code comes from the ECG waveform id and field 21 or
                        // 22. Id 6 with type 0 gives 3, and with type 3 gives 4. Id 7 with sinus
                        // type 0 gives 1, and with type 2 gives 2. Every other case gives 0.
                        if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 19]) == 6))
                        {
                            if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 0))
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "3");
                            }
                            else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 21]) == 3))
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "4");
                            }
                            else
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "0");
                            }
                        }
                        else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 19]) == 7))
                        {
                            if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 22]) == 0))
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "1");
                            }
                            else if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 22]) == 2))
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "2");
                            }
                            else
                            {
                                WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "0");
                            }
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_ARRHYTHMIA, "0");
                        }

                        // Field 47 "0" sets preset "7" and "1" sets "6"; any other patient value
                        // writes no preset.
                        if (sFileContents[AfterPrePRJ + 47] == "0")
                        {
                            WriteAtt(xmlFile, XTAG_PRESET, "7");
                        }
                        else if (sFileContents[AfterPrePRJ + 47] == "1")
                        {
                            WriteAtt(xmlFile, XTAG_PRESET, "6");
                        }

                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }
                        
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Adding SpO2 element to the template
                    if ((Convert.ToInt32(sFileContents[AfterPrePRJ + 51 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 52 + nStepSpace])) != -1 ||
                        (Convert.ToInt32(sFileContents[AfterPrePRJ + 53 + nStepSpace])) != -1 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 54 + nStepSpace])) != -1 ||
                        (Convert.ToInt32(sFileContents[AfterPrePRJ + 55 + nStepSpace])) != -9999 || (Convert.ToInt32(sFileContents[AfterPrePRJ + 56 + nStepSpace])) != -9999)
                    {
                        // The SpO2 section is written when any of fields 51 to 56 (52 to 57 in the
                        // 67-field layout) is set. It reuses the RTS element name with the
                        // TID_SPO2 id.
                        strArray = XTAG_RTS;
                        nNoOfProSimTestElements = TID_SPO2;
                        AddElements(ref xmlFile, nNoOfProSimTestElements, ++section);
                        xmlFile.WriteStartElement(strArray);

                        // Each attribute copies its field unchanged; the write order differs from
                        // the field order, with field 54 first and field 55 last but one.
                        WriteAtt(xmlFile, XTAG_BRAND, sFileContents[AfterPrePRJ + 54 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_TRANSMISSION, sFileContents[AfterPrePRJ + 51 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_RESPIRATION, sFileContents[AfterPrePRJ + 52 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_AMBLIGHT, sFileContents[AfterPrePRJ + 53 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_PERFUSION, sFileContents[AfterPrePRJ + 56 + nStepSpace]);
                        WriteAtt(xmlFile, XTAG_SPO2, sFileContents[AfterPrePRJ + 55 + nStepSpace]);
                        // The heart rate comes from field 29, the same field the ECG and NIBP
                        // sections use.
                        WriteAtt(xmlFile, XTAG_HEARTRATE, sFileContents[AfterPrePRJ + 29]);

                        if (sFileContents[AfterPrePRJ + 64 + nStepSpace] == MAX_DURATION)
                        {
                            WriteAtt(xmlFile, XTAG_INDEFINITE, "1");
                        }
                        else
                        {
                            WriteAtt(xmlFile, XTAG_DURATION, sFileContents[AfterPrePRJ + 64 + nStepSpace]);
                        }

                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                        xmlFile.WriteEndElement();
                    }

                    // Moves on to the next block, 66 or 67 fields later, so the 67-field layout
                    // reads blocks at 0, 67 and 134. This width must match the one used to compute
                    // testCase, or later blocks would be read from the wrong fields.
                    AfterPrePRJ = AfterPrePRJ + nStepSpace + 66;

                    // Closes the TestElement opened at the start of the pass; this check must
                    // match that one exactly, or the element nesting would be off by one.
                    if (!sFileName.EndsWith(".ppr", System.StringComparison.OrdinalIgnoreCase))
                    {
                        xmlFile.WriteEndElement();
                    }
                }// for each testcase ends here

                // Closes TemplateData, Template and the root, in that order, before ending the
                // document.
                xmlFile.WriteEndElement();
                xmlFile.WriteEndElement();
                xmlFile.WriteEndElement();
                xmlFile.WriteEndDocument();
            }
            catch (Exception)
            {
                // Any exception, such as a non-numeric field or a short list, ends the export.
                // The partly written file is removed and the exception is passed to the caller.
                if (xmlFile != null)
                {
                    // The writer is closed first, so the file is no longer held open when it is
                    // deleted, and then set to null so the finally block does not close it again.
                    xmlFile.Close();
                    xmlFile = null;
                    System.IO.File.Delete(sFileName);
                }
                // A bare throw passes on the original exception with its stack trace intact.
                throw;
            }
            finally
            {
                // On success this closes the finished file; after a failure xmlFile is already
                // null, so nothing more happens here.
                if (xmlFile != null)
                {
                    // Closing flushes the buffered output to disk.
                    xmlFile.Close();
                }
            }
        }// SaveToXML() ends here

        /// <summary>
        /// Writes one attribute of the element that is open in the writer.
        /// </summary>
        private void WriteAtt(System.Xml.XmlWriter xmlWriter, string sName, string sValue)
        {
            // Any exception from WriteAttributeString is discarded, so a failing attribute is left
            // out and the export goes on; such failures never reach the catch block in SaveToXML.
            // The attribute goes on the most recently started element, so each call must come
            // after WriteStartElement and before any text, child or end element is written for it.
            try
            {
                xmlWriter.WriteAttributeString(sName, sValue);
            }
            catch (Exception)
            {
            }
        }
    }
}
