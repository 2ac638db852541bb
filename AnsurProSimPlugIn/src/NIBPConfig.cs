/*
 * Stores one test's settings for pressure unit, model, patient, arrhythmia, preset, pulse volume,
 * envelope shift, systolic, diastolic, heart rate, target pressure, duration and indefinite flag,
 * and moves them to and from an "NIBPOptions" XML element. Load and Save take a test ID: 710
 * covers the model and the waveform settings, while 720, 730 and 740 cover only target pressure.
 * The ProSimModel attribute is stored as the inverse of the field in both directions, and Load
 * also consults Owner, so Owner must be set before Load for that check to apply.
 */
#region Using Directives
using System;
using AnsurTypeLib;
using Microsoft.Win32;
using System.Windows.Forms;
#endregion

namespace AnsurProSimPlugIn
{
	/// <summary>
	/// Summary description for NIBPConfig.
	/// </summary>
	[Serializable()]
	internal class NIBPConfig : System.IDisposable
	{
	

        /// <summary>
        /// _boolReadReg is declared but nothing in this class reads or assigns it.
        /// </summary>
        private int _intPMUnitIndex;    
        private int     _intDurationVal;
        private int     _intIndefiniteVal;   
        private int     _intPatientIndex;    
        private int     _intArrhythmiaIndex; 
        private int     _intPresetIndex;    
        private int     _intPulseVolIndex;   
        private int     _intSysPresVal;      
        private int     _intDiaPresVal;      
        private int     _intHeartRateVal;    
        private int     _intEnvShiftIndex;
        private int     _intTarPresVal;
        private int     _intProSimModelIndex;
        private bool    _boolDispose;
        private ConfigurationData   _cdConfig;
        private bool    _boolReadReg;

		#region IDisposable Members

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
		internal NIBPConfig Clone()
		{
			return (NIBPConfig)MemberwiseClone();
		}
		
		private void Dispose(bool boolDisposing)  
		{
			if(!_boolDispose)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if(boolDisposing)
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
		public NIBPConfig()
		{
			// The defaults are duration 60, preset 3, pulse volume 18, envelope shift 10, systolic
			// 120, diastolic 80, heart rate 60, target pressure 300 and model 0.
			try
			{
                _intPMUnitIndex = 0; 
                _intDurationVal = 60;
                _intIndefiniteVal = 0;
                _intPatientIndex = 0;
                _intArrhythmiaIndex = 0;
                _intPresetIndex = 3;
                _intPulseVolIndex = 18;
                _intEnvShiftIndex = 10;
                _intSysPresVal = 120;
                _intDiaPresVal = 80;
                _intHeartRateVal = 60;
                _intTarPresVal = 300;
                _intProSimModelIndex = 0;
			}
			catch
			{}
		}

		public ConfigurationData Owner
		{
			get{return _cdConfig;}
			set{_cdConfig = value;}
		}

        /// <summary>
        /// Load sets this from the attribute or from the Owner check, and Save inverts it when
        /// writing.
        /// </summary>
        internal int ProSimModelIndex
        {
            get{return _intProSimModelIndex;}
            set{_intProSimModelIndex = value;}
        }
    
        internal int PressureUnitProperty
        {
            get{return _intPMUnitIndex;}
            set{_intPMUnitIndex = value;}

        }

        internal int DurationProperty
        {
            get{return _intDurationVal;}
            set{_intDurationVal = value;}

        }

        internal int IndefiniteProperty
        {
            get{return _intIndefiniteVal;}
            set{_intIndefiniteVal = value;}

        }

        internal int PatientProperty
        {
            get{return _intPatientIndex;}
            set{_intPatientIndex = value;}

        }

        internal int ArrhythmiaProperty
        {
            get{return _intArrhythmiaIndex;}
            set{_intArrhythmiaIndex = value;}

        }

        internal int PresetProperty
        {
            get{return _intPresetIndex;}
            set{_intPresetIndex = value;}

        }

        internal int PulseVolumeProperty
        {
            get{return _intPulseVolIndex;}
            set{_intPulseVolIndex = value;}

        }

        internal int EnvelopShiftProperty
        {
            get{return _intEnvShiftIndex;}
            set{_intEnvShiftIndex = value;}

        }

        internal int SystolicPressureProperty
        {
            get{return _intSysPresVal;}
            set{_intSysPresVal = value;}

        }

        internal int DiastolicPressurePresProperty
        {
            get{return _intDiaPresVal;}
            set{_intDiaPresVal = value;}

        }

        internal int HeartRateProperty
        {
            get{return _intHeartRateVal;}
            set{_intHeartRateVal = value;}

        }

        internal int TargetPressureProperty
        {
            get{return _intTarPresVal;}
            set{_intTarPresVal = value;}

        }

		/// <summary>
		/// Fills the fields from ixeEle for the given test ID. Each read passes the field's current
		/// value as the last argument, so a fresh object supplies its constructor defaults there.
		/// Fields outside the test ID's case keep their earlier values.
		/// </summary>
		internal void Load(IXmlElement ixeEle, int intTestID)						
		{
			try
			{
                if (intTestID == 710)
                {
                    _intProSimModelIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"ProSimModel",_intProSimModelIndex);
                    // The stored value is inverted. An attribute value of 0 gives index 1, and any
                    // other value gives index 0; for example, ProSimModel=1 gives index 0.
                    if(_intProSimModelIndex == 0)
                        _intProSimModelIndex = 1;
                    else
                        _intProSimModelIndex = 0;
                }

                // This runs after the 710 read and for every test ID, so an Owner whose
                // ProSimView() is true forces index 1 over whatever the attribute said. With no
                // Owner set, this step is skipped.
                if (_cdConfig != null && _cdConfig.ProSimView())
                    _intProSimModelIndex = 1;

                // PMUnit is read for every test ID.
                _intPMUnitIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"PMUnit",_intPMUnitIndex);		

                switch (intTestID)
                {
                    case 710:
                        _intArrhythmiaIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Arrhythmia",_intArrhythmiaIndex);		
                        _intPatientIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Patient",_intPatientIndex);		
                        _intPresetIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Preset",_intPresetIndex);		
                        _intPulseVolIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"PulVol",_intPulseVolIndex);		
                        _intEnvShiftIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"EnvelopShift",_intEnvShiftIndex);		
                        _intSysPresVal = GlobalClasses.XMLGetIntAttr(ixeEle,"SysPres",_intSysPresVal);		
                        _intDiaPresVal = GlobalClasses.XMLGetIntAttr(ixeEle,"DiaPres",_intDiaPresVal);		
                        _intHeartRateVal = GlobalClasses.XMLGetIntAttr(ixeEle,"HeartRate",_intHeartRateVal);		
                        break;
                    // Tests 720, 730 and 740 share this case and read only TarPres.
                    case 720:
                    case 730:
                    case 740:
                        _intTarPresVal = GlobalClasses.XMLGetIntAttr(ixeEle,"TarPres",_intTarPresVal);		
                        break;
                 }
                // Test 730 skips Duration and Indefinite, so those fields keep their earlier
                // values.
                if (intTestID != 730)
                {
                    _intDurationVal = GlobalClasses.XMLGetIntAttr(ixeEle,"Duration",_intDurationVal);		
                    _intIndefiniteVal = GlobalClasses.XMLGetIntAttr(ixeEle,"Indefinite",_intIndefiniteVal);		
                }


			}
			catch(Exception e)
			{
                // On an exception, fields already read keep their new values, and the error
                // details are shown in a message box instead of being rethrown.
                System.Windows.Forms.MessageBox.Show(e.Message + System.Environment.NewLine + e.Source + System.Environment.NewLine + e.StackTrace);
			}

		
		}
		/// <summary>
		/// Builds an "NIBPOptions" element with the same attribute names and test-ID rules as Load.
		/// If an exception occurs, it shows the error and returns null.
		/// </summary>
		public  IXmlElement  Save(IXmlDocument ixdDoc, int intTestID)							
		{
			try 
			{
             IXmlElement    ixeParent, ixeEle;

				ixeParent = null;

				//*** Process declaration.
				String stNodeName = "NIBPOptions";
				ixeEle = ixdDoc.createElement(ref stNodeName);

                if (intTestID == 710)
                {
                    // This undoes Load's inversion: index 0 writes 1, and any other index writes
                    // 0. For example, after the Owner check forces index 1, Save writes 0, which
                    // loads back as index 1.
                    if (_intProSimModelIndex == 0)
                        GlobalClasses.XMLPutIntAttr(ixeEle, "ProSimModel", 1);
                    else
                        GlobalClasses.XMLPutIntAttr(ixeEle, "ProSimModel", 0);
                }

				GlobalClasses.XMLPutIntAttr(ixeEle, "PMUnit", _intPMUnitIndex); 
			
                switch (intTestID)
                {
                    case 710:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Arrhythmia", _intArrhythmiaIndex);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Patient", _intPatientIndex);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "Preset", _intPresetIndex);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "PulVol", _intPulseVolIndex);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "EnvelopShift", _intEnvShiftIndex);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "SysPres", _intSysPresVal);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "DiaPres", _intDiaPresVal);
                        GlobalClasses.XMLPutIntAttr(ixeEle, "HeartRate", _intHeartRateVal);
                        break;
                    case 720:
                    case 730:
                    case 740:
                        GlobalClasses.XMLPutIntAttr(ixeEle, "TarPres", _intTarPresVal);
                        break;
                }
                // As in Load, test 730 writes no Duration or Indefinite attribute.
                if (intTestID != 730)
                {
                    GlobalClasses.XMLPutIntAttr(ixeEle, "Duration", _intDurationVal);
                    GlobalClasses.XMLPutIntAttr(ixeEle, "Indefinite", _intIndefiniteVal);
                }
                return ixeEle;
			}
			catch (Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message + System.Environment.NewLine + e.Source + System.Environment.NewLine + e.StackTrace);
				// After showing the error, the caller receives null rather than a partly filled
				// element.
				return null;
			}

		}
	}
}
