/*
 * Stores one test's pressure settings for a first and a second channel, plus the pressure unit,
 * valve, step, duration and indefinite flag, and moves them to and from an "IBPOptions" XML
 * element. Load and Save take a test ID (510, 520, 530 or 540) that picks which attributes are
 * read or written, and the channel index picks channel 1, channel 2 or both. After Load reads
 * systolic values for test 510, ChangeTrackValues may lower them to 30 for some chambers, and
 * WriteLog records each change to the console and a text file. Owner and the properties are plain
 * field accessors.
 */
#region Using Directives
using System;
using AnsurTypeLib;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
#endregion

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Summary description for IBPConfig.
    /// </summary>
    [Serializable()]
    internal class IBPConfig : System.IDisposable
    {
        /// <summary>
        /// Fields without a "2" suffix hold channel 1 values, and test 540 also stores its Chamber
        /// attribute in _intChamberIndex; the "2" fields hold channel 2 values.
        /// </summary>
        private int _intPMUnitIndex;
        private int _intDurationVal = 15;
        private int _intIndefiniteVal;
        private int _intIBPChannelsIndex;
        private int _intChamberIndex;
        private int _intArtifactIndex;
        private int _intSysPresVal;
        private int _intDiaPresVal;
        /// <summary>
        /// Nothing in this class assigns this field after its initializer, so it stays 1 for the
        /// object's life and for every Clone.
        /// </summary>
        private int _intModelIndex = 1;
        private int _intPressureVal;
        private int _intStepIndex;
        private int _intPressureIndex;
        private int _intValveIndex;
        private int _intPressureVal2;
        private int _intChamberIndex2;
        private int _intArtifactIndex2;
        private int _intSysPresVal2;
        private int _intDiaPresVal2;
        private bool _boolDispose;
        private bool _boolReadReg;
        /// <summary>
        /// Save uses this flag to choose between writing ValveInsert 1 plus PressureIndex, or
        /// ValveInsert 0 alone.
        /// </summary>
        private bool _boolValveInsert = true;
        private ConfigurationData _cdConfig;
        private StreamWriter _txtWriter;
        #region IDisposable Members

        /// <summary>
        /// Calls the private overload with true, so the object is marked disposed; no finalizer
        /// appears in this class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Take yourself off of the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A copy of every setting (all are values); the caller sets the copy's Owner.
        /// </summary>
        internal IBPConfig Clone()
        {
            return (IBPConfig)MemberwiseClone();
        }
        
        /// <summary>
        /// Neither branch releases anything, so each call only sets _boolDispose, and repeated
        /// calls have the same effect.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (!_boolDispose)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (boolDisposing)
                {
                    // Dispose managed resources.
                    ;
                }
            }
            _boolDispose = true;
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public IBPConfig()
        {
            // Both channels start at systolic 120 and diastolic 80 with chamber and artifact 0,
            // and duration is 15. _intPressureVal2 is not assigned here and keeps its field
            // default of 0.
            try
            {
                _intPMUnitIndex = 0;
                _intDurationVal = 15;
                _intIndefiniteVal = 0;
                _intIBPChannelsIndex = 0;
                _intChamberIndex = 0;
                _intArtifactIndex = 0;
                _intSysPresVal = 120;
                _intDiaPresVal = 80;
                _intChamberIndex2 = 0;
                _intArtifactIndex2 = 0;
                _intSysPresVal2 = 120;
                _intDiaPresVal2 = 80;
                _boolValveInsert = true;
                _intPressureIndex = 0;
                _intValveIndex = 0;
                _intPressureVal = 0;
                _intStepIndex = 0;
            }
            catch
            { }
        }

        public ConfigurationData Owner
        {
            get { return _cdConfig; }
            set { _cdConfig = value; }
        }

        internal int PressureUnitProperty
        {
            get { return _intPMUnitIndex; }
            set { _intPMUnitIndex = value; }

        }

        internal int DurationProperty
        {
            get { return _intDurationVal; }
            set { _intDurationVal = value; }

        }

        internal int IndefiniteProperty
        {
            get { return _intIndefiniteVal; }
            set { _intIndefiniteVal = value; }

        }


        internal int IBPChannelsProperty
        {
            get { return _intIBPChannelsIndex; }
            set { _intIBPChannelsIndex = value; }

        }

        internal int ChamberProperty
        {
            get { return _intChamberIndex; }
            set { _intChamberIndex = value; }

        }

        internal int SystolicPressureProperty
        {
            get { return _intSysPresVal; }
            set { _intSysPresVal = value; }

        }

        internal int DiastolicPressurePresProperty
        {
            get { return _intDiaPresVal; }
            set { _intDiaPresVal = value; }

        }

        internal int ArtifactProperty
        {
            get { return _intArtifactIndex; }
            set { _intArtifactIndex = value; }

        }

       
        internal int PressureProperty
        {
            get { return _intPressureVal; }
            set { _intPressureVal = value; }

        }


        internal int ChamberProperty2
        {
            get { return _intChamberIndex2; }
            set { _intChamberIndex2 = value; }

        }

        internal int SystolicPressureProperty2
        {
            get { return _intSysPresVal2; }
            set { _intSysPresVal2 = value; }

        }

        internal int DiastolicPressurePresProperty2
        {
            get { return _intDiaPresVal2; }
            set { _intDiaPresVal2 = value; }

        }

        internal int ArtifactProperty2
        {
            get { return _intArtifactIndex2; }
            set { _intArtifactIndex2 = value; }

        }

        internal int PressureProperty2
        {
            get { return _intPressureVal2; }
            set { _intPressureVal2 = value; }

        }

        internal int StepProperty
        {
            get { return _intStepIndex; }
            set { _intStepIndex = value; }

        }

        /// <summary>
        /// No setter exists, so callers always read the value fixed by the field initializer.
        /// </summary>
        internal int ProSimModelIndex
        {
            get { return _intModelIndex; } //Always gets the fixed model
        }

        internal int ValveIndex
        {
            get { return _intValveIndex; }
            set { _intValveIndex = value; }

        }

        internal int PressureIndex
        {
            get { return _intPressureIndex; }
            set { _intPressureIndex = value; }
        }

        internal bool IsValveInsert
        {
            get { return _boolValveInsert; }
            set { _boolValveInsert = value; }
        }


        /// <summary>
        /// Fills the fields from attributes of ixeEle for the given test ID. Each read passes the
        /// field's current value as the last argument, so a fresh object supplies its constructor
        /// defaults there. Attributes are read only for the test ID's own case; all other fields
        /// keep what they held.
        /// </summary>
        internal void Load(IXmlElement ixeEle, int intTestID)
        {
            try
            {
                // PMUnit is read for every test ID.
                _intPMUnitIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "PMUnit", _intPMUnitIndex);

                // Test 530 never reads IBPChannels, so the channel index keeps its earlier value,
                // 0 on a fresh object.
                if (intTestID != 530)
                {
                    _intIBPChannelsIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "IBPChannels", _intIBPChannelsIndex);
                }

                switch (intTestID)
                {
                    case 510:

                        // Channel index 1 loads only the "1" attributes, 2 loads only the "2"
                        // attributes, and any other value, such as the default 0, loads both sets.
                        if (_intIBPChannelsIndex == 1)//First Channel
                        {
                            _intChamberIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Chamber1", _intChamberIndex);
                            _intArtifactIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Artifact1", _intArtifactIndex);
                            
                            _intSysPresVal = GlobalClasses.XMLGetIntAttr(ixeEle, "SysPres1", _intSysPresVal);
                            _intDiaPresVal = GlobalClasses.XMLGetIntAttr(ixeEle, "DiaPres1", _intDiaPresVal);
                            // This runs after the read, so a loaded systolic above 30 in chamber 3
                            // or higher is replaced before anything else sees it.
                            ChangeTrackValues(true, _intSysPresVal, _intChamberIndex);
                        }
                        else if (_intIBPChannelsIndex == 2)//Second Channel
                        {
                            _intChamberIndex2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Chamber2", _intChamberIndex2);
                            _intArtifactIndex2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Artifact2", _intArtifactIndex2);

                            _intSysPresVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "SysPres2", _intSysPresVal2);
                            _intDiaPresVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "DiaPres2", _intDiaPresVal2);
                            ChangeTrackValues(false, _intSysPresVal2,_intChamberIndex2);
                        }

                        else//Load both
                        {
                            // Channel 1 is read and checked first, then channel 2; each
                            // ChangeTrackValues call touches only its own channel's fields.
                            _intChamberIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Chamber1", _intChamberIndex);
                            _intArtifactIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Artifact1", _intArtifactIndex);
                            _intSysPresVal = GlobalClasses.XMLGetIntAttr(ixeEle, "SysPres1", _intSysPresVal);
                            _intDiaPresVal = GlobalClasses.XMLGetIntAttr(ixeEle, "DiaPres1", _intDiaPresVal);
                            ChangeTrackValues(true, _intSysPresVal, _intChamberIndex);

                            _intChamberIndex2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Chamber2", _intChamberIndex2);
                            _intArtifactIndex2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Artifact2", _intArtifactIndex2);

                            _intSysPresVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "SysPres2", _intSysPresVal2);
                            _intDiaPresVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "DiaPres2", _intDiaPresVal2);
                            ChangeTrackValues(false, _intSysPresVal2, _intChamberIndex2);
                        }
                        break;
                    // Test 520 reads only pressure values, with the same 1, 2 or both rule as test
                    // 510.
                    case 520:

                        if (_intIBPChannelsIndex == 1)
                        {
                            _intPressureVal = GlobalClasses.XMLGetIntAttr(ixeEle, "Pressure1", _intPressureVal);
                        }
                        else if (_intIBPChannelsIndex == 2)
                        {
                            _intPressureVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Pressure2", _intPressureVal2);
                        }
                        else
                        {
                            _intPressureVal = GlobalClasses.XMLGetIntAttr(ixeEle, "Pressure1", _intPressureVal);
                            _intPressureVal2 = GlobalClasses.XMLGetIntAttr(ixeEle, "Pressure2", _intPressureVal2);
                        }
                        break;
                    // Test 530 reads ValveIndex and then ValveInsert; PressureIndex is read only
                    // when ValveInsert is 1.
                    case 530:

                        _intValveIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "ValveIndex", _intValveIndex);
                        int valveInsert = GlobalClasses.XMLGetIntAttr(ixeEle, "ValveInsert", _intValveIndex);
                        // Only a value of 1 sets the flag. Any other value clears it and leaves
                        // _intPressureIndex unread, so it keeps its earlier value.
                        if (valveInsert == 1)
                        {
                            _boolValveInsert = true;
                            _intPressureIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "PressureIndex", _intPressureIndex);
                        }
                        else
                            _boolValveInsert = false;
                        break;

                    // Test 540 reads Step, then reads Chamber only for steps 1 and 4, into the
                    // channel 1 chamber field.
                    case 540:
                        _intStepIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Step", _intStepIndex);
                        if (_intStepIndex == 1 || _intStepIndex == 4)//ConstSys
                        {
                            _intChamberIndex = GlobalClasses.XMLGetIntAttr(ixeEle, "Chamber", _intChamberIndex);
                        }
                        break;

                }

                // Duration and Indefinite are read for every test ID, including IDs that match no
                // case.
                _intDurationVal = GlobalClasses.XMLGetIntAttr(ixeEle, "Duration", _intDurationVal);
                _intIndefiniteVal = GlobalClasses.XMLGetIntAttr(ixeEle, "Indefinite", _intIndefiniteVal);

            }
            catch (Exception e)
            {
                // On an exception, fields already read keep their new values, and the error text,
                // source and stack trace are shown in a message box instead of being rethrown.
                System.Windows.Forms.MessageBox.Show(e.Message + System.Environment.NewLine + e.Source + System.Environment.NewLine + e.StackTrace);
            }


        }
        /// <summary>
        /// Builds an "IBPOptions" element with the same attribute names and the same test-ID and
        /// channel rules as Load, so a saved element loads back into the same fields. Unlike Load,
        /// Save never calls ChangeTrackValues, so the fields are written exactly as held.
        /// </summary>
        public IXmlElement Save(IXmlDocument ixdDoc, int intTestID)
        {
            try
            {
                IXmlElement ixeParent, ixeEle;

                ixeParent = null;

                //*** Process declaration.
                String stNodeName = "IBPOptions";
                ixeEle = ixdDoc.createElement(ref stNodeName);

                GlobalClasses.XMLPutIntAttr(ixeEle, "PMUnit", _intPMUnitIndex);
                // As in Load, test 530 writes no IBPChannels attribute.
                if (intTestID != 530)
                {
                    GlobalClasses.XMLPutIntAttr(ixeEle, "IBPChannels", _intIBPChannelsIndex);
                }

                switch (intTestID)
                {
                    case 510:
                        // Channel index 1 writes the "1" set, 2 writes the "2" set, and any other
                        // value writes all eight attributes.
                        if (_intIBPChannelsIndex == 1)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Chamber1", _intChamberIndex);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Artifact1", _intArtifactIndex);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "SysPres1", _intSysPresVal);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "DiaPres1", _intDiaPresVal);
                        }
                        else if (_intIBPChannelsIndex == 2)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Chamber2", _intChamberIndex2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Artifact2", _intArtifactIndex2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "SysPres2", _intSysPresVal2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "DiaPres2", _intDiaPresVal2);
                        }
                        else
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Chamber1", _intChamberIndex);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Artifact1", _intArtifactIndex);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "SysPres1", _intSysPresVal);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "DiaPres1", _intDiaPresVal);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Chamber2", _intChamberIndex2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Artifact2", _intArtifactIndex2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "SysPres2", _intSysPresVal2);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "DiaPres2", _intDiaPresVal2);
                        }
                        break;
                    case 520:
                        if (_intIBPChannelsIndex == 1)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Pressure1", _intPressureVal);
                        }
                        else if (_intIBPChannelsIndex == 2)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Pressure2", _intPressureVal2);
                        }
                        else
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Pressure1", _intPressureVal);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Pressure2", _intPressureVal2);
                        }
                        break;

                    case 530:

                        GlobalClasses.XMLPutIntAttr(ixeEle, "ValveIndex", _intValveIndex);
                        // A true flag writes 1 and PressureIndex; false writes 0 and omits
                        // PressureIndex, which matches Load's treatment of any value other than 1.
                        if (_boolValveInsert)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "ValveInsert", 1);
                            GlobalClasses.XMLPutIntAttr(ixeEle, "PressureIndex", _intPressureIndex);
                        }
                        else
                            GlobalClasses.XMLPutIntAttr(ixeEle, "ValveInsert", 0);
                        break;

                    case 540:

                        GlobalClasses.XMLPutIntAttr(ixeEle, "Step", _intStepIndex);
                        // Chamber is written only for steps 1 and 4, matching the condition in
                        // Load.
                        if (_intStepIndex == 1 || _intStepIndex == 4)//ConstSys
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "Chamber", _intChamberIndex);
                        }
                        break;

                }

                // Written for every test ID, as in Load.
                GlobalClasses.XMLPutIntAttr(ixeEle, "Duration", _intDurationVal);
                GlobalClasses.XMLPutIntAttr(ixeEle, "Indefinite", _intIndefiniteVal);

                return ixeEle;
            }
            catch (Exception e)
            {
                // After showing the error, the caller receives null rather than a partly filled
                // element.
                System.Windows.Forms.MessageBox.Show(e.Message + System.Environment.NewLine + e.Source + System.Environment.NewLine + e.StackTrace);
                return null;
            }

        }

        /// <summary>
        /// Lowers one channel's systolic to 30 and sets its diastolic from a per-chamber table when
        /// the given systolic is above 30 and the chamber index is above 2. For example, systolic
        /// 120 with chamber 5 gives systolic 30 and diastolic 10 and logs "reset to 30 mmHg from
        /// 120 mmHg". Systolic 30 or lower, or chamber 0 to 2, changes nothing and logs nothing.
        /// </summary>
        private void ChangeTrackValues(bool firstChannel, int systolic, int chamberIndex)
        {
           try
            {
            int dia = 0;
            // The test is strictly greater than 30, so a systolic of exactly 30 is left alone and
            // is not logged.
            if (systolic > 30)
            {
                // Chambers 3 to 7 map to diastolic 4, 0, 10, 2 and 10. Any chamber above 7 matches
                // no case and gets diastolic 0.
                switch (chamberIndex)
                {
                    case 3:
                        dia = 4;
                        break;
                    case 4:
                        dia = 0;
                        break;
                    case 5:
                        dia = 10;//default for UK
                        break;
                    case 6:
                        dia = 2;
                        break;
                    case 7:
                        dia = 10;//default for UK
                        break;
                }
                // This check decides whether anything changes at all, so chambers 0 to 2 keep the
                // loaded values even with a high systolic.
                if (chamberIndex > 2)
                {
                    // firstChannel picks which set of fields is overwritten; the other channel is
                    // not touched.
                    if (firstChannel)
                    {
                        _intSysPresVal = 30;
                        _intDiaPresVal = dia;
                        WriteLog("Systolic Pressure in Channel 1 is reset to 30 mmHg from " + systolic + " mmHg");
                    }
                    else
                    {
                        _intSysPresVal2 = 30;
                        _intDiaPresVal2 = dia;
                        WriteLog("Systolic Pressure in Channel 2 is reset to 30 mmHg from " + systolic + " mmHg");
                    }
                }

            }
           }
           catch(Exception errMsg)
           {
               System.Console.WriteLine(errMsg.Message);
           }
        }

        /// <summary>
        /// Prints the message to the console, then appends a timestamped entry to a text file next
        /// to a modified base directory. Any failure is caught and printed, so logging can never
        /// interrupt Load.
        /// </summary>
        public void WriteLog(string sData)
        {
            try
            {                
                System.Console.WriteLine(sData);
                // BaseDirectory is the application's folder; Replace changes every occurrence of
                // "Ansur" in it to "Ansur Log" to form the log folder.
                string Path = System.AppDomain.CurrentDomain.BaseDirectory;

                Path = Path.Replace("Ansur", "Ansur Log");
              
                //create a text file
                if (!string.IsNullOrEmpty(Path) && Path != null && !System.IO.File.Exists(Path))
                {
                    // The entry holds the time of day, the message, a translated notice about the
                    // 30 mmHg limit, and a trailing blank line that separates entries.
                    sData = @"Time :: " + System.DateTime.Now.TimeOfDay + "  " + sData +
                    System.Environment.NewLine + GlobalClasses.Translate("21074::Systolic pressure in this chamber cannot be set higher than 30mmHg.  Resetting to 30mmHg and Diastolic to the default.")+ System.Environment.NewLine + System.Environment.NewLine;
                    // The folder path and the file name are joined with no separator added, so
                    // this depends on the path already ending in one. AppendAllText creates the
                    // file if needed, but an error such as a missing folder lands in the catch
                    // below.
                    System.IO.File.AppendAllText(Path + @"ProSim8_IBPSystolicChanges.txt", sData.ToString());
                }

            }
            catch (Exception errMsg)
            {
                // Errors are only printed, so a missing log folder or denied write never reaches
                // the caller.
                System.Console.WriteLine(errMsg.Message);
            }

  
        }
    }
}
