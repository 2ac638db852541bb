/*
 * Holds the integer settings for four test kinds, chosen by test ID: respiration (300),
 * temperature (400), cardiac output (600) and cardiac advance (800). The settings are read from
 * and written to XML attributes through GlobalClasses helpers. Load reads only the attributes that
 * belong to the given test, plus Duration and Indefinite, which every ID uses. Save writes the
 * same set into a new "RTSOptions" element. The ProSim model index is stored inverted for test
 * 800, and Load can force it to 1 through the Owner. Clone gives an independent copy that can be
 * edited without touching this instance.
 */
using System;
using System.Windows.Forms;
using AnsurTypeLib;
using System.Resources;

namespace AnsurProSimPlugIn
{
	/// <summary>
	/// Standard serialization includes every field not marked otherwise, including the Owner
	/// reference in _cdConfig.
	/// </summary>
	[Serializable()] 
	internal class ResTempSpo2CardiacConfig : IDisposable    
	{
		#region " variable declaration "
		private int _intDurationVal;
		private int _intIndefiniteVal;
		/// <summary>
		/// These field initializers run first, then the constructor assigns its own values, so the
		/// constructor decides the starting state.
		/// </summary>
		private int _intAmplitudeIndex = 20;
		private int _intRateVal = 20;
		private int _intWaveIndex;
		private int _intRatioIndex;
		private int _intRespLeadIndex = 1;
		/// <summary>
		/// True means the respiration rate is off. Save then writes RateOFF=1 and leaves out Rate
		/// entirely.
		/// </summary>
		private bool _bRateVal;
		private int _intTempIndex = 14;
		private int _intWaveCardiacIndex = 1;
		private int _intBaseTempIndex = 1;
		private int _intInjectTempIndex;
		private int _intBrandIndex;
		private int _intCurveIndex;
		private int _intTransmissionIndex;
		/// <summary>
		/// The constructor replaces this 1 with 3000.
		/// </summary>
		private int _intCustomTransmission = 1;
		private int _intRespirationIndex;
		private int _intAmbLigIndex;
		private int _intHeartRateVal;
		private int _intPerfusionVal;
		private int _intSpO2Val;
		private int _intSpMetVal;
		private int _intSpCoVal;
		private int _intSpHbVal;
		private int _intBaselineIndex;
		// PRN_RTS_PRO_01: Initializing ProSimModelIndex to Dida ProSim by defualt.
		private int _intProSimModelIndex = 0;

		private bool _boolDispose;
		private bool _boolReadReg = false;
		
		/// <summary>
		/// Load reads this reference. When it is set and its ProSimView() returns true, Load forces
		/// the model index to 1.
		/// </summary>
		private ConfigurationData _cdConfig = null;

		#endregion
		#region " Destructor Implementation"

		/// <summary>
		/// Calling this more than once just leaves the flag true.
		/// </summary>
		public void Dispose()
		{
			Dispose(true); 
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the disposed flag. There are no resources to release.
		/// </summary>
		/// <summary>
		/// A copy of every setting (all are values); the caller sets the copy's Owner.
		/// </summary>
		internal ResTempSpo2CardiacConfig Clone()
		{
			// MemberwiseClone copies every field one by one, so the clone starts out sharing this
			// instance's Owner reference.
			return (ResTempSpo2CardiacConfig)MemberwiseClone();
		}
		
		private void Dispose(bool boolDisposing)
		{
			if (_boolDispose != true)
			{
			}
			_boolDispose = true;
		}
		#endregion
		
		#region " constructor declaration "
		/// <summary>
		/// Sets the defaults that Load keeps for any attribute the XML lacks, because each read
		/// passes the current field value as its fallback.
		/// </summary>
		public ResTempSpo2CardiacConfig()
		{
			try
			{
				_intDurationVal = 15;
				_intIndefiniteVal = 0;
				
				_intAmplitudeIndex = 20; 
				_intRateVal = 20; 
				_intWaveIndex = 0;
				_intRatioIndex = 0;
				_intRespLeadIndex = 1;
				_bRateVal = false;
				
				_intTempIndex = 14;

				_intWaveCardiacIndex = 1;
				_intBaseTempIndex = 1;
				_intInjectTempIndex = 0;

				_intBrandIndex = 0;
				_intCurveIndex = 0;
				_intTransmissionIndex = 1;
				_intCustomTransmission = 3000; // Default Custom Transmission of 3000 ohms
				_intRespirationIndex = 0; 
				_intAmbLigIndex = 0;
				_intHeartRateVal = 60;
				_intPerfusionVal = 300;
				_intSpO2Val = 97;
				_intSpMetVal = 1200;
				_intSpCoVal = 2800;
				_intSpHbVal = 1000;
				_intBaselineIndex = 1;
				// PRN_RTS_PRO_01: Initializing ProSimModelIndex to Dida ProSim by defualt.
				_intProSimModelIndex = 0;
			}
			catch{}
		}
		#endregion

		#region " properties "
		/// <summary>
		/// Assign this before Load if the ProSimView override should apply.
		/// </summary>
		public ConfigurationData Owner 
		{
			get{return _cdConfig;}
			set{_cdConfig=value;}// Store Owner
		}

		/// <summary>
		/// Kept in memory as the inverse of the XML value for test 800: an index of 0 is saved as
		/// 1, and any nonzero index is saved as 0.
		/// </summary>
		internal int ProSimModelIndex
		{
			get{return _intProSimModelIndex;}
			set{_intProSimModelIndex = value;}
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
		
		internal int AmplitudeProperty
		{
			get{return _intAmplitudeIndex;}
			set{_intAmplitudeIndex= value;}
		}
		
		internal int RateProperty
		{
			get{return _intRateVal;}
			set{_intRateVal = value;}
		}

		/// <summary>
		/// Kept in step with RateProperty by Load: a loaded Rate of 0 also turns this on.
		/// </summary>
		internal bool RatePropertyOFF
		{
			get{return _bRateVal;}
			set{_bRateVal = value;}
		}
		
		internal int WaveRespProperty
		{
			get{return _intWaveIndex;}
			set{_intWaveIndex = value;}
		}
		
		internal int RatioProperty
		{
			get{return _intRatioIndex;}
			set{_intRatioIndex = value;}
		}

		internal int RespLeadProperty
		{
			get{return _intRespLeadIndex;}
			set{_intRespLeadIndex = value;}
		}

		internal int TemperatureProperty
		{
			get{return _intTempIndex;}
			set{_intTempIndex = value;}
		}

		internal int WaveCardiaProperty
		{
			get{return _intWaveCardiacIndex;}
			set{_intWaveCardiacIndex = value;}
		}

		internal int BaseTempProperty
		{
			get{return _intBaseTempIndex;}
			set{_intBaseTempIndex = value;}
		}

		internal int InjectTempProperty
		{
			get{return _intInjectTempIndex;}
			set{_intInjectTempIndex = value;}
		}

		internal int BrandProperty
		{
			get{return _intBrandIndex;}
			set{_intBrandIndex = value;}
		}
		
		internal int CurveIndex
		{
			get{return _intCurveIndex;}
			set{_intCurveIndex = value;}
		}

		internal int TransmissionProperty
		{
			get{return _intTransmissionIndex;}
			set{_intTransmissionIndex = value;}
		}

		internal int RespirationProperty
		{
			get{return _intRespirationIndex;}
			set{_intRespirationIndex = value;}
		}

		internal int AmbientLightProperty
		{
			get{return _intAmbLigIndex;}
			set{_intAmbLigIndex = value;}
		}

		internal int HeartRateProperty
		{
			get{return _intHeartRateVal;}
			set{_intHeartRateVal = value;}
		}
		
		internal int PerfusionProperty
		{
			get{return _intPerfusionVal;}
			set{_intPerfusionVal = value;}
		}
		
		internal int SpO2Property
		{
			get{return _intSpO2Val;}
			set{_intSpO2Val = value;}
		}
		
		internal int SpMetProperty
		{
			get{return _intSpMetVal;}
			set{_intSpMetVal = value;}
		}
		
		internal int SpCoProperty
		{
			get{return _intSpCoVal;}
			set{_intSpCoVal = value;}
		}
		
		internal int SpHbProperty
		{
			get{return _intSpHbVal;}
			set{_intSpHbVal = value;}
		}

		internal int BaseLineIndexProperty
		{
			get{return _intBaselineIndex;}
			set{_intBaselineIndex = value;}
		}

		/// <summary>
		/// Persisted only when TransmissionProperty is 4. For any other index the value stays at
		/// whatever it held before, 3000 on a fresh object.
		/// </summary>
		internal int CustomTransmission
		{
			get{return _intCustomTransmission;}
			set{_intCustomTransmission = value;}
		}
		#endregion

		#region " functions "
		/// <summary>
		/// Each field is overwritten only by its own attribute, and only for the given test ID. An
		/// unknown ID updates only Duration and Indefinite. On an exception, the fields read before
		/// the failure keep their new values.
		/// </summary>
		internal void Load(IXmlElement ixeEle, int intTestID)
		{
			try
			{
				//Conditon added to provide registry  change for proSim Model
				if (intTestID == 800)  /*Cardiac Advance Test */
				{
					// The fallback here is the current index before it is inverted. With the
					// attribute absent, a fresh object (index 0) reads 0 and ends at 1.
					this._intProSimModelIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"ProSimModel",this._intProSimModelIndex);
					// PRN_RTS_PRO_01: Setting model index to Dida as default for Cardiac Test.
					if (_intProSimModelIndex == 0)
					{
						_intProSimModelIndex = 1;
					}
					else
					{
						_intProSimModelIndex = 0;
					}
				}
				// For Advance Accessional Testing condition added to provide registry  change for proSim Model to ProSim4 by default
				if(this._cdConfig != null && this._cdConfig.ProSimView())
				{
					// This override runs after the test-800 inversion and for every test ID, so it
					// wins over the stored ProSimModel.
					_intProSimModelIndex = 1;
				}
				// The cases match the ones in Save, so a saved element loads back into the same
				// fields.
				switch (intTestID)
				{
					case 300: /* Respiration */                 
						_intWaveIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Wave",this._intWaveIndex);
						_intAmplitudeIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Amplitude",this._intAmplitudeIndex);

                        // When RateOFF is 1, the Rate attribute is not read, and _intRateVal keeps
                        // its previous value (20 on a fresh object).
                        if (GlobalClasses.XMLGetIntAttr(ixeEle, "RateOFF", 0) == 1)
                        {
                            _bRateVal = true;
                        }
                        else
                        {
                            // Example: RateOFF=0 with Rate=0 gives a rate of 0 that counts as off.
                            // The next Save then writes RateOFF=1 and no Rate.
                            _intRateVal = GlobalClasses.XMLGetIntAttr(ixeEle, "Rate", _intRateVal);
                            if (_intRateVal == 0)
                                _bRateVal = true;
                            else
                                _bRateVal = false;
                        }

						_intRatioIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Ratio",this._intRatioIndex);
						_intRespLeadIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"RPLead",this._intRespLeadIndex);
						_intBaselineIndex= GlobalClasses.XMLGetIntAttr(ixeEle,"BaseLine", this._intBaselineIndex);
						break;
					case 400: /* Temperature */
						_intTempIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Temperature",this._intTempIndex);
						break;
					case 600: /* CO */
						_intWaveCardiacIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Wave",this._intWaveCardiacIndex);
						_intBaseTempIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"BaselineTemperature",this._intBaseTempIndex);
						_intInjectTempIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"InjectateTemperature",this._intInjectTempIndex);
						break;
					case 800: /* Cardiac Advance */
						_intBrandIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Brand",this._intBrandIndex);
						_intCurveIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Curve",this._intCurveIndex);
						_intTransmissionIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Transmission",this._intTransmissionIndex);
						// Transmission value is loaded only when "Custom" is selected
						if (_intTransmissionIndex == 4)
						{
							// Index 4 is the only transmission index whose value is read from
							// CustTrans.
							_intCustomTransmission = GlobalClasses.XMLGetIntAttr(ixeEle,"CustTrans",this._intCustomTransmission);
						}

						_intRespirationIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"Respiration",this._intRespirationIndex);
						_intAmbLigIndex = GlobalClasses.XMLGetIntAttr(ixeEle,"AmbLight",this._intAmbLigIndex);
						_intHeartRateVal = GlobalClasses.XMLGetIntAttr(ixeEle,"HeartRate",this._intHeartRateVal);
						_intPerfusionVal = GlobalClasses.XMLGetIntAttr(ixeEle,"Perfusion",this._intPerfusionVal);
						_intSpO2Val = GlobalClasses.XMLGetIntAttr(ixeEle,"SPo2",this._intSpO2Val);
						_intSpMetVal = GlobalClasses.XMLGetIntAttr(ixeEle,"SpMet",this._intSpMetVal);
						_intSpCoVal = GlobalClasses.XMLGetIntAttr(ixeEle,"SpCo",this._intSpCoVal);
						_intSpHbVal = GlobalClasses.XMLGetIntAttr(ixeEle,"SpHb",this._intSpHbVal);
						_intBaselineIndex= GlobalClasses.XMLGetIntAttr(ixeEle,"BaseLine", this._intBaselineIndex);
						break;
				}
				// Read for every test ID, after the test-specific block.
				_intDurationVal = GlobalClasses.XMLGetIntAttr(ixeEle,"Duration",this._intDurationVal);
				_intIndefiniteVal = GlobalClasses.XMLGetIntAttr(ixeEle,"Indefinite",this._intIndefiniteVal);
			}
			catch (Exception ex)
			{
				// Errors are reported in a message box rather than thrown, so the caller carries
				// on with whatever partial state resulted.
				MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Builds a new "RTSOptions" element from the document. Attributes are added to it but it
		/// is not attached anywhere, so the caller must place the returned element. Returns null
		/// after showing a message box if anything throws.
		/// </summary>
		public IXmlElement Save(IXmlDocument ixdDoc, int intTestID)
		{
			try
			{
				IXmlElement ixeElement=null;
				string strTag = "RTSOptions";
				ixeElement = ixdDoc.createElement(ref strTag);
				//Conditon added to provide registry  change for proSim Model
				if (intTestID == 800) /* Cardiac Advance Test */
				{
					// Inverts the index so that Load's inversion restores it. Index 0 is written
					// as 1, which reads back as 0. Index 1 is written as 0, which reads back as 1.
					// Save does not consult Owner.
					if (_intProSimModelIndex == 0)
					{
						// PRN_RTS_PRO_01: Setting model index to Dida as default for Cardiac Test.
						GlobalClasses.XMLPutIntAttr(ixeElement, "ProSimModel", 1);
					}
					else
					{
						GlobalClasses.XMLPutIntAttr(ixeElement, "ProSimModel", 0);
					}
				}
				switch (intTestID)
				{
					case 300: /* Respiration */
						GlobalClasses.XMLPutIntAttr(ixeElement, "Wave", _intWaveIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "Amplitude", _intAmplitudeIndex);
                        // When the rate is off, the stored rate value is not written, so it is not
                        // restored by a later Load.
                        if (_bRateVal == true)
                        {
                            GlobalClasses.XMLPutIntAttr(ixeElement, "RateOFF", 1);
                        }
                        else
                        {
                            GlobalClasses.XMLPutIntAttr(ixeElement, "RateOFF", 0);
                            GlobalClasses.XMLPutIntAttr(ixeElement, "Rate", _intRateVal);
                        }
						GlobalClasses.XMLPutIntAttr(ixeElement, "Ratio", _intRatioIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "RPLead", _intRespLeadIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "BaseLine", _intBaselineIndex);
						break;
					case 400: /* Temperature */
						GlobalClasses.XMLPutIntAttr(ixeElement, "Temperature", _intTempIndex);
						break;
					case 600: /* CO */
						GlobalClasses.XMLPutIntAttr(ixeElement, "Wave", _intWaveCardiacIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "BaselineTemperature",_intBaseTempIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "InjectateTemperature", _intInjectTempIndex);
						break;
					case 800: /* Cardiac Advance */
						GlobalClasses.XMLPutIntAttr(ixeElement, "Brand", _intBrandIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "Curve", _intCurveIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "Transmission", _intTransmissionIndex);
						// Transmission value is stored only when "Custom" is selected
						if (_intTransmissionIndex == 4)
						{
							// Written only for index 4, which matches the condition in Load.
							GlobalClasses.XMLPutIntAttr(ixeElement, "CustTrans", _intCustomTransmission);
						}
						GlobalClasses.XMLPutIntAttr(ixeElement, "Respiration", _intRespirationIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "AmbLight", _intAmbLigIndex);
						GlobalClasses.XMLPutIntAttr(ixeElement, "HeartRate", _intHeartRateVal);
						GlobalClasses.XMLPutIntAttr(ixeElement, "Perfusion", _intPerfusionVal);
						GlobalClasses.XMLPutIntAttr(ixeElement, "SPo2", _intSpO2Val);
						GlobalClasses.XMLPutIntAttr(ixeElement, "SpMet", _intSpMetVal);
						GlobalClasses.XMLPutIntAttr(ixeElement, "SpCo", _intSpCoVal);
						GlobalClasses.XMLPutIntAttr(ixeElement, "SpHb", _intSpHbVal);
						GlobalClasses.XMLPutIntAttr(ixeElement, "BaseLine", _intBaselineIndex);
						break;
				}
				// Written for every test ID, including IDs with no case above.
				GlobalClasses.XMLPutIntAttr(ixeElement, "Duration", _intDurationVal);
				GlobalClasses.XMLPutIntAttr(ixeElement, "Indefinite", _intIndefiniteVal);
				return ixeElement;

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
			}
			// Only reached when an exception was caught above.
			return null;
		}
			#endregion
	}
}
