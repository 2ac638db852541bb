/*
 * Holds the settings for one ECG simulator test as plain integers and flags, seeds them with
 * defaults in the constructor, and moves them to and from an XML element whose attributes depend
 * on the test code. Load and Save branch the same way. They handle a model attribute first
 * (skipped for the performance test), then a per-test group of attributes, then artifact
 * attributes for the function and arrhythmia tests, then amplitude, duration and indefinite for
 * any test code. The model index must be set before ArrhythmiaType runs, because its case number
 * depends on it and both methods choose arrhythmia attributes from that number.
 */
using System;
using System.Windows.Forms;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    [Serializable()]
    internal class ECGConfig : IDisposable
    {
        /// <summary>
        /// Patient and axis belong to the function test; amplitude and duration are written and
        /// read for any test code.
        /// </summary>
        private int _intPatientVal;
        private int _intAmplitudeVal;
        private int _intAxisVal;
        private int _intDurationVal;

        /// <summary>
        /// Artifact type, size and lead are persisted only for the function and arrhythmia tests.
        /// The ArrArtifact fields, wave, T-wave amplitude value, insert beat and arrhythmia width
        /// fields are never touched by Load or Save and change only through their properties.
        /// </summary>
        private int _intArtifactTypeVal;
        private int _intArtifactSizeVal;
        private int _intArtifactLeadVal;
        /// <summary>
        /// Save writes ST deviation only when the patient value is 0, while Load reads it for every
        /// function test, with the current value as fallback.
        /// </summary>
        private int _intSTDeviationVal;
        /// <summary>
        /// Heart rate for the function test; the arrhythmia test stores its own heart rate in
        /// _intRateArr under the same attribute name.
        /// </summary>
        private int _intHeartRateVal;
        private int _intIndefiniteVal;
        private int _intWaveVal;
        private int _intArrWidthVal;
        private int _intTWaveAmpVal;
        /// <summary>
        /// Arrhythmia group and type within the group are the inputs to ArrhythmiaType; _intTypeVal
        /// is a sub-option shared by groups 0, 2, 3 and 5.
        /// </summary>
        private int _intArrhythmiaVal;
        private int _intArrTypeVal;
        private int _intTypeVal;
        private int _intInsertBeatVal;
        private int _intPolyVTVal;
        private int _intNoPVC;
        private int _intArrArtifactSizeVal;
        private int _intArrArtifactTypeVal;
        private int _intArrArtifactLeadVal;

        /// <summary>
        /// Atrial and ventricular pacer width and amplitude, persisted only for arrhythmia group 4.
        /// </summary>
        private int _intAtrWidth;
        private int _intAtrAmp;
        private int _intVentWidth;
        private int _intVentAmp;

        /// <summary>
        /// Waveform and rate for the performance test only.
        /// </summary>
        private int _intPerfWave;

        private int _intRateArr = 120;

        private int _intPerfRate = 1;

        /// <summary>
        /// Zero selects the remapping in ArrhythmiaType. In the XML attribute the meaning is
        /// inverted: index 0 is saved as 1, and any other index is saved as 0.
        /// </summary>
        private int _intProSimModelIndex;

        /// <summary>
        /// Width and rate for the accuracy and test-pass tests; _intRate is also reused by
        /// arrhythmia case 0.
        /// </summary>
        private int _intWidth;
        private int _intRate;
        /// <summary>
        /// Only _intTWaveAmp is persisted, by the T-wave amplitude test; _intTWaveRate is not read
        /// or written by Load or Save.
        /// </summary>
        private int _intTWaveAmp;
        private int _intTWaveRate;

        /// <summary>
        /// Polarities are saved as 1 for true and 0 for false.
        /// </summary>
        private bool _booAtrPol = true;
        private bool _booVentPol = true;

        private bool _boolDispose;
        /// <summary>
        /// Owner link; it stays null until Owner is set, and Load checks for null before asking it
        /// for ProSimView.
        /// </summary>
        private ConfigurationData _cdConfig;
        private bool _boolReadReg;
        /// <summary>
        /// Delegates to Dispose(true) and stops any finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// A copy of every setting (all are values); the caller sets the copy's Owner.
        /// </summary>
        internal ECGConfig Clone()
        {
            // The dispose flag is copied as well, so cloning an instance after Dispose yields a
            // copy already marked disposed.
            return (ECGConfig)MemberwiseClone();
        }
        
        /// <summary>
        /// Only records that disposal happened; the parameter is not consulted, and repeated calls
        /// just set the flag again.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (!_boolDispose)
            {
            }
            _boolDispose = true;
        }
        /// <summary>
        /// Seeds every test's defaults so that Load, which passes each current value as the
        /// fallback for a missing attribute, starts from known values. Fields not assigned here,
        /// such as _intArrWidthVal, stay 0.
        /// </summary>
        public ECGConfig()
        {
            try
            {
                _intDurationVal = 15;
                _intIndefiniteVal = 0;
                _intAmplitudeVal = 11; //5.0mV
                _intPatientVal = 0;       //Normal
                _intHeartRateVal = 60;    //60 bpm
                _intAxisVal = 0;      //Normal
                _intSTDeviationVal = 9;   //0.5mV
                _intArtifactTypeVal = 0;  //Off
                _intArtifactSizeVal = 0;  //Small
                _intArtifactLeadVal = 0;  //Lead I

                _intPerfWave = 0;          //Sinus rhythm
                _intPerfRate = 1;           //60bpm

                // Width 9 stands for 1.5mV and rate 1 for 60bpm per their comments, so these are
                // option indices. In contrast, heart rate 60 and T-wave rate 80 are the literal
                // rates.
                _intWidth = 9;            //1.5mV
                _intRate = 1;             //60bpm

                _intTWaveAmp = 10;         //1.0mV
                _intTWaveRate = 80;        //80bpm

                _intArrhythmiaVal = 0;     //None
                _intArrTypeVal = 0;        //Normal Rythm
                _intArrArtifactSizeVal = 0; //Small
                _intArrArtifactTypeVal = 0; //Off
                _intArrArtifactLeadVal = 0; //Lead I

                _intTypeVal = 0;           //Initial
                // Repeats the field initializer, so both construction paths agree on 120.
                _intRateArr = 120;         //120bpm
                _intPolyVTVal = 0;         //Imprecise
                _intNoPVC = 0;             //Isolated
                _intAtrWidth = 3;          //0.3mV
                _intAtrAmp = 5;            //0.5mV
                _booAtrPol = true;         //Positive
                _intVentWidth = 3;         //0.3mV
                _intVentAmp = 5;           //0.5mV
                _booVentPol = true;        //Positive

                _intWaveVal = 0;           //None Impedance

                _intTWaveAmpVal = 0;

                _intInsertBeatVal = 0;

                _intProSimModelIndex = 0;

                _boolReadReg = false;
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// The ConfigurationData this instance belongs to. Load consults its ProSimView result to
        /// force the model index.
        /// </summary>
        public ConfigurationData Owner
        {
            get { return (ConfigurationData)_cdConfig; }
            set { _cdConfig = value; }
        }
        internal int DurationProperty
        {
            get { return _intDurationVal; }
            set { _intDurationVal = value; }
        }
        internal int AmplitudeProperty
        {
            get { return _intAmplitudeVal; }
            set { _intAmplitudeVal = value; }
        }
        internal int IndefiniteProperty
        {
            get { return _intIndefiniteVal; }
            set { _intIndefiniteVal = value; }
        }
        internal int PatientProperty
        {
            get { return _intPatientVal; }
            set { _intPatientVal = value; }
        }
        internal int HeartRateProperty
        {
            get { return _intHeartRateVal; }
            set { _intHeartRateVal = value; }
        }
        internal int AxisProperty
        {
            get { return _intAxisVal; }
            set { _intAxisVal = value; }
        }
        internal int STDeviationProperty
        {
            get { return _intSTDeviationVal; }
            set { _intSTDeviationVal = value; }
        }
        internal int ArtifactTypeProperty
        {
            get { return _intArtifactTypeVal; }
            set { _intArtifactTypeVal = value; }
        }
        internal int ArtifactSizeProperty
        {
            get { return _intArtifactSizeVal; }
            set { _intArtifactSizeVal = value; }
        }
        internal int ArtifactLeadProperty
        {
            get { return _intArtifactLeadVal; }
            set { _intArtifactLeadVal = value; }
        }
        /// <summary>
        /// Performance waveform; saved under the attribute Wave.
        /// </summary>
        internal int PerfWaveProperty
        {
            get { return _intPerfWave; }
            set { _intPerfWave = value; }
        }
        /// <summary>
        /// Performance rate, saved under the attribute Rate, the same name the accuracy test uses
        /// for _intRate.
        /// </summary>
        internal int PerfRateProperty
        {
            get { return _intPerfRate; }
            set { _intPerfRate = value; }
        }

        internal int WidthProperty
        {
            get { return _intWidth; }
            set { _intWidth = value; }
        }

        /// <summary>
        /// Shared by the accuracy and test-pass tests and by arrhythmia case 0; each writes it as
        /// the attribute Rate.
        /// </summary>
        internal int RateProperty
        {
            get { return _intRate; }
            set { _intRate = value; }
        }
        /// <summary>
        /// Kept only in memory; Load and Save do not persist it.
        /// </summary>
        internal int TWaveRateProperty
        {
            get { return _intTWaveRate; }
            set { _intTWaveRate = value; }
        }
        /// <summary>
        /// Backs _intTWaveAmp, the field loaded from the TWaveAmp attribute, not _intTWaveAmpVal.
        /// </summary>
        internal int TWaveAmpProperty
        {
            get { return _intTWaveAmp; }
            set { _intTWaveAmp = value; }
        }
        internal int ArrhythmiaProperty
        {
            get { return _intArrhythmiaVal; }
            set { _intArrhythmiaVal = value; }
        }
        internal int ArrTypeProperty
        {
            get { return _intArrTypeVal; }
            set { _intArrTypeVal = value; }
        }
        internal int WaveProperty
        {
            get { return _intWaveVal; }
            set { _intWaveVal = value; }
        }
        internal int ArrArtifactSizeProperty
        {
            get { return _intArrArtifactSizeVal; }
            set { _intArrArtifactSizeVal = value; }
        }
        internal int ArrArtifactTypeProperty
        {
            get { return _intArrArtifactTypeVal; }
            set { _intArrArtifactTypeVal = value; }
        }
        internal int ArrArtifactLeadProperty
        {
            get { return _intArrArtifactLeadVal; }
            set { _intArrArtifactLeadVal = value; }
        }
        /// <summary>
        /// Sub-option read and written for several arrhythmia groups, so a change here affects each
        /// of them.
        /// </summary>
        internal int TypeProperty
        {
            get { return _intTypeVal; }
            set { _intTypeVal = value; }
        }
        /// <summary>
        /// Arrhythmia heart rate, persisted as HeartRate only when ArrhythmiaType yields case 5 in
        /// group 2.
        /// </summary>
        internal int RateArrProperty
        {
            get { return _intRateArr; }
            set { _intRateArr = value; }
        }
        internal int PolyVTachProperty
        {
            get { return _intPolyVTVal; }
            set { _intPolyVTVal = value; }
        }
        internal int NoOfPVCProperty
        {
            get { return _intNoPVC; }
            set { _intNoPVC = value; }
        }
        internal int AtrialWidthProperty
        {
            get { return _intAtrWidth; }
            set { _intAtrWidth = value; }
        }
        internal int AtrialAmplitudeProperty
        {
            get { return _intAtrAmp; }
            set { _intAtrAmp = value; }
        }
        internal int VentWidthProperty
        {
            get { return _intVentWidth; }
            set { _intVentWidth = value; }
        }
        internal int VentAmplitudeProperty
        {
            get { return _intVentAmp; }
            set { _intVentAmp = value; }
        }
        internal bool AtrialPolProperty
        {
            get { return _booAtrPol; }
            set { _booAtrPol = value; }
        }
        internal bool VentricularPolProperty
        {
            get { return _booVentPol; }
            set { _booVentPol = value; }
        }
        internal int ArrWidthProperty
        {
            get { return _intArrWidthVal; }
            set { _intArrWidthVal = value; }
        }
        internal int InsertBeatProperty
        {
            get { return _intInsertBeatVal; }
            set { _intInsertBeatVal = value; }
        }
        /// <summary>
        /// Raw model index. Set it before calling ArrhythmiaType, since that method changes its
        /// mapping when the index is 0.
        /// </summary>
        internal int ProSimModelProperty
        {
            get { return _intProSimModelIndex; }
            set { _intProSimModelIndex = value; }
        }
        /// <summary>
        /// Applies attributes from an ECGOptions-style element for one test code. Each read passes
        /// the current field as its fallback, so unlisted attributes keep their defaults. The model
        /// index is resolved first because the arrhythmia branch calls ArrhythmiaType, which
        /// depends on it.
        /// </summary>
        internal void Load(IXmlElement ixeEle, int intTestID)
        {
            try
            {
                // The stored flag is inverted back: an attribute value of 0 gives index 1, and any
                // other value gives index 0. For example, a saved 1 loads as index 0, and a saved
                // 0 loads as index 1.
                if (intTestID != (int)TestFunctionCodes.ECGPerformance)
                {
                    _intProSimModelIndex = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "ProSimModel", _intProSimModelIndex);
                    if (_intProSimModelIndex == 0)
                    {
                        _intProSimModelIndex = 1;
                    }
                    else
                    {
                        _intProSimModelIndex = 0;
                    }
                }

                // Runs after the attribute is read, so an owner reporting ProSimView forces index
                // 1 for every test, including the performance test that skipped the attribute.
                if (_cdConfig != null && _cdConfig.ProSimView())
                {
                    _intProSimModelIndex = 1;
                }
                int intCase;
                switch (intTestID)
                {
                    case (int)TestFunctionCodes.ECGFunction:
                        _intPatientVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Patient", _intPatientVal);
                        _intAxisVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Axis", _intAxisVal);
                        _intSTDeviationVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "STDeviation", _intSTDeviationVal);
                        _intHeartRateVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "HeartRate", _intHeartRateVal);
                        break;
                    // Reads Rate into the performance field, not into _intRate.
                    case (int)TestFunctionCodes.ECGPerformance:
                        _intPerfWave = GlobalClasses.XMLGetIntAttr(ixeEle, "Wave", _intPerfWave);
                        _intPerfRate = GlobalClasses.XMLGetIntAttr(ixeEle, "Rate", _intPerfRate);
                        break;
                    // Both test codes share the same two attributes and fields.
                    case (int)TestFunctionCodes.ECGAccuracy:
                    case (int)TestFunctionCodes.ECGTestPass:
                        _intWidth = GlobalClasses.XMLGetIntAttr(ixeEle, "Width", _intWidth);
                        _intRate = GlobalClasses.XMLGetIntAttr(ixeEle, "Rate", _intRate);
                        break;
                    case (int)TestFunctionCodes.ECGTWaveAmplitude:
                        _intTWaveAmp = GlobalClasses.XMLGetIntAttr(ixeEle, "TWaveAmp", _intTWaveAmp);
                        break;
                    // Group and type are read first because both the raw-type checks and
                    // ArrhythmiaType below depend on them.
                    case (int)TestFunctionCodes.ECGArrRespons:
                        _intArrhythmiaVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Arrhythmia", _intArrhythmiaVal);
                        _intArrTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "ArrType", _intArrTypeVal);
                        // Group 0 tests the raw type, not the mapped case, so Type is read for
                        // types 0 and 9 whatever the model index.
                        if (_intArrhythmiaVal == 0)
                        {
                            if (_intArrTypeVal == 0 || _intArrTypeVal == 9)
                            {
                                _intTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Type", _intTypeVal);
                            }
                        }
                        // Example: with model index 0, group 2 and type 1, the case is 4 + 1 = 5,
                        // so HeartRate is read into _intRateArr. With any other model index the
                        // case is just the raw type.
                        intCase = ArrhythmiaType();
                        // With model index 0, group 2 yields 3 for type 0 and 4 + type otherwise.
                        // Cases 0 and 4 are therefore reached only when the model index is nonzero
                        // and the type is 0 or 4. Case 3 reads nothing extra.
                        if (_intArrhythmiaVal == 2)
                        {
                            switch (intCase)
                            {
                                case 0:
                                    _intRate = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Rate", _intRate);
                                    break;
                                case 5:
                                    _intRateArr = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "HeartRate", _intRateArr);
                                    break;
                                case 4:
                                    _intNoPVC = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "NoOfPVC", _intNoPVC);
                                    break;
                                case 6:
                                    _intPolyVTVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "PolyVT", _intPolyVTVal);
                                    break;
                                case 7:
                                case 9:
                                    _intTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Type", _intTypeVal);
                                    break;
                            }
                        }
                        // With model index 0, group 3 maps only to 1 or 4. So Type is read here
                        // only when the model index is nonzero and the raw type is 0 or 13.
                        if (_intArrhythmiaVal == 3)
                        {
                            if (intCase == 0 || intCase == 13)//If Normal rhythm or Atrial fibrillation
                            {
                                _intTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Type", _intTypeVal);
                            }
                        }
                        // Group 4 uses raw types. Type 0 loads only the atrial settings, type 4
                        // loads both sets, and any other nonzero type loads only the ventricular
                        // settings.
                        if (_intArrhythmiaVal == 4)
                        {
                            if (_intArrTypeVal == 0 || _intArrTypeVal == 4)//If Normal rhythm or Profile Pacer
                            {
                                _intAtrWidth = GlobalClasses.XMLGetIntAttr(ixeEle, "AtrWidth", _intAtrWidth);
                                _intAtrAmp = GlobalClasses.XMLGetIntAttr(ixeEle, "AtrAmpl", _intAtrAmp);
                                // Polarity defaults to 1 when absent. Exactly 1 gives positive,
                                // and any other value gives negative.
                                if ((int)GlobalClasses.XMLGetIntAttr(ixeEle, "AtrPol", 1) == 1)
                                {
                                    _booAtrPol = true;
                                }
                                else
                                {
                                    _booAtrPol = false;
                                }
                            }
                            // This test is true for every nonzero type, so the == 4 part adds no
                            // case beyond that.
                            if (_intArrTypeVal != 0 || _intArrTypeVal == 4)
                            {
                                _intVentWidth = GlobalClasses.XMLGetIntAttr(ixeEle, "VentWidth", _intVentWidth);
                                _intVentAmp = GlobalClasses.XMLGetIntAttr(ixeEle, "VentAmpl", _intVentAmp);
                                if ((int)GlobalClasses.XMLGetIntAttr(ixeEle, "VentPol", 1) == 1)
                                {
                                    _booVentPol = true;
                                }
                                else
                                {
                                    _booVentPol = false;
                                }
                            }
                        }
                        // Group 5 reads Type only for the listed raw types; other types keep the
                        // current sub-option.
                        if (_intArrhythmiaVal == 5)
                        {
                            if (_intArrTypeVal == 0 || _intArrTypeVal == 9 || _intArrTypeVal == 10 || _intArrTypeVal == 11 || _intArrTypeVal == 15 || _intArrTypeVal == 16)
                            {
                                _intTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Type", _intTypeVal);
                            }
                        }
                        break;
                }

                // Artifact settings apply only to these two tests, matching the condition in Save.
                if (intTestID == (int)TestFunctionCodes.ECGFunction || intTestID == (int)TestFunctionCodes.ECGArrRespons)
                {
                    _intArtifactTypeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "AFType", _intArtifactTypeVal);
                    _intArtifactSizeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "AFSize", _intArtifactSizeVal);
                    _intArtifactLeadVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "AFLead", _intArtifactLeadVal);
                }

                // Read for any test code, after the per-test settings.
                _intAmplitudeVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Amplitude", _intAmplitudeVal);
                _intDurationVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Duration", _intDurationVal);
                _intIndefiniteVal = (int)GlobalClasses.XMLGetIntAttr(ixeEle, "Indefinite", _intIndefiniteVal);
            }
            catch (System.Exception ex)
            {
                // The error is shown and not rethrown. Fields assigned before the failure keep
                // their new values and the rest keep their old ones, so the caller cannot tell the
                // load was partial.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Builds a new element and writes only the attributes that Load reads for the same test
        /// code and state, mirroring its branching. On any exception it shows the message and
        /// returns null, so callers must handle a null element.
        /// </summary>
        internal IXmlElement Save(IXmlDocument ixdDoc, int intTestID)
        {
            try
            {
                IXmlElement ixeEle = null;
                // The element name is passed through a local because createElement takes it by
                // reference.
                string strVal = "ECGOptions";
                ixeEle = ixdDoc.createElement(ref strVal);
                // Written inverted so that Load's inversion restores it. Index 0 becomes 1 and
                // back to 0, and index 1 becomes 0 and back to 1. Any index above 1 also saves as
                // 0 and so reloads as 1.
                if (intTestID != (int)TestFunctionCodes.ECGPerformance)
                {
                    if (_intProSimModelIndex == 0)
                    {
                        GlobalClasses.XMLPutIntAttr(ixeEle, "ProSimModel", 1);
                    }
                    else
                    {
                        GlobalClasses.XMLPutIntAttr(ixeEle, "ProSimModel", 0);
                    }
                }
                switch (intTestID)
                {
                    case (int)TestFunctionCodes.ECGFunction:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Patient", _intPatientVal);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Axis", _intAxisVal);
                        // For a nonzero patient, ST deviation is omitted, and a later Load keeps
                        // whatever value the instance already held.
                        if (_intPatientVal == 0)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeEle, "STDeviation", _intSTDeviationVal);
                        }
                        GlobalClasses.XMLPutIntAttr(ixeEle, "HeartRate", _intHeartRateVal);
                        break;
                    case (int)TestFunctionCodes.ECGPerformance:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Wave", _intPerfWave);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Rate", _intPerfRate);
                        break;
                    case (int)TestFunctionCodes.ECGAccuracy:
                    case (int)TestFunctionCodes.ECGTestPass:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Width", _intWidth);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Rate", _intRate);
                        break;
                    case (int)TestFunctionCodes.ECGTWaveAmplitude:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "TWaveAmp", _intTWaveAmp);
                        break;
                    case (int)TestFunctionCodes.ECGArrRespons:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Arrhythmia", _intArrhythmiaVal);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "ArrType", _intArrTypeVal);
                        if (_intArrhythmiaVal == 0)
                        {
                            if (_intArrTypeVal == 0 || _intArrTypeVal == 9)
                            {
                                GlobalClasses.XMLPutIntAttr(ixeEle, "Type", _intTypeVal);
                            }
                        }
                        // Same case number Load computes, so the model index must already match
                        // what Load will see for the attributes to line up.
                        int intcase = ArrhythmiaType();
                        switch (_intArrhythmiaVal)
                        {
                            // Written under the same case rules as Load. With model index 0 and
                            // type 0 the case is 3, so nothing extra is written.
                            case 2:
                                switch (intcase)
                                {
                                    case 0:
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "Rate", _intRate);
                                        break;
                                    case 4:
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "NoOfPVC", _intNoPVC);
                                        break;
                                    case 5:
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "HeartRate", _intRateArr);
                                        break;
                                    case 6:
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "PolyVT", _intPolyVTVal);
                                        break;
                                    case 7:
                                    case 9:
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "Type", _intTypeVal);
                                        break;
                                }
                                break;
                            case 3:
                                if (intcase == 0 || intcase == 13)//If Normal rhythm or Atrial fibrillation
                                {
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "Type", _intTypeVal);
                                }
                                break;
                            // Type 0 writes atrial settings only, type 4 writes both sets, and
                            // other nonzero types write ventricular settings only, as Load reads
                            // them.
                            case 4:
                                if (_intArrTypeVal == 0 || _intArrTypeVal == 4)//If Normal rhythm or Profile Pacer
                                {
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "AtrWidth", _intAtrWidth);
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "AtrAmpl", _intAtrAmp);
                                    if (_booAtrPol)
                                    {
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "AtrPol", 1);
                                    }
                                    else
                                    {
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "AtrPol", 0);
                                    }
                                }
                                if (_intArrTypeVal != 0 || _intArrTypeVal == 4)
                                {
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "VentWidth", _intVentWidth);
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "VentAmpl", _intVentAmp);
                                    if (_booVentPol)
                                    {
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "VentPol", 1);
                                    }
                                    else
                                    {
                                        GlobalClasses.XMLPutIntAttr(ixeEle, "VentPol", 0);
                                    }
                                }
                                break;
                            case 5:
                                if (_intArrTypeVal == 0 || _intArrTypeVal == 9 || _intArrTypeVal == 10 || _intArrTypeVal == 11 || _intArrTypeVal == 15 || _intArrTypeVal == 16)
                                {
                                    GlobalClasses.XMLPutIntAttr(ixeEle, "Type", _intTypeVal);
                                }
                                break;
                        }
                        break;
                }
                // Same condition Load uses, so artifacts round-trip only for the function and
                // arrhythmia tests.
                if (intTestID == (int)TestFunctionCodes.ECGFunction || intTestID == (int)TestFunctionCodes.ECGArrRespons)
                {
                    GlobalClasses.XMLPutIntAttr(ixeEle, "AFType", _intArtifactTypeVal);
                    GlobalClasses.XMLPutIntAttr(ixeEle, "AFSize", _intArtifactSizeVal);
                    GlobalClasses.XMLPutIntAttr(ixeEle, "AFLead", _intArtifactLeadVal);
                }
                // Written for any test code, so every saved element carries these three
                // attributes.
                GlobalClasses.XMLPutIntAttr(ixeEle, "Amplitude", _intAmplitudeVal);
                GlobalClasses.XMLPutIntAttr(ixeEle, "Duration", _intDurationVal);
                GlobalClasses.XMLPutIntAttr(ixeEle, "Indefinite", _intIndefiniteVal);
                // Ownership of the new element passes to the caller, which must attach it to the
                // document.
                return ixeEle;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            // Reached only after an exception has been shown.
            return null;
        }
        /// <summary>
        /// Maps group and type to the case number that Load and Save switch on. When the model
        /// index is nonzero, or the group lies outside 0 to 3, the raw type is returned unchanged.
        /// </summary>
        internal int ArrhythmiaType()
        {
            // Starts from the raw type so that every unmapped path returns it unchanged.
            int intArrType = _intArrTypeVal;
            if (_intProSimModelIndex == 0) // Series 100
            {
                // Group 0: type 0 maps to 0, and any other type to 2.
                if (_intArrhythmiaVal == 0)
                {
                    if (_intArrTypeVal == 0)
                    {
                        intArrType = 0;
                    }
                    else
                    {
                        intArrType = 2;
                    }
                }
                else if (_intArrhythmiaVal == 1)
                {
                    // Group 1: type 0 maps to 0, and any other type to 8.
                    if (_intArrTypeVal == 0)
                    {
                        intArrType = 0;
                    }
                    else
                    {
                        intArrType = 8;
                    }
                }
                else if (_intArrhythmiaVal == 2)
                {
                    if (_intArrTypeVal == 0)
                    {
                        intArrType = 3;
                    }
                    else
                    {
                        // For example, type 2 gives 6 (the PolyVT case) and type 3 gives 7 (a Type
                        // case).
                        intArrType = 4 + _intArrTypeVal;
                    }
                }
                else if (_intArrhythmiaVal == 3)
                {
                    // Group 3: type 0 maps to 1, and any other type to 4. This is why the 0-or-13
                    // check in group 3 never matches under model index 0.
                    if (_intArrTypeVal == 0)
                    {
                        intArrType = 1;
                    }
                    else
                    {
                        intArrType = 4;
                    }
                }
            }
            return intArrType;
        }
    }
}
