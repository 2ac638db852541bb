/*
 * Turns a saved XML test sequence into comma-separated rows of parameter values, one row per step.
 * ReadFromXML makes one forward-only pass over the file with an XmlReader and keeps a single array
 * of string slots for the current step. It fills those slots from the attributes of ECG, RTS, IBPO
 * and NIBP elements, and reads ECG and RTS elements according to the TestID of the most recent
 * PlugIn element. Every PlugIn whose TestID equals TID_AUS after the first one closes the previous
 * row and starts a fresh array of defaults, and the last row is written in a finally block. The
 * Template element's Name attribute is passed back through the out parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BraviVan
{
    internal partial class MainScreen : Form
    {
        /// <summary>
        /// Parses one saved test-sequence file into comma-separated parameter rows, one row per
        /// step that starts with a PlugIn whose TestID equals TID_AUS, and returns them joined by
        /// CR LF. sName receives the Name attribute of the Template element. If the
        /// reader cannot be created, both the return value and sName are empty. A parse error
        /// part-way through is swallowed, and the rows built so far, plus the row in progress, are
        /// still returned.
        /// </summary>
        private string ReadFromXML(string sFileName, out string sName)
        {
            // Collects the finished rows, each ending in CR LF; the finally block adds the last
            // row without a line break. It is declared outside the outer try so that the final
            // return can reach it.
            string result = string.Empty;
            // The outer try handles failures that the inner handler does not absorb, chiefly
            // XmlReader.Create failing on a missing or unreadable file. Such a failure becomes an
            // empty result and an empty sName.
            try
            {
                // Chooses between two slot layouts. It is set to 1 here and never reassigned, so
                // the 67-slot arrays are the ones built, and every index written as N + layout
                // resolves to N + 1.
                int layout = 1;
                // Assigned before any call that can throw, so the out parameter already has a
                // value on every path. It stays empty if the file has no Template element with a
                // Name attribute.
                sName = string.Empty;
                // Working array for the step being parsed. Each slot becomes one comma-separated
                // field of the row, in index order, so slot positions fix the field order of the
                // output.
                string[] values;
                if (layout == 0)
                {
                    // The 66-slot layout: indices 0 to 28 and 35 to 40 hold -1; 29 to 34 and 41 to
                    // 46 hold -9999; 47 is -1; 48 to 50 are -9999; 51 to 54 are -1; 55 and 56 are
                    // -9999; 57 to 60 are -1; 61 to 63 are -9999; 64 is "1"; and 65 is empty.
                    values = new string[]
                    {
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                        "-1", "-1", "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                        "-1",
                        "-9999", "-9999", "-9999",
                        "-1", "-1", "-1", "-1",
                        "-9999", "-9999",
                        "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999",
                        "1",
                        string.Empty
                    };
                }
                else
                {
                    // The 67-slot layout in use. It matches the other layout up to index 50 and
                    // then has a fourth -9999 at index 51, which NIBP EnvelopShift fills, so every
                    // later group moves up by one. Slots 52 to 55 are -1, 56 and 57 are -9999, 58
                    // to 61 are -1, 62 to 64 are -9999, 65 holds the starting duration "1", and
                    // 66, empty, receives the step name. In the parsing below, -1 slots take small
                    // selection codes and -9999 slots take numeric settings such as rates,
                    // pressures and computed amplitudes.
                    values = new string[]
                    {
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                        "-1", "-1", "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                        "-1",
                        "-9999", "-9999", "-9999", "-9999",
                        "-1", "-1", "-1", "-1",
                        "-9999", "-9999",
                        "-1", "-1", "-1", "-1",
                        "-9999", "-9999", "-9999",
                        "1",
                        string.Empty
                    };
                }
                // Created outside the inner try, so a failure here skips the finally block below
                // and goes straight to the outer catch, which returns empty strings. Once the
                // reader exists, that finally block closes it on every path.
                XmlReader xmlReader = XmlReader.Create(sFileName);
                // Any exception while reading stops the parse and is swallowed. The usual causes
                // are a FormatException from Convert.ToInt32 on a non-numeric attribute value and
                // an XmlException from malformed XML. The finally block still writes the current
                // array as the last row.
                try
                {
                    // TestID of the most recent PlugIn element of any kind. ECG and RTS elements
                    // are read according to this value, so it must be set by a PlugIn that comes
                    // before them. It stays 0 until a PlugIn is seen, and in that state ECG and
                    // RTS elements match no case and are ignored.
                    int testId = 0;
                    // Counts PlugIns whose TestID equals TID_AUS. It is only tested for being
                    // above zero, so the first such PlugIn starts a row without flushing anything,
                    // and each later one flushes the previous row first.
                    int testCount = 0;
                    // Set by each TID_AUS PlugIn and cleared by the first Name element read after
                    // it. Only that one Name element's text becomes the step name; every other
                    // Name element is ignored.
                    bool readName = false;
                    // Read visits every node in document order, nested ones included, so elements
                    // are handled as they are met whatever their depth. The loop ends at end of
                    // file.
                    while (xmlReader.Read())
                    {
                        XmlNodeType xmlNodeType = xmlReader.NodeType;
                        // Only start elements carry data, so end elements, whitespace and stray
                        // text are skipped. Attributes are not separate nodes in this walk; they
                        // are visited below with MoveToNextAttribute.
                        if (xmlNodeType == XmlNodeType.Element)
                        {
                            // Element names are matched exactly and case-sensitively. An element
                            // whose name matches none of these cases is passed over without
                            // effect.
                            switch (xmlReader.Name)
                            {
                                case "Template":
                                    // MoveToNextAttribute returns false when the element has no
                                    // attributes or after the last one, so each of these loops
                                    // visits every attribute once, in document order. The reader
                                    // is left on an attribute, and the next Read moves on to the
                                    // following node.
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        if (xmlReader.Name == "Name")
                                        {
                                            // Only the attribute called Name is taken. A later
                                            // Template element in the same file would overwrite
                                            // it.
                                            sName = xmlReader.Value;
                                        }
                                    }
                                    break;
                                // A PlugIn element records its TestID for the elements that follow
                                // it. When that ID is TID_AUS, it also marks the start of a new
                                // step.
                                case "PlugIn":
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        if (xmlReader.Name == "TestID")
                                        {
                                            // Updated for every TestID, not just TID_AUS, so one
                                            // step can hold several PlugIns, and the elements
                                            // after each one are read under that PlugIn's test
                                            // kind. Convert.ToInt32 throws on an empty or
                                            // non-numeric value, which ends the parse through the
                                            // inner catch.
                                            testId = Convert.ToInt32(xmlReader.Value);
                                            if (testId == MainScreen.TID_AUS)
                                            {
                                                // Flushes the previous step's finished row before
                                                // the array is reset. When testCount is 0 there is
                                                // no previous step. For example, in a file with
                                                // three TID_AUS PlugIns, the second and third flush
                                                // here and the finally block writes the third step's
                                                // row.
                                                if (testCount > 0)
                                                {
                                                    // Appends every slot followed by a comma, empty
                                                    // slots included, so each row has exactly one field
                                                    // per slot: 67 in the layout in use.
                                                    foreach (string value in values)
                                                    {
                                                        result = result + value + ",";
                                                    }
                                                    // Drops the trailing comma left by the loop. For
                                                    // example, "a,b," becomes "a,b" followed by a
                                                    // CR LF, so that UploadAutoSeq's ",Step\r\n" also
                                                    // matches where Environment.NewLine is "\n".
                                                    result = result.Substring(0, result.Length - 1) + "\r\n";
                                                }
                                                // Starts the new step from defaults. A fresh array
                                                // is built rather than cleared, so the next step
                                                // never inherits a value from the row just flushed.
                                                // This reset must stay after the flush above, or the
                                                // previous step's values would be lost.
                                                if (layout == 0)
                                                {
                                                    // Same 66 default slots as the initial array for
                                                    // layout 0.
                                                    values = new string[]
                                                    {
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                                                        "-1",
                                                        "-9999", "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999",
                                                        "1",
                                                        string.Empty
                                                    };
                                                }
                                                else
                                                {
                                                    // Same 67 default slots as the initial array, which
                                                    // puts the duration slot 65 back to "1" and the name
                                                    // slot 66 back to empty.
                                                    values = new string[]
                                                    {
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999", "-9999", "-9999", "-9999",
                                                        "-1",
                                                        "-9999", "-9999", "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999",
                                                        "-1", "-1", "-1", "-1",
                                                        "-9999", "-9999", "-9999",
                                                        "1",
                                                        string.Empty
                                                    };
                                                }
                                                // Arms capture of the step name from the next Name
                                                // element.
                                                readName = true;
                                                // Incremented only after the flush test above, so
                                                // the first step's PlugIn never triggers a flush.
                                                testCount++;
                                            }
                                        }
                                    }
                                    break;
                                // A Name element gives the step name only directly after a TID_AUS
                                // PlugIn. While readName is false, its text is left for the main
                                // loop, which skips it.
                                case "Name":
                                    if (readName)
                                    {
                                        // ReadString returns the element's text content. The text
                                        // goes into slot 66, the last field of the row.
                                        values[65 + layout] = xmlReader.ReadString();
                                        readName = false;
                                    }
                                    break;
                                // ECG settings are read according to the test kind recorded from
                                // the last PlugIn. Slot 19 records which ECG kind the row
                                // describes, and the slots filled depend on that kind. A testId
                                // matching none of these cases leaves the array unchanged.
                                case MainScreen.XTAG_ECG:
                                    switch (testId)
                                    {
                                        // For TID_ECG_NSR, Patient sets slot 19. The AF and axis
                                        // selection attributes fill slots 2 to 5, heart rate fills
                                        // 29, the converted ST deviation fills 30, the converted
                                        // amplitude fills 32, and duration shares slot 65 with
                                        // every other element.
                                        case TID_ECG_NSR:
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_PATIENT:
                                                        // A Patient value of 1 gives 1 in slot 19, and any
                                                        // other number gives 0. For this kind slot 19
                                                        // therefore holds only 1 or 0, unlike the fixed
                                                        // codes 2 to 11 that the other ECG kinds write
                                                        // there. Without a Patient attribute, slot 19 keeps
                                                        // -1.
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[19] = "1";
                                                        }
                                                        else
                                                        {
                                                            values[19] = "0";
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFTYPE:
                                                        // These selection attributes are checked only
                                                        // against an upper bound, so any value below it is
                                                        // copied as written, including a negative one. A
                                                        // value at or above the bound leaves the slot as it
                                                        // was.
                                                        if (Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[2] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFSIZE:
                                                        if (Convert.ToInt32(xmlReader.Value) < 3)
                                                        {
                                                            values[3] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFLEAD:
                                                        if (Convert.ToInt32(xmlReader.Value) < 10)
                                                        {
                                                            values[4] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AXIS:
                                                        if (Convert.ToInt32(xmlReader.Value) < 3)
                                                        {
                                                            values[5] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_HEARTRATE:
                                                        // Heart rate is copied only when positive; zero or a
                                                        // negative value leaves slot 29 at -9999.
                                                        if (Convert.ToInt32(xmlReader.Value) > 0)
                                                        {
                                                            values[29] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_STDEVIATION:
                                                        {
                                                            // Converts the ST deviation index into a value. It
                                                            // starts at -80 and adds 10 for each of the first
                                                            // seven steps, 5 for steps 7 to 10, and 10 again
                                                            // from step 11 on. So index 0 gives -80, 7 gives
                                                            // -10, 9 gives 0, 11 gives 10 and 12 gives 20; a
                                                            // negative index gives -80.
                                                            int deviation = -80;
                                                            for (int i = 0; i < Convert.ToInt32(xmlReader.Value); i++)
                                                            {
                                                                if (i >= 7 && i < 11)
                                                                {
                                                                    deviation += 5;
                                                                }
                                                                else
                                                                {
                                                                    deviation += 10;
                                                                }
                                                            }
                                                            values[30] = deviation.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_AMPLITUDE:
                                                        {
                                                            // Converts the amplitude index. Indices 0 to 9 give
                                                            // 5 times (index + 1), so 0 gives 5 and 9 gives 50.
                                                            // From 10 on, the value is 50 plus 25 for each step
                                                            // above 9, so 10 gives 75 and 12 gives 125. A
                                                            // negative index gives 0.
                                                            int amplitude = 0;
                                                            if (Convert.ToInt32(xmlReader.Value) > 9)
                                                            {
                                                                amplitude = 50;
                                                                for (int i = 10; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 25;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 0; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 5;
                                                                }
                                                            }
                                                            values[32] = amplitude.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_DURATION:
                                                        // Keeps the largest positive Duration seen in this
                                                        // step, starting from the default 1, so a Duration
                                                        // of 1 or less changes nothing, and 30 after 10
                                                        // gives 30. The comparison reads the slot's current
                                                        // value as an integer, and that value may be
                                                        // MAX_DURATION if an Indefinite attribute came
                                                        // earlier.
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        // An Indefinite value of 1 puts MAX_DURATION into
                                                        // the duration slot, whatever Duration set before;
                                                        // any other value leaves the slot alone. The result
                                                        // therefore depends on attribute order when a
                                                        // Duration follows.
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        // TID_ECG_PWT writes 2 into slot 19 as soon as the element
                                        // is met, before any attribute is read, so even an element
                                        // without attributes marks the row as this kind.
                                        case TID_ECG_PWT:
                                            values[19] = "2";
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_WAVE:
                                                        // Wave, stored in slot 20 only when below 4, decides
                                                        // which of slots 9 to 12 the Rate attribute fills.
                                                        if (Convert.ToInt32(xmlReader.Value) < 4)
                                                        {
                                                            values[20] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RATE:
                                                        // Rate is routed by the wave already stored in slot
                                                        // 20, so Wave must come before Rate in the element's
                                                        // attributes. Otherwise slot 20 still holds -1, or a
                                                        // wave from an earlier element in this step, and the
                                                        // rate is dropped or filed under that wave. For
                                                        // example, Wave 1 then Rate 12 sets slot 10 to 12,
                                                        // while Rate 13 is dropped.
                                                        switch (Convert.ToInt32(values[20]))
                                                        {
                                                            case 0:
                                                                if (Convert.ToInt32(xmlReader.Value) < 3)
                                                                {
                                                                    values[9] = xmlReader.Value;
                                                                }
                                                                break;
                                                            case 1:
                                                                if (Convert.ToInt32(xmlReader.Value) < 13)
                                                                {
                                                                    values[10] = xmlReader.Value;
                                                                }
                                                                break;
                                                            case 2:
                                                                if (Convert.ToInt32(xmlReader.Value) < 3)
                                                                {
                                                                    values[11] = xmlReader.Value;
                                                                }
                                                                break;
                                                            case 3:
                                                                if (Convert.ToInt32(xmlReader.Value) < 2)
                                                                {
                                                                    values[12] = xmlReader.Value;
                                                                }
                                                                break;
                                                        }
                                                        break;
                                                    // Same amplitude conversion as for TID_ECG_NSR,
                                                    // written to slot 32.
                                                    case MainScreen.XTAG_AMPLITUDE:
                                                        {
                                                            int amplitude = 0;
                                                            if (Convert.ToInt32(xmlReader.Value) > 9)
                                                            {
                                                                amplitude = 50;
                                                                for (int i = 10; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 25;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 0; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 5;
                                                                }
                                                            }
                                                            values[32] = amplitude.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_DURATION:
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        case TID_ECG_RWD:
                                        case TID_ECG_QRS:
                                        case TID_ECG_TWR:
                                            // These three kinds share their attribute handling and
                                            // differ only in the code written to slot 19: 3, 4 or
                                            // 5. TID_ECG_TWR also sets slot 14 to 0, and no
                                            // attribute here changes it.
                                            if (testId == MainScreen.TID_ECG_RWD)
                                            {
                                                values[19] = "3";
                                            }
                                            else if (testId == MainScreen.TID_ECG_QRS)
                                            {
                                                values[19] = "4";
                                            }
                                            else if (testId == MainScreen.TID_ECG_TWR)
                                            {
                                                values[19] = "5";
                                                values[14] = "0";
                                            }
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_WIDTH:
                                                        {
                                                            // Converts the width index. It starts at 8, adds 2
                                                            // for each of the first six steps and 10 for each
                                                            // step after that. So index 0 gives 8, 6 gives 20
                                                            // and 8 gives 40; a negative index gives 8.
                                                            int width = 8;
                                                            for (int i = 0; i < Convert.ToInt32(xmlReader.Value); i++)
                                                            {
                                                                if (i >= 6)
                                                                {
                                                                    width += 10;
                                                                }
                                                                else
                                                                {
                                                                    width += 2;
                                                                }
                                                            }
                                                            values[34] = width.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_RATE:
                                                        // A Rate below 6 goes to slot 13, which is separate
                                                        // from the rate slots used by TID_ECG_PWT and by
                                                        // arrhythmias.
                                                        if (Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[13] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_TWAVEAMP:
                                                        // TWaveAmp is multiplied by ten with no range check,
                                                        // so 3 gives 30 in slot 33.
                                                        values[33] = (Convert.ToInt32(xmlReader.Value) * 10).ToString();
                                                        break;
                                                    // Same amplitude conversion as the other ECG kinds,
                                                    // into slot 32.
                                                    case MainScreen.XTAG_AMPLITUDE:
                                                        {
                                                            int amplitude = 0;
                                                            if (Convert.ToInt32(xmlReader.Value) > 9)
                                                            {
                                                                amplitude = 50;
                                                                for (int i = 10; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 25;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 0; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 5;
                                                                }
                                                            }
                                                            values[32] = amplitude.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_DURATION:
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        // For arrhythmias, the Arrhythmia attribute picks the
                                        // group code in slot 19. The other attributes are stored
                                        // or dropped according to that group or to a subtype held
                                        // in slots 21 to 26. Because these tests read slots set by
                                        // earlier attributes, the result depends on attribute
                                        // order within the element.
                                        case TID_ECG_ARR:
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_ARRHYTHMIA:
                                                        // Maps Arrhythmia values 0 to 5 onto codes 6 to 11
                                                        // in slot 19, so the code is the value plus 6. Any
                                                        // other value leaves slot 19 as it was, and ArrType
                                                        // is then ignored unless slot 19 already holds one
                                                        // of these codes.
                                                        switch (Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            case 0:
                                                                values[19] = "6";
                                                                break;
                                                            case 1:
                                                                values[19] = "7";
                                                                break;
                                                            case 2:
                                                                values[19] = "8";
                                                                break;
                                                            case 3:
                                                                values[19] = "9";
                                                                break;
                                                            case 4:
                                                                values[19] = "10";
                                                                break;
                                                            case 5:
                                                                values[19] = "11";
                                                                break;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_ARRTYPE:
                                                        // ArrType is read against the group already in slot
                                                        // 19, so Arrhythmia must come first. Each group
                                                        // stores its subtype in its own slot: group 6 in 21,
                                                        // 7 in 22, 8 in 23, 9 in 24, 10 in 25 and 11 in 26.
                                                        if (Convert.ToInt32(values[19]) == 6)
                                                        {
                                                            // Under layout 1 the first test fails and the next
                                                            // branch runs. Group 6 accepts values below 10 and
                                                            // renumbers them: 0 stays 0, 9 becomes 1, and 1 to 8
                                                            // each move up by one, so 4 is stored as 5.
                                                            if (layout == 0 && Convert.ToInt32(xmlReader.Value) < 9)
                                                            {
                                                                values[21] = xmlReader.Value;
                                                            }
                                                            else if (layout == 1 && Convert.ToInt32(xmlReader.Value) < 10)
                                                            {
                                                                if (Convert.ToInt32(xmlReader.Value) == 9)
                                                                {
                                                                    values[21] = "1";
                                                                }
                                                                else if (Convert.ToInt32(xmlReader.Value) == 0)
                                                                {
                                                                    values[21] = "0";
                                                                }
                                                                else
                                                                {
                                                                    values[21] = (Convert.ToInt32(xmlReader.Value) + 1).ToString();
                                                                }
                                                            }
                                                        }
                                                        else if (Convert.ToInt32(values[19]) == 7)
                                                        {
                                                            // Group 7 copies values below 9 into slot 22
                                                            // unchanged.
                                                            if (Convert.ToInt32(xmlReader.Value) < 9)
                                                            {
                                                                values[22] = xmlReader.Value;
                                                            }
                                                        }
                                                        else if (Convert.ToInt32(values[19]) == 8)
                                                        {
                                                            // Under layout 1, group 8 accepts values below 10,
                                                            // swaps 8 and 9, and copies the rest into slot 23
                                                            // unchanged.
                                                            if (layout == 0 && Convert.ToInt32(xmlReader.Value) < 9)
                                                            {
                                                                values[23] = xmlReader.Value;
                                                            }
                                                            else if (layout == 1 && Convert.ToInt32(xmlReader.Value) < 10)
                                                            {
                                                                if (Convert.ToInt32(xmlReader.Value) == 8)
                                                                {
                                                                    values[23] = "9";
                                                                }
                                                                else if (Convert.ToInt32(xmlReader.Value) == 9)
                                                                {
                                                                    values[23] = "8";
                                                                }
                                                                else
                                                                {
                                                                    values[23] = xmlReader.Value;
                                                                }
                                                            }
                                                        }
                                                        else if (Convert.ToInt32(values[19]) == 9)
                                                        {
                                                            // Group 9 copies values below 6 into slot 24.
                                                            if (Convert.ToInt32(xmlReader.Value) < 6)
                                                            {
                                                                values[24] = xmlReader.Value;
                                                            }
                                                        }
                                                        else if (Convert.ToInt32(values[19]) == 10)
                                                        {
                                                            // Group 10 copies values below 7 into slot 25. That
                                                            // slot later decides whether the XTAG_ATR and
                                                            // XTAG_VENT attributes are kept.
                                                            if (Convert.ToInt32(xmlReader.Value) < 7)
                                                            {
                                                                values[25] = xmlReader.Value;
                                                            }
                                                        }
                                                        else if (Convert.ToInt32(values[19]) == 11 && Convert.ToInt32(xmlReader.Value) < 17)
                                                        {
                                                            // Group 11 accepts values below 17 and renumbers
                                                            // them into slot 26: 0 stays 0, 15 becomes 1, 16
                                                            // becomes 13, 1 to 11 move up by one, and 12 to 14
                                                            // move up by two. For example, 11 gives 12 and 12
                                                            // gives 14, so each input maps to its own code from
                                                            // 0 to 16. A negative value matches no branch and
                                                            // leaves the slot unchanged.
                                                            if (Convert.ToInt32(xmlReader.Value) == 0)
                                                            {
                                                                values[26] = xmlReader.Value;
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) == 15)
                                                            {
                                                                values[26] = "1";
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) == 16)
                                                            {
                                                                values[26] = "13";
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(xmlReader.Value) < 12)
                                                            {
                                                                values[26] = (Convert.ToInt32(xmlReader.Value) + 1).ToString();
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) > 11 && Convert.ToInt32(xmlReader.Value) < 15)
                                                            {
                                                                values[26] = (Convert.ToInt32(xmlReader.Value) + 2).ToString();
                                                            }
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_TYPE:
                                                        // Type is used only for groups 6, 8 and 11, and only
                                                        // for values below 2. It goes to slot 16 when slot
                                                        // 21 is 0 or 1, slot 23 is 7 or 8, or slot 26 is 0,
                                                        // 1, 12 or 13. It goes to slot 18 when slot 26 is 10
                                                        // or 11. The subtype slots of other groups hold -1
                                                        // after the reset unless another arrhythmia element
                                                        // in the same step set them.
                                                        if (Convert.ToInt32(values[19]) == 6 || Convert.ToInt32(values[19]) == 8 || Convert.ToInt32(values[19]) == 11)
                                                        {
                                                            if ((Convert.ToInt32(values[21]) == 0 || Convert.ToInt32(values[21]) == 1 || Convert.ToInt32(values[23]) == 7 || Convert.ToInt32(values[23]) == 8 || Convert.ToInt32(values[26]) == 0 || Convert.ToInt32(values[26]) == 1 || Convert.ToInt32(values[26]) == 12 || Convert.ToInt32(values[26]) == 13) && Convert.ToInt32(xmlReader.Value) < 2)
                                                            {
                                                                values[16] = xmlReader.Value;
                                                            }
                                                            if ((Convert.ToInt32(values[26]) == 10 || Convert.ToInt32(values[26]) == 11) && Convert.ToInt32(xmlReader.Value) < 2)
                                                            {
                                                                values[18] = xmlReader.Value;
                                                            }
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_HEARTRATE:
                                                        // Heart rate goes to slot 31, separate from slot 29,
                                                        // when slot 19 is 8 or slot 23 is 5. The value is
                                                        // copied without a range check.
                                                        if (Convert.ToInt32(values[19]) == 8 || Convert.ToInt32(values[23]) == 5)
                                                        {
                                                            values[31] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_NOPVC:
                                                        // This attribute and the next two follow one
                                                        // pattern. Each is kept when slot 19 is 8 or slot 23
                                                        // holds a particular subtype (4, 0 or 6) and the
                                                        // value is below its bound. The results go to slots
                                                        // 6, 15 and 17.
                                                        if ((Convert.ToInt32(values[19]) == 8 || Convert.ToInt32(values[23]) == 4) && Convert.ToInt32(xmlReader.Value) < 3)
                                                        {
                                                            values[6] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RATE:
                                                        if ((Convert.ToInt32(values[19]) == 8 || Convert.ToInt32(values[23]) == 0) && Convert.ToInt32(xmlReader.Value) < 3)
                                                        {
                                                            values[15] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_POLYVT:
                                                        if ((Convert.ToInt32(values[19]) == 8 || Convert.ToInt32(values[23]) == 6) && Convert.ToInt32(xmlReader.Value) < 5)
                                                        {
                                                            values[17] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_ATRWIDTH:
                                                        // The XTAG_ATR attributes are kept when slot 19 is
                                                        // 10 or slot 25 is 0 or 4. A width below 6 goes to
                                                        // slot 27 and an amplitude below 16 to slot 0.
                                                        if ((Convert.ToInt32(values[19]) == 10 || Convert.ToInt32(values[25]) == 0 || Convert.ToInt32(values[25]) == 4) && Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[27] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_ATRAMPL:
                                                        if ((Convert.ToInt32(values[19]) == 10 || Convert.ToInt32(values[25]) == 0 || Convert.ToInt32(values[25]) == 4) && Convert.ToInt32(xmlReader.Value) < 16)
                                                        {
                                                            values[0] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_ATRPOL:
                                                        if (Convert.ToInt32(values[19]) == 10 || Convert.ToInt32(values[25]) == 0 || Convert.ToInt32(values[25]) == 4)
                                                        {
                                                            // Polarity is inverted when stored: 1 becomes 0 and
                                                            // 0 becomes 1. Any other value leaves slot 7
                                                            // unchanged.
                                                            if (Convert.ToInt32(xmlReader.Value) == 1)
                                                            {
                                                                values[7] = "0";
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) == 0)
                                                            {
                                                                values[7] = "1";
                                                            }
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_VENTWIDTH:
                                                        // The XTAG_VENT attributes need slot 19 to be 10 and
                                                        // slot 25 to be anything but 0. A group 10 element
                                                        // whose subtype slot still holds -1 also passes this
                                                        // test.
                                                        if (Convert.ToInt32(values[19]) == 10 && Convert.ToInt32(values[25]) != 0 && Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[28] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_VENTAMPL:
                                                        if (Convert.ToInt32(values[19]) == 10 && Convert.ToInt32(values[25]) != 0 && Convert.ToInt32(xmlReader.Value) < 16)
                                                        {
                                                            values[1] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_VENTPOL:
                                                        if (Convert.ToInt32(values[19]) == 10 && Convert.ToInt32(values[25]) != 0)
                                                        {
                                                            // Same inversion as the atrial polarity, written to
                                                            // slot 8.
                                                            if (Convert.ToInt32(xmlReader.Value) == 1)
                                                            {
                                                                values[8] = "0";
                                                            }
                                                            else if (Convert.ToInt32(xmlReader.Value) == 0)
                                                            {
                                                                values[8] = "1";
                                                            }
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFTYPE:
                                                        // The AF selection attributes use the same bounds
                                                        // and slots 2 to 4 as for TID_ECG_NSR, whatever the
                                                        // arrhythmia group.
                                                        if (Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[2] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFSIZE:
                                                        if (Convert.ToInt32(xmlReader.Value) < 3)
                                                        {
                                                            values[3] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AFLEAD:
                                                        if (Convert.ToInt32(xmlReader.Value) < 10)
                                                        {
                                                            values[4] = xmlReader.Value;
                                                        }
                                                        break;
                                                    // Same amplitude conversion as the other ECG kinds,
                                                    // into slot 32.
                                                    case MainScreen.XTAG_AMPLITUDE:
                                                        {
                                                            int amplitude = 0;
                                                            if (Convert.ToInt32(xmlReader.Value) > 9)
                                                            {
                                                                amplitude = 50;
                                                                for (int i = 10; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 25;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 0; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 5;
                                                                }
                                                            }
                                                            values[32] = amplitude.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_DURATION:
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;
                                // RTS elements are also read according to testId and fill slots 52
                                // to 64. A testId other than TID_RST, TID_TST or TID_SPO2 leaves
                                // the element ignored.
                                case MainScreen.XTAG_RTS:
                                    switch (testId)
                                    {
                                        // For TID_RST, slot 58 takes Wave or the RATE_OFF marker,
                                        // 59 takes Ratio, 60 RPLevel, 61 Baseline, 62 Rate, and 63
                                        // the converted amplitude.
                                        case TID_RST:
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_WAVE:
                                                        if (Convert.ToInt32(xmlReader.Value) < 2)
                                                        {
                                                            values[57 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RATE_OFF:
                                                        // A RATE_OFF value of 1 writes 2 into the wave slot
                                                        // 58, a code that Wave itself cannot store because
                                                        // it accepts only values below 2. A Wave attribute
                                                        // later in the element overwrites it.
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[57 + layout] = "2";
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_BASELINE:
                                                        if (Convert.ToInt32(xmlReader.Value) < 4)
                                                        {
                                                            values[60 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RATE:
                                                        // Rate is copied to slot 62 with no conversion or
                                                        // range check.
                                                        values[61 + layout] = xmlReader.Value;
                                                        break;
                                                    case MainScreen.XTAG_RATIO:
                                                        if (Convert.ToInt32(xmlReader.Value) < 5)
                                                        {
                                                            values[58 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RPLEVEL:
                                                        if (Convert.ToInt32(xmlReader.Value) < 2)
                                                        {
                                                            values[59 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AMPLITUDE:
                                                        {
                                                            // This amplitude scale differs from the ECG one.
                                                            // Values 1 to 20 give 5 per step, so 4 gives 20 and
                                                            // 20 gives 100, while 0 or below gives 0. From 21
                                                            // on, the value starts at the numeric value of
                                                            // TID_AUS and adds 25 per step above 20, so 22 gives
                                                            // TID_AUS plus 50. The result goes to slot 63.
                                                            int amplitude = 0;
                                                            if (Convert.ToInt32(xmlReader.Value) > 20)
                                                            {
                                                                amplitude = MainScreen.TID_AUS;
                                                                for (int i = 21; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 25;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int i = 1; i <= Convert.ToInt32(xmlReader.Value); i++)
                                                                {
                                                                    amplitude += 5;
                                                                }
                                                            }
                                                            values[62 + layout] = amplitude.ToString();
                                                            break;
                                                        }
                                                    case MainScreen.XTAG_DURATION:
                                                        // Every element kind shares slot 65 for duration, so
                                                        // the row ends up with the largest Duration from any
                                                        // element in the step, unless Indefinite intervenes.
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        // For TID_TST, only slot 64 gets a value of its own. A
                                        // Temperature of 0 or above becomes TID_RST plus 5 per
                                        // step, so 3 gives TID_RST plus 15; a negative value
                                        // leaves -9999.
                                        case TID_TST:
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_TEMPERATURE:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0)
                                                        {
                                                            values[63 + layout] = (MainScreen.TID_RST + Convert.ToInt32(xmlReader.Value) * 5).ToString();
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_DURATION:
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        // For TID_SPO2, slots 52 to 57 are filled, and these
                                        // selection attributes are checked at both ends.
                                        // Transmission 0 to 3 goes to slot 52, Respiration 0 to 5
                                        // to 53, AmbLight 0 to 14 to 54, and Brand 0 to 8 to 55.
                                        case TID_SPO2:
                                            while (xmlReader.MoveToNextAttribute())
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case MainScreen.XTAG_BRAND:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0 && Convert.ToInt32(xmlReader.Value) < 9)
                                                        {
                                                            values[54 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_TRANSMISSION:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0 && Convert.ToInt32(xmlReader.Value) < 4)
                                                        {
                                                            values[51 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_RESPIRATION:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0 && Convert.ToInt32(xmlReader.Value) < 6)
                                                        {
                                                            values[52 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_AMBLIGHT:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0 && Convert.ToInt32(xmlReader.Value) < 15)
                                                        {
                                                            values[53 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_PERFUSION:
                                                        // Perfusion is copied into slot 57 without checks;
                                                        // an SpO2 value of 0 or above goes to slot 56.
                                                        values[56 + layout] = xmlReader.Value;
                                                        break;
                                                    case MainScreen.XTAG_SPO2:
                                                        if (Convert.ToInt32(xmlReader.Value) >= 0)
                                                        {
                                                            values[55 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_DURATION:
                                                        if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                        {
                                                            values[64 + layout] = xmlReader.Value;
                                                        }
                                                        break;
                                                    case MainScreen.XTAG_INDEFINITE:
                                                        if (Convert.ToInt32(xmlReader.Value) == 1)
                                                        {
                                                            values[64 + layout] = MainScreen.MAX_DURATION;
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                    break;
                                // IBPO elements are handled whatever the current testId, so their
                                // attributes land in the current step's row. Slots 35 to 38 hold
                                // the two channels' chamber and artifact codes, and slots 41 to 46
                                // their pressures.
                                case MainScreen.XTAG_IBPO:
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        switch (xmlReader.Name)
                                        {
                                            case "SysPres1":
                                                values[41] = xmlReader.Value;
                                                break;
                                            case "SysPres2":
                                                values[44] = xmlReader.Value;
                                                break;
                                            case "DiaPres1":
                                                values[42] = xmlReader.Value;
                                                break;
                                            case "DiaPres2":
                                                values[45] = xmlReader.Value;
                                                break;
                                            case "Chamber1":
                                                // Chamber is stored one higher than given, so
                                                // Chamber1 0 becomes 1. A 0 in this slot therefore
                                                // comes from Pressure1 below, or from a Chamber1 of
                                                // -1.
                                                values[35] = (Convert.ToInt32(xmlReader.Value) + 1).ToString();
                                                break;
                                            case "Chamber2":
                                                values[36] = (Convert.ToInt32(xmlReader.Value) + 1).ToString();
                                                break;
                                            case "Artifact1":
                                                // Artifact1 is kept only while slot 35 is 3 or less,
                                                // which includes the default -1 and the 0 written by
                                                // Pressure1. Whether it is stored therefore depends
                                                // on which of Chamber1 and Pressure1 came before it.
                                                // For example, Chamber1 3 stores 4 and then blocks
                                                // Artifact1.
                                                if (Convert.ToInt32(values[35]) <= 3)
                                                {
                                                    values[37] = xmlReader.Value;
                                                }
                                                break;
                                            case "Artifact2":
                                                // Same rule for the second channel, using slots 36
                                                // and 38.
                                                if (Convert.ToInt32(values[36]) <= 3)
                                                {
                                                    values[38] = xmlReader.Value;
                                                }
                                                break;
                                            case MainScreen.XTAG_DURATION:
                                                if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                {
                                                    values[64 + layout] = xmlReader.Value;
                                                }
                                                break;
                                            case MainScreen.XTAG_INDEFINITE:
                                                if (Convert.ToInt32(xmlReader.Value) == 1)
                                                {
                                                    values[64 + layout] = MainScreen.MAX_DURATION;
                                                }
                                                break;
                                            case "Pressure1":
                                                // Pressure1 stores its value in slot 43 and forces
                                                // slot 35 to 0, replacing any earlier Chamber1. A
                                                // Chamber1 later in the attributes overwrites that 0
                                                // in turn.
                                                values[43] = xmlReader.Value;
                                                values[35] = "0";
                                                break;
                                            case "Pressure2":
                                                // Same for the second channel, with slots 46 and 36.
                                                values[46] = xmlReader.Value;
                                                values[36] = "0";
                                                break;
                                        }
                                    }
                                    break;
                                // NIBP elements, like IBPO, do not depend on testId; they fill
                                // slots 47 to 51.
                                case MainScreen.XTAG_NIBP:
                                    while (xmlReader.MoveToNextAttribute())
                                    {
                                        switch (xmlReader.Name)
                                        {
                                            case MainScreen.XTAG_PATIENT:
                                                // A Patient value below 2 goes to slot 47.
                                                if (Convert.ToInt32(xmlReader.Value) < 2)
                                                {
                                                    values[47] = xmlReader.Value;
                                                }
                                                break;
                                            case MainScreen.XTAG_PULVOL:
                                                if (Convert.ToInt32(xmlReader.Value) >= 0)
                                                {
                                                    // A pulse volume index of 0 or above becomes 10 plus
                                                    // 5 per step, so 4 gives 30; a negative value leaves
                                                    // -9999.
                                                    values[50] = (10 + Convert.ToInt32(xmlReader.Value) * 5).ToString();
                                                }
                                                break;
                                            case MainScreen.XTAG_EnvelopShift:
                                                // EnvelopShift is stored as its value minus 10, so
                                                // 10 gives 0 and 7 gives -3. It goes in slot 51, the
                                                // slot that exists only in layout 1.
                                                values[51] = (Convert.ToInt32(xmlReader.Value) - 10).ToString();
                                                break;
                                            case MainScreen.XTAG_SYSPRES:
                                                // SYSPRES and DIAPRES are copied into slots 48 and
                                                // 49 without checks.
                                                values[48] = xmlReader.Value;
                                                break;
                                            case MainScreen.XTAG_DIAPRES:
                                                values[49] = xmlReader.Value;
                                                break;
                                            case MainScreen.XTAG_DURATION:
                                                if (Convert.ToInt32(xmlReader.Value) > 0 && Convert.ToInt32(values[64 + layout]) < Convert.ToInt32(xmlReader.Value))
                                                {
                                                    values[64 + layout] = xmlReader.Value;
                                                }
                                                break;
                                            case MainScreen.XTAG_INDEFINITE:
                                                if (Convert.ToInt32(xmlReader.Value) == 1)
                                                {
                                                    values[64 + layout] = MainScreen.MAX_DURATION;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs after normal completion and after a swallowed exception alike. The
                    // reader is closed first, then the current array, complete or partly filled,
                    // is appended as the last row, with no CR LF after it.
                    xmlReader.Close();
                    // Even an empty file, or one with no TID_AUS PlugIn, yields one row of
                    // defaults here. If parsing stopped early, the fields set before the failure
                    // are kept.
                    foreach (string value in values)
                    {
                        result = result + value + ",";
                    }
                    if (result.Length > 0)
                    {
                        // Drops the final comma, so the row's last field is the step name from
                        // slot 66.
                        result = result.Substring(0, result.Length - 1);
                    }
                }
            }
            catch (Exception)
            {
                // Reached when XmlReader.Create throws, for example for a missing file. Exceptions
                // raised while reading never get here, because the inner catch absorbs them.
                sName = string.Empty;
                return string.Empty;
            }
            // Rows are separated by CR LF, and the last row has no line terminator. An empty
            // string comes back only through the catch above.
            return result;
        }
    }
}
