/*
 * Holds the settings of one ProSim test step for the ansur host and turns them into three outputs:
 * a '|'-separated command string (GenerateCommand), a report table (PrintReport through
 * CreateTableFormat and CreateTableBody) and an XML element (Save). Assigning TestID makes
 * InitializeObject create the config object for that ID's range, and that must happen before Load,
 * because Load writes into the existing object. Later methods choose their branch either from the
 * same ID ranges or from whichever config is not null. Clone builds a new instance and fills it
 * through CopyCloneData, and CreateDialog gives the instance itself to the setup dialog. The
 * amplitude and artifact helpers serve both the command and the report, so the printed values
 * follow the sent ones.
 */
using System;
using System.Windows.Forms;
using ansurCore;
using System.Diagnostics;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
   /// <summary>
   /// Holds the settings of one ProSim test; the test ID decides which of the four config objects
   /// is in use. IDs 201–299 use the ECG config, 300/400/600/800 the resp/temp/SpO2/cardiac config,
   /// 501–599 the IBP config and 701–799 the NIBP config.
   /// </summary>
   [Serializable]
   public class ConfigurationData : IConfigData, IDisposable
   {
      #region private variable

      /// <summary>
      /// Chooses the active config and every ID switch in this class. Both constructors leave it at
      /// 0, which is outside every range. Until TestID is assigned there is no config,
      /// ConfigClassData returns null and GenerateCommand returns an empty string.
      /// </summary>
      private int _intTestID;
      /// <summary>
      /// Stays -1 until a clone or UpdateProSimModelFrmCS sets it. The report prints "ProSim 6" for
      /// any value other than 1, so -1 reads as ProSim 6.
      /// </summary>
      private int _intModel = -1;
      /// <summary>
      /// Config for the ECG range. It is null until InitializeObject or CopyCloneData creates it.
      /// Dispose disposes it but keeps the reference, so the field does not become null.
      /// </summary>
      private ECGConfig _ecgcConfig;
      /// <summary>
      /// Config for the NIBP range, created under the same rules as the ECG config. TestDuration
      /// checks it before the IBP config, while GetInitializedObject and UpdateProSimModelFrmCS
      /// check it last.
      /// </summary>
      private NIBPConfig _nibpcConfig;
      /// <summary>
      /// Config for the IBP range. InitializeObject gives it a 60 s duration only when it is
      /// created while the ID is 510.
      /// </summary>
      private IBPConfig _ibpcConfig;
      /// <summary>
      /// One config shared by IDs 300, 400, 600 and 800. Its values stay in place when the ID moves
      /// between those four, because InitializeObject does not recreate it.
      /// </summary>
      private ResTempSpo2CardiacConfig _rtscConfig;
      /// <summary>
      /// Created eagerly so that Save can always call it, even when no settings were ever loaded.
      /// </summary>
      private ITestGuideSettings _itgTestGuideSettings = new CTestGuideSettingsClass();
      /// <summary>
      /// Set at the end of the first Dispose(bool) call, whatever the argument. Later calls find it
      /// true and skip the child disposal.
      /// </summary>
      private bool _boolDispose = false;
      /// <summary>
      /// Owning test element. CreateDialog passes it to the dialog, and every clone shares it by
      /// reference, so all copies point at the same element.
      /// </summary>
      private ITestElement _iteOwner = null;
      #endregion

      #region IDisposable Members

      /// <summary>
      /// Explicit interface member. It can be reached only through an IDisposable reference or a
      /// using statement, not as a public method on the class.
      /// </summary>
      void IDisposable.Dispose()
      {
         Dispose(true);
         // Tells the runtime to skip finalization for this instance once the managed clean-up
         // above has run.
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Disposes the child configs only on the explicit path. The flag is set on every call, so a
      /// second Dispose does nothing.
      /// </summary>
      private void Dispose(bool boolDisposing)
      {
          if (!_boolDispose)
         {
            // Only a true argument disposes the child configs. The argument decides whether this
            // block runs, while the flag below is set either way.
            if (boolDisposing)
            {
               //free managed resources here.
               if (_ecgcConfig != null)
                  _ecgcConfig.Dispose();
               if (_nibpcConfig != null)
                  _nibpcConfig.Dispose();
               if (_ibpcConfig != null)
                  _ibpcConfig.Dispose();
               if (_rtscConfig != null)
                  _rtscConfig.Dispose();
               // The test guide settings are released by dropping the reference; they are not
               // disposed.
               if (_itgTestGuideSettings != null)
                  _itgTestGuideSettings = null;
            }
         }
         _boolDispose = true;
      }
      #endregion

      #region constructor

      /// <summary>
      /// Used by Clone. Every field keeps its initializer until CopyCloneData fills them from the
      /// source: no owner, model -1, no configs and a new empty guide settings object.
      /// </summary>
      public ConfigurationData()
      {
         try
         {
            // 0 matches none of the ID ranges, so nothing is created here. The configs appear only
            // when TestID is assigned or CopyCloneData runs.
            _intTestID = 0;
         }
         catch (Exception Ex)
         {
            // Every handler in this class uses the same pattern. It shows the message, source and
            // stack trace in a message box and then carries on, so callers get a default value
            // such as 0, -1, null or an empty string instead of an exception.
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }

      /// <summary>
      /// Keeps the owning test element so that CreateDialog can hand it to the setup dialog.
      /// </summary>
      public ConfigurationData(ITestElement ite)
      {
         // Only the owner is set and the test ID stays 0. TestID must still be assigned before
         // Load, GenerateCommand or CreateDialog can find a config or a setup control name.
         _iteOwner = ite;
      }
      /// <summary>
      /// Property to store parent
      /// </summary>
      internal ITestElement Owner
      {
         // Write-only property. Assigning it after a clone changes only this instance's reference,
         // not the owner held by the source.
         set {
            _iteOwner = value;
         }
      }
      /// <summary>
      /// Property to store the test ID
      /// </summary>
      internal int TestID
      {
         // Plain read of the stored ID. The fallback 0 after the handler is the same value both
         // constructors start with.
         get
         {
            try
            {
               return _intTestID;
            }
            catch (Exception Ex)
            {
               MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            }
            return 0;
         }
         // Setting the ID also creates the matching config object. Assign TestID before calling
         // Load, because Load writes into that object.
         set
         {
            try
            {
               // Stored before InitializeObject runs, because that method reads the field to
               // choose which config to create.
               _intTestID = value;
               // Runs on every assignment, including a repeat of the current ID. When the range's
               // config already exists nothing changes, so reassigning the ID never resets
               // settings that are already entered.
               InitializeObject();
            }
            catch (Exception Ex)
            {
               MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            } 
         }
      }
      /// <summary>
      ///  function to create the object for the test for which dialog is launched
      /// </summary>
      internal void InitializeObject()
      {
         // Creates a config only when none exists yet. Setting another ID in the same range keeps
         // the settings already there.
         try
         {
            // These ranges must match ConfigClassData, CopyCloneData, CreateDialog and the ID
            // switches in GenerateCommand and CreateTableBody. An ID outside them creates nothing.
            if (_intTestID > 200 && _intTestID < 300)
            {
               // IDs 201–299 cover the ECG tests 210 to 260 used by the other switches. A new
               // config starts from its own defaults and gets a back reference to this instance
               // through Owner.
               if (_ecgcConfig == null)
               {
                  _ecgcConfig = new ECGConfig();
                  _ecgcConfig.Owner = this;
               }
            }
            else if (_intTestID == 300 || _intTestID == 400 || _intTestID == 800 || _intTestID == 600)
            {
               if (_rtscConfig == null)
               {
                  // IDs 300, 400, 600 and 800 share this one object, so switching among them keeps
                  // the values already entered. None of the four gets a duration override.
                  _rtscConfig = new ResTempSpo2CardiacConfig();
                  _rtscConfig.Owner = this;
               }
            }
            else if (_intTestID > 500 && _intTestID < 600)
            {
               if (_ibpcConfig == null)
               {
                  // IDs 501–599 cover the IBP tests 510, 520, 530 and 540 used by the other
                  // switches. The duration override below runs before Owner is set.
                  _ibpcConfig = new IBPConfig();
                  // Test 510 gets a 60 s default duration, and only when its config is first
                  // created.
                  if (_intTestID == 510)
                  {
                     _ibpcConfig.DurationProperty = 60;
                  }
                  _ibpcConfig.Owner = this;
               }
            }
            else if (_intTestID > 700 && _intTestID < 800)
            {
               if (_nibpcConfig == null)
               {
                  // IDs 701–799 cover the NIBP tests 710, 720, 730, 740 and 750. All five share
                  // this one object.
                  _nibpcConfig = new NIBPConfig();
                  // Test 720 gets the same 60 s default, applied once at creation.
                  if (_intTestID == 720)
                  {
                     _nibpcConfig.DurationProperty = 60;
                  }
                  _nibpcConfig.Owner = this;
               }
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }
      /// <summary>
      /// method to get the configuration class object
      /// </summary>
      /// <returns> Object of the configuration class </returns>
      internal object ConfigClassData()
      {
         // Uses the same ID ranges as InitializeObject. It returns null when the ID is outside
         // them or the config has not been created yet.
         try
         {
            // Each branch returns only its own range's config. When the matching range's config is
            // missing, control falls to the final null; no other range is tried.
            if (_intTestID > 200 && _intTestID < 300)
            {
               if (_ecgcConfig != null)
                  return _ecgcConfig;
            }
            else if (_intTestID == 300 || _intTestID == 400 || _intTestID == 600 || _intTestID == 800)
            {
               if (_rtscConfig != null)
                  return _rtscConfig;
            }
            else if (_intTestID > 500 && _intTestID < 600)
            {
               if (_ibpcConfig != null)
                  return _ibpcConfig;
            }
            else if (_intTestID > 700 && _intTestID < 800)
            {
               if (_nibpcConfig != null)
                  return _nibpcConfig;
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
         return null;
      }
      /// <summary>
      /// method to create the object of this class in ansur
      /// </summary>
      /// <param name="cdConfiguration"></param>
      internal void CopyCloneData(ConfigurationData cdConfiguration)
      {
         // Copies only the config that belongs to the source's test ID. The source must already
         // hold that config, or the Clone call throws and the exception is only shown in a message
         // box.
         try
         {
            // The ID is copied first because every range check below reads this instance's field.
            // If a Clone call then throws, the copy keeps this ID but gets no config, model, guide
            // settings or owner from the source.
            _intTestID = cdConfiguration._intTestID;
            if (_intTestID > 200 && _intTestID < 300)
            {
               // Owner is reset right after cloning so the copy points back at this instance, not
               // at the source.
               _ecgcConfig = cdConfiguration._ecgcConfig.Clone();
               _ecgcConfig.Owner = this;
               // The cached model follows the cloned config, so the report's "Model" row matches
               // the copy.
               _intModel = _ecgcConfig.ProSimModelProperty;
            }
            else if (_intTestID == 300 || _intTestID == 400 || _intTestID == 600 || _intTestID == 800)
            {
               _rtscConfig = cdConfiguration._rtscConfig.Clone();
               _rtscConfig.Owner = this;
               // The shared resp/temp/SpO2/cardiac config keeps its model in ProSimModelIndex,
               // while the ECG config uses ProSimModelProperty. In both, 1 is the value the report
               // prints as ProSim 8.
               _intModel = _rtscConfig.ProSimModelIndex;
            }
            else if (_intTestID > 500 && _intTestID < 600)
            {
               _ibpcConfig = cdConfiguration._ibpcConfig.Clone();
               _ibpcConfig.Owner = this;
               // In the IBP range only test 530 fixes the model at 1. For 510, 520 and 540 the
               // model keeps its prior value.
               if (_intTestID == 530)
               {
                  _intModel = 1;
               }
            }
            else if (_intTestID > 700 && _intTestID < 800)
            {
               _nibpcConfig = cdConfiguration._nibpcConfig.Clone();
               _nibpcConfig.Owner = this;
               // The NIBP config also stores its model in ProSimModelIndex. It is copied here for
               // the report's Model row of test 710.
               _intModel = _nibpcConfig.ProSimModelIndex;
            }
            // Runs for every ID, including IDs outside all ranges, provided no Clone call above
            // has thrown.
            if (cdConfiguration._itgTestGuideSettings != null)
            {
               // The guide settings are cloned rather than shared, so editing the copy leaves the
               // original alone.
               _itgTestGuideSettings = cdConfiguration._itgTestGuideSettings.Clone();
            }
            else
            {
               // Gives this copy an empty guide settings object when the source's settings are
               // null, for example after the source was disposed, so Save on the copy has an
               // object to call.
               _itgTestGuideSettings = new ansurCore.CTestGuideSettingsClass();
            }
            // The owner is shared by reference, not cloned.
            _iteOwner = cdConfiguration._iteOwner;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }

      /// <summary>
      /// Returns the stored reference itself, so changes made through it show up in Save and in
      /// later clones. It is null only after Dispose: the initializer, Load and CopyCloneData
      /// always leave an object in place.
      /// </summary>
      public ITestGuideSettings TestGuideConfiguration
      {
         get
         {
            try
            {
               return _itgTestGuideSettings;
            }
            catch (Exception Ex)
            {
               MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            }
            return null;
         }
      }
      #endregion

      /// <summary>
      /// To generate the command string for initializing ECGConfiguration
      /// </summary>
      /// <returns>generic command for ECG Setup</returns>
      internal string GenerateCommand()
      {
         // Collects the fields for the current test. Most fields end with '|', and the order of
         // the appends below is the order in which the fields are sent.
         string strParameters = string.Empty;
         // Reused by many cases to hold the split of whichever comma list the case looks up, such
         // as rates, wave names, brands or ambient light settings.
         string[] strECGWaveAmp;
         char[] chrSeparator = new char[] { ',' };
         // Gets strParameters only after the switch completes, so an exception gives an empty
         // string, never a partial command.
         string strCommand = string.Empty;
         try
         {
            // Each case assumes InitializeObject has already created the config for its range.
            // Only case 210 checks for null.
            switch (_intTestID)
            {
               // All-zero indexes with heart rate 60 give 'A|060|INT|-0.80|OFF|100|ALL|0.05|'. The
               // fields are patient, rate, axis, ST, artifact type, size and lead, then amplitude.
               case 210://ECG Basic
                  // Starts as '-' because ST indexes 0–7 are negative values. The ST branch
                  // switches it to '+' for indexes above 10 and also writes it in front of the
                  // number there.
                  char chrSign = '-';
                  // When the ECG config is missing, test 210 adds nothing and its command is an
                  // empty string.
                  if (_ecgcConfig != null)
                  {
                     // The patient field is "A" when PatientProperty is 0 and "P" otherwise. ST
                     // deviation is only sent for "A"; "P" sends "$" in its place.
                     if (_ecgcConfig.PatientProperty == 0)
                        strParameters = "A|";
                     else
                        strParameters = "P|";

                     // "D3" zero-pads to three digits, so a heart rate of 60 is sent as "060".
                     strParameters += _ecgcConfig.HeartRateProperty.ToString("D3") + "|";

                     // An axis value outside 0–2 adds no field, so every later field moves one
                     // place to the left.
                     if (_ecgcConfig.AxisProperty == 0)
                        strParameters += "INT|";
                     else if (_ecgcConfig.AxisProperty == 1)
                        strParameters += "HOR|";
                     else if (_ecgcConfig.AxisProperty == 2)
                        strParameters += "VER|";

                     if (_ecgcConfig.PatientProperty == 0)
                     {
                        // Indexes 8–10 have fixed texts. The other indexes step by 0.1 mV away
                        // from them: 0–7 count up from -0.80 and 11 and above count up from +0.10.
                        if (_ecgcConfig.STDeviationProperty < 8 || _ecgcConfig.STDeviationProperty > 10)
                        {
                           // intValue counts 0.1 mV steps upward from the base held in chrSign and
                           // fltValue.
                           int intValue = 0;
                           float fltValue = 0.8f;
                           string strChange = string.Empty;
                           if (_ecgcConfig.STDeviationProperty > 10)
                           {
                              chrSign = '+';
                              strChange = chrSign.ToString();
                              // Index 12 gives intValue 2 on a base of +0, so the value is 0.2 and
                              // the field reads '+0.20'.
                              intValue = _ecgcConfig.STDeviationProperty - 10;
                              fltValue = 0.0f;
                           }
                           else
                              intValue = _ecgcConfig.STDeviationProperty;

                           // Examples: index 0 gives -0.8 + 0 = "-0.80"; index 7 gives -0.8 + 0.7
                           // = "-0.10"; index 11 gives 0.0 + 0.1 = "0.10" with a leading "+", so
                           // "+0.10". The sign and base are parsed back with the current culture,
                           // and ',' is replaced so the device always receives '.'.
                           strParameters += strChange + (Convert.ToSingle(chrSign.ToString() + fltValue.ToString()) + (float)((float)intValue * 0.1)).ToString("#0.00").Replace(',', '.');
                           strParameters += "|";
                        }
                        else if (_ecgcConfig.STDeviationProperty == 8)
                           strParameters += "-0.05|";
                        else if (_ecgcConfig.STDeviationProperty == 9)
                           strParameters += "+0.00|";
                        else if (_ecgcConfig.STDeviationProperty == 10)
                           strParameters += "+0.05|";
                     }
                     else
                        strParameters += "$|";

                     // Adds the artifact type, size and lead fields (for example "OFF|100|ALL|")
                     // before the amplitude field, which is always last.
                     strParameters += MakeArtifactCommands(_ecgcConfig.ArtifactTypeProperty,
                                                             _ecgcConfig.ArtifactSizeProperty,
                                                             _ecgcConfig.ArtifactLeadProperty);

                     // Amplitude closes the ECG basic command. The test ID is not 300 here, so the
                     // ECG amplitude scale applies.
                     strParameters += MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty);
                  }
                  break;
               // A square wave with rate index 1 and amplitude index 0 gives 'SQUARE|2.0|0.05|'.
               // The ECG config is not checked for null, so a missing config throws and the method
               // returns an empty string.
               case 220://Performance
                  // PerfWaveProperty picks the wave: 0 is square, 1 sine, 2 triangle, 3 pulse.
                  // PerfRateProperty is an index into the rate list of that wave.
                  switch (_ecgcConfig.PerfWaveProperty)
                  {
                     case 0:
                     case 2:
                        // Square and triangle share one rate table and are told apart again by the
                        // wave value.
                        if (_ecgcConfig.PerfWaveProperty == 0)
                           strParameters += "SQUARE|";
                        else
                           strParameters += "TRI|";
                        // Square and triangle share three rates in Hz. An index outside 0–2 adds
                        // no rate field.
                        switch (_ecgcConfig.PerfRateProperty)
                        {
                           case 0:
                              strParameters += "0.125|";
                              break;
                           case 1:
                              strParameters += "2.0|";
                              break;
                           case 2:
                              strParameters += "2.5|";
                              break;
                        }
                        break;
                     case 1:
                        strParameters += "SINE|";
                        // Sine rates in Hz. The index must be within 0–12.
                        strECGWaveAmp = "0.05,0.5,1,2,5,10,25,30,40,50,60,100,150".Split(chrSeparator);
                        // Index 3 sends '2|'. An index above 12 throws, and the method then
                        // returns an empty string.
                        strParameters += strECGWaveAmp[_ecgcConfig.PerfRateProperty] + "|";
                        break;
                     case 3:
                        strParameters += "PULSE|";
                        // Pulse rates are 30 or 60. Any other index adds no rate field.
                        switch (_ecgcConfig.PerfRateProperty)
                        {
                           case 0:
                              strParameters += "30|";
                              break;
                           case 1:
                              strParameters += "60|";
                              break;
                        }
                        break;
                     // An unknown wave value adds an empty field, so the amplitude still lands in
                     // the third field.
                     default:
                        strParameters += "|";
                        break;
                  }
                  // Amplitude uses the ECG scale, as in test 210.
                  strParameters += MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty);
                  break;
               // T wave with width index 0, rate index 1 and amplitude index 9 gives
               // '008|60|0.50|'. The rate goes out without zero padding, unlike the width.
               case 230://T Wave
               case 240://QRS
               case 250://SVE
                  // T wave (230) and QRS (240) send width and rate. SVE (250) sends fixed values
                  // instead and adds the T-wave amplitude.
                  if (_intTestID != 250)
                  {
                     // Width indexes 0–5 step by 2 from 8 (0 gives "008", 5 gives "018"). Indexes
                     // 6 and up step by 10 from 20 (6 gives "020", 8 gives "040").
                     if (_ecgcConfig.WidthProperty < 6)
                        strParameters += Convert.ToInt32(8 + _ecgcConfig.WidthProperty * 2).ToString("D3") + "|";
                     else
                        strParameters += Convert.ToInt32(20 + (_ecgcConfig.WidthProperty - 6) * 10).ToString("D3") + "|";
                     // The rate index must be within 0–5.
                     strECGWaveAmp = "30,60,80,120,200,250".Split(chrSeparator);
                     strParameters += strECGWaveAmp[_ecgcConfig.RateProperty] + "|";
                  }
                  else
                  {
                     // SVE sends width 180 and rate 80. These are the same fixed numbers that
                     // CreateTableBody prints for test 250.
                     strParameters += "180|80|";
                     // TWaveAmpProperty × 10 is sent with three digits; 5 gives "050". The report
                     // shows the same number followed by "%".
                     strParameters += Convert.ToInt32(_ecgcConfig.TWaveAmpProperty * 10).ToString("D3") + "|";
                  }
                  // All three tests end with the amplitude field on the ECG scale.
                  strParameters += MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty);
                  break;
               // Each group writes one wave field, sometimes with a prefix such as 'PREWAVE=' or
               // with sub-commands joined by '@'. The artifact fields and the amplitude follow it.
               case 260://Arrhythmias
                  int intArrIndex;
                  // Each arrhythmia group picks a wave from a list that depends on the model.
                  // ProSimModelProperty 0 offers a short list, so ArrTypeProperty is an index into
                  // whichever list is active.
                  switch (_ecgcConfig.ArrhythmiaProperty)
                  {
                     case 0://Supraventricular
                        // Model 0 has only two supraventricular entries, so ArrTypeProperty must
                        // be 0 or 1 there. Index 1 means SNA in the short list but AFL in the full
                        // list, so the same index names different waves on each model.
                        if (_ecgcConfig.ProSimModelProperty == 0)
                           strECGWaveAmp = "AFIB=%,SNA".Split(chrSeparator);
                        else
                            strECGWaveAmp = "AFIB=%,AFL,SNA,MB80,MB120,ATC,PAT,NOD,SVT,AFIB2=%".Split(chrSeparator);
                        // With the full list and type 3 the field is 'MB80|', and the prefix step
                        // below turns it into 'SPVWAVE=MB80|'.
                        strParameters += strECGWaveAmp[_ecgcConfig.ArrTypeProperty] + "|";
                        // Atrial fibrillation entries 0 and 9 are sent without the "SPVWAVE="
                        // prefix. Their '%' becomes COARSE when TypeProperty is 0 and FINE
                        // otherwise. Every other entry is prefixed with "SPVWAVE=".
                        if (_ecgcConfig.ArrTypeProperty == 0 || _ecgcConfig.ArrTypeProperty == 9)
                        {
                           // The '%' replacement and the prefix both work on the whole of
                           // strParameters. That string holds only this wave field, because case
                           // 260 starts from an empty string.
                           if (_ecgcConfig.TypeProperty == 0)
                              strParameters = strParameters.Replace("%", "COARSE");
                           else
                              strParameters = strParameters.Replace("%", "FINE");
                        }
                        else
                           strParameters = "SPVWAVE=" + strParameters;
                        break;
                     case 1://Premature
                        // The premature prefix goes in before the wave name, while the
                        // supraventricular prefix is added only after the name has been chosen.
                        strParameters += "PREWAVE=";
                        // Model 0 offers only PAC and MF, so index 1 means MF there but PNC in the
                        // full list.
                        if (_ecgcConfig.ProSimModelProperty == 0)
                           strECGWaveAmp = "PAC,MF".Split(chrSeparator);
                        else
                           strECGWaveAmp = "PAC,PNC,PVC1,PVC1E,PVC1R,PVC2,PVC2E,PVC2R,MF".Split(chrSeparator);
                        strParameters += strECGWaveAmp[_ecgcConfig.ArrTypeProperty] + "|";
                        break;
                     case 2://Ventricular
                        // The ventricular list below is the full list. Model 0 offers fewer types,
                        // so its index is remapped: type 0 goes to 3 (BIG), and types 1 and up go
                        // to 4 + type (1 to RUN%, 2 to MONOVTACH=%, and so on).
                        if (_ecgcConfig.ProSimModelProperty == 0)
                        {
                           if (_ecgcConfig.ArrTypeProperty == 0)
                              intArrIndex = 3;
                           else
                              intArrIndex = 4 + _ecgcConfig.ArrTypeProperty;
                        }
                        else
                           intArrIndex = _ecgcConfig.ArrTypeProperty;
                        // This full list serves both models once the model 0 index has been
                        // remapped above.
                        strECGWaveAmp = "PVC%M,FMF,TRIG,BIG,RUN%,MONOVTACH=%,POLYVTACH=%,VFIB=%,ASYS,VFIB2=%".Split(chrSeparator);
                        // Model 1 with type 5 gives 'MONOVTACH=%|', and a RateArrProperty of 150
                        // then fills it to 'MONOVTACH=150|'.
                        strParameters += strECGWaveAmp[intArrIndex] + "|";
                        // The '%' in the chosen entry is filled by wave kind. Mono V-tach gets the
                        // three-digit rate, poly V-tach gets the type number counted from 1, and
                        // V-fib gets COARSE or FINE.
                        switch (intArrIndex)
                        {
                           case 5://Mono V-Tach
                              strParameters = strParameters.Replace("%", _ecgcConfig.RateArrProperty.ToString("D3"));
                              break;
                           case 6://Poly V-Tach
                              // PolyVTachProperty is zero-based. Index 0 is sent as type 1.
                              strParameters = strParameters.Replace("%", (_ecgcConfig.PolyVTachProperty + 1).ToString());
                              break;
                           case 7://V-Fib
                           case 9://V-Fib2
                              if (_ecgcConfig.TypeProperty == 0)
                                 strParameters = strParameters.Replace("%", "COARSE");
                              else
                                 strParameters = strParameters.Replace("%", "FINE");
                              break;
                           default:
                              // PVC%M becomes PVC6M, PVC12M or PVC24M from RateProperty 0, 1 or 2.
                              if (intArrIndex == 0)
                              {
                                 switch (_ecgcConfig.RateProperty)
                                 {
                                    case 0:
                                       strParameters = strParameters.Replace('%', '6');
                                       break;
                                    case 1:
                                       strParameters = strParameters.Replace("%", "12");
                                       break;
                                    case 2:
                                       strParameters = strParameters.Replace("%", "24");
                                       break;
                                 }
                              }
                              // RUN% becomes PAIR, RUN5 or RUN11 from NoOfPVCProperty 0, 1 or 2.
                              if (intArrIndex == 4)
                              {
                                 switch (_ecgcConfig.NoOfPVCProperty)
                                 {
                                    case 0:
                                       // The whole 'RUN%' token is replaced, so the pair entry
                                       // contains no 'RUN' text. The run entries keep 'RUN' and
                                       // only lose the '%'.
                                       strParameters = strParameters.Replace("RUN%", "PAIR");
                                       break;
                                    case 1:
                                       strParameters = strParameters.Replace("%", "5");
                                       break;
                                    case 2:
                                       strParameters = strParameters.Replace("%", "11");
                                       break;
                                 }
                              }
                              // Only the default branch gets the "VNTWAVE=" prefix. Mono V-tach,
                              // poly V-tach and V-fib entries go out without it.
                              strParameters = "VNTWAVE=" + strParameters;
                              break;
                        }
                        break;
                     case 3://Conduction
                        // Conduction waves carry 'CNDWAVE='. Model 0 offers only 2DB1 and RBBB, so
                        // index 1 means RBBB there but 2DB1 in the full list.
                        strParameters += "CNDWAVE=";
                        if (_ecgcConfig.ProSimModelProperty == 0)
                           strECGWaveAmp = "2DB1,RBBB".Split(chrSeparator);
                        else
                           strECGWaveAmp = "1DB,2DB1,2DB2,3DB,RBBB,LBBB".Split(chrSeparator);
                        strParameters += strECGWaveAmp[_ecgcConfig.ArrTypeProperty] + "|";
                        break;
                     case 4://TV Paced
                        // Amplitude and width are kept as indexes here and turned into text inside
                        // the loop.
                        int intTVAmp = 0;
                        int intTVWid = 0;
                        // intOption starts as the selected pacer type. It picks whether the atrial
                        // or the ventricular pacer values fill the template.
                        int intOption = _ecgcConfig.ArrTypeProperty;
                        bool boolPolarity = false;
                        string strAorV = string.Empty;
                        // Type 0 with positive polarity, amplitude index 3 and width index 3 gives
                        // 'TVPWAVE=ATR@TVPPOL=A,P@TVPAMPL=A,006@TVPWID=A,1.0@|'.
                        strParameters += "TVPWAVE=";
                        // A pacer type above 6 throws and the method returns an empty string.
                        strECGWaveAmp = "ATR,ASY,DFS,DOS,AVS,NCP,NFN".Split(chrSeparator);
                        // '@' separates the wave selection from the pacer polarity, amplitude and
                        // width sub-commands that follow in the same field.
                        strParameters += strECGWaveAmp[_ecgcConfig.ArrTypeProperty] + "@";
                        // Runs at most twice. Type 4 (AVS) sends the atrial block first and then
                        // the ventricular block; every other type stops after one block.
                        for (int intTVWIndex = 0; intTVWIndex < 2; intTVWIndex++)
                        {
                           // %1 is A or V, %2 is the polarity (P or N), %3 the amplitude and %4
                           // the width.
                           string strTVCommand = "TVPPOL=%1,%2@TVPAMPL=%1,%3@TVPWID=%1,%4@";
                           switch (intOption)
                           {
                              // Pacer types 0 and 4 use the atrial values; all others use the
                              // ventricular values.
                              case 0:
                              case 4:
                                 boolPolarity = _ecgcConfig.AtrialPolProperty;
                                 intTVAmp = _ecgcConfig.AtrialAmplitudeProperty;
                                 intTVWid = _ecgcConfig.AtrialWidthProperty;
                                 strAorV = "A";
                                 break;
                              default:
                                 boolPolarity = _ecgcConfig.VentricularPolProperty;
                                 intTVAmp = _ecgcConfig.VentAmplitudeProperty;
                                 intTVWid = _ecgcConfig.VentWidthProperty;
                                 strAorV = "V";
                                 break;
                           }

                           strTVCommand = strTVCommand.Replace("%1", strAorV);

                           // strAorV is reused for each placeholder value after %1 has been
                           // filled.
                           if (boolPolarity)
                              strAorV = "P";
                           else
                              strAorV = "N";
                           strTVCommand = strTVCommand.Replace("%2", strAorV);

                           // Amplitude indexes 0–10 step by 2 (3 gives "006", 10 gives "020").
                           // Indexes 11–15 come from the list (11 gives "050", 15 gives "700").
                           if (intTVAmp < 11)
                              strAorV = (intTVAmp * 2).ToString("D3");
                           else
                              strAorV = "050,100,200,500,700".Split(chrSeparator)[intTVAmp - 11];
                           strTVCommand = strTVCommand.Replace("%3", strAorV);

                           // The width index must be within 0–5; 3 gives "1.0".
                           strTVCommand = strTVCommand.Replace("%4", "0.1,0.2,0.5,1.0,1.5,2.0".Split(chrSeparator)[intTVWid]);

                           // Each block is appended straight after the wave or the previous block.
                           // AVS therefore sends the atrial block and then the ventricular block,
                           // both before the single closing '|'.
                           strParameters += strTVCommand;

                           // Only AVS continues, switching intOption to 5 so that the default
                           // (ventricular) branch fills the second block.
                           if (_ecgcConfig.ArrTypeProperty != 4)
                              break;
                           else
                              intOption = 5; //To apply ventricular for AVS, as first it will apply atrial parameter
                        }
                        // One '|' closes the whole paced field, whether one block or two were
                        // written.
                        strParameters += "|";
                        break;
                     case 5://ACLS
                        // Some ACLS entries already carry their own command prefix and '%'. The
                        // switch below decides COARSE/FINE, I/V, or the "ACLSWAVE=" prefix.
                        strECGWaveAmp = "VFIB=%,PTU,VNTWAVE=ASYS,SBC,CNDWAVE=2DB1,CNDWAVE=2DB2,CNDWAVE=3DB,CNDWAVE=RBBB,CNDWAVE=LBBB,NS%,WS%,AFIB=%,SPVWAVE=AFL,MTU,TDP,VFIB2=%,AFIB2=%".Split(chrSeparator);
                        // Index 9 with TypeProperty 1 gives 'NS%|', then 'NSV|', then
                        // 'ACLSWAVE=NSV|'. An index above 16 throws and the method returns an
                        // empty string.
                        strParameters += strECGWaveAmp[_ecgcConfig.ArrTypeProperty] + "|";
                        // The listed indexes only have '%' replaced; the ones without '%' go out
                        // as they are, with no "ACLSWAVE=" prefix.
                        switch (_ecgcConfig.ArrTypeProperty)
                        {
                           case 0://V-fib
                           case 2://Asystole
                           case 4://2DB1
                           case 5://2DB2
                           case 6://3DB
                           case 7://RBBB
                           case 8://LBBB
                           case 11://A-fib
                           case 12://AFL
                           case 15://V-fib2
                           case 16://A-fib2
                                 if (_ecgcConfig.TypeProperty == 0)
                                 strParameters = strParameters.Replace("%", "COARSE");
                              else
                                 strParameters = strParameters.Replace("%", "FINE");
                              break;
                           case 9://Narrow QRS Tach
                           case 10://Wide QRS Tach
                              if (_ecgcConfig.TypeProperty == 0)
                                 strParameters = strParameters.Replace("%", "I");
                              else
                                 strParameters = strParameters.Replace("%", "V");
                              strParameters = "ACLSWAVE=" + strParameters;
                              break;
                           // Indexes 1, 3, 13 and 14 (PTU, SBC, MTU, TDP) contain no '%' and only
                           // get the prefix.
                           default:
                              strParameters = "ACLSWAVE=" + strParameters;
                              break;
                        }
                        break;
                  }
                  // Every arrhythmia group, the paced group included, is followed by the artifact
                  // fields and then the amplitude, in the same order as test 210.
                  strParameters += MakeArtifactCommands(_ecgcConfig.ArtifactTypeProperty,
                                                             _ecgcConfig.ArtifactSizeProperty,
                                                             _ecgcConfig.ArtifactLeadProperty);

                  strParameters += MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty);
                  break;
               //Resp/Temp/SPO2/Cardiac
               case 300://Resp
                  // All-zero indexes with rate 20 and amplitude input 1 give
                  // 'NORM|020|1|0.05|LA|0500|FALSE'. The fields are wave, rate, ratio, amplitude,
                  // lead, baseline and the apnea flag, with no '|' after the flag.
                  if (_rtscConfig.WaveRespProperty == 0)
                     strParameters += "NORM|";
                  else
                     strParameters += "VENT|";
                  // With the rate switched off (apnea), the rate field still holds "010" and the
                  // last field says TRUE.
                  if (_rtscConfig.RatePropertyOFF)
                     strParameters += "010";
                  else
                     strParameters += _rtscConfig.RateProperty.ToString("D3");
                  strParameters += "|";
                  // The ratio index is zero-based. Index 0 is sent as 1, and the report prints it
                  // as "1:1".
                  strParameters += (_rtscConfig.RatioProperty + 1) + "|";
                  // For test 300 MakeAmplitudeCommand uses its own respiration scale.
                  strParameters += MakeAmplitudeCommand(_rtscConfig.AmplitudeProperty);
                  // Lead index 0 sends LA and any other value sends LL.
                  if (_rtscConfig.RespLeadProperty == 0)
                     strParameters += "LA|";
                  else
                     strParameters += "LL|";
                  // Baseline impedance is 500 × (index + 1), four digits wide. Index 0 gives
                  // "0500" and index 3 gives "2000".
                  strParameters += (500 * (_rtscConfig.BaseLineIndexProperty + 1)).ToString("D4") + "|";
                  if (_rtscConfig.RatePropertyOFF)
                     strParameters += "TRUE";
                  else
                     strParameters += "FALSE";
                  break;

               // Temperature sends a single field that ends with '|', unlike the resp command,
               // which ends without one.
               case 400:
                  // Temperature is 30 + index × 0.5 with one decimal. Index 14 gives "37.0".
                  strParameters += (30 + (float)_rtscConfig.TemperatureProperty * 0.5).ToString("0.0").Replace(',', '.') + "|";
                  break;

               case 510://Pressure Waves
                  // Channel value 1 or 2 sends only that channel. Any other value sends two "W"
                  // blocks, numbered value + 1 and value + 2, from the first and second channel
                  // settings. With 0 these are channels 1 and 2.
                  switch (_ibpcConfig.IBPChannelsProperty)
                  {
                     // Channel 1, chamber 0, 120/80 and artifact 0 give 'W|1|ART|120|080|P|0|'.
                     // The channel value itself is sent as the channel number.
                     case 1:
                        strParameters += "W|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + "|";
                        // The chamber index must be within 0–7.
                        strParameters += "ART,RART,LV,LA,RV,PA,PAW,RA".Split(chrSeparator)[_ibpcConfig.ChamberProperty] + "|";
                        strParameters += _ibpcConfig.SystolicPressureProperty.ToString("D3") + "|";
                        strParameters += _ibpcConfig.DiastolicPressurePresProperty.ToString("D3") + "|";
                        // ART, RART and LV (indexes 0–2) send "P"; the other chambers send "M".
                        if (_ibpcConfig.ChamberProperty <= 2)
                           strParameters += "P|";
                        else
                           strParameters += "M|";
                        // Artifact indexes 0, 1 and 2 send 0, 5 and 10. Any other index adds no
                        // field.
                        if (_ibpcConfig.ArtifactProperty == 0)
                           strParameters += "0|";
                        else if (_ibpcConfig.ArtifactProperty == 1)
                           strParameters += "5|";
                        else if (_ibpcConfig.ArtifactProperty == 2)
                           strParameters += "10|";
                        break;
                     // Channel 2 reads the second set of properties: ChamberProperty2, the two
                     // pressures ending in 2, and ArtifactProperty2.
                     case 2:
                        strParameters += "W|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + "|";
                        strParameters += "ART,RART,LV,LA,RV,PA,PAW,RA".Split(chrSeparator)[_ibpcConfig.ChamberProperty2] + "|";
                        strParameters += _ibpcConfig.SystolicPressureProperty2.ToString("D3") + "|";
                        strParameters += _ibpcConfig.DiastolicPressurePresProperty2.ToString("D3") + "|";
                        if (_ibpcConfig.ChamberProperty2 <= 2)
                           strParameters += "P|";
                        else
                           strParameters += "M|";
                        if (_ibpcConfig.ArtifactProperty2 == 0)
                           strParameters += "0|";
                        else if (_ibpcConfig.ArtifactProperty2 == 1)
                           strParameters += "5|";
                        else if (_ibpcConfig.ArtifactProperty2 == 2)
                           strParameters += "10|";
                        break;
                     default:
                        strParameters += "W|";
                        // The additions run left to right, so the channel value and 1 are added as
                        // numbers before '|' is appended. A channel value of 0 sends '1|'.
                        strParameters += _ibpcConfig.IBPChannelsProperty + 1 + "|";
                        strParameters += "ART,RART,LV,LA,RV,PA,PAW,RA".Split(chrSeparator)[_ibpcConfig.ChamberProperty] + "|";
                        strParameters += _ibpcConfig.SystolicPressureProperty.ToString("D3") + "|";
                        strParameters += _ibpcConfig.DiastolicPressurePresProperty.ToString("D3") + "|";
                        if (_ibpcConfig.ChamberProperty <= 2)
                           strParameters += "P|";
                        else
                           strParameters += "M|";
                        if (_ibpcConfig.ArtifactProperty == 0)
                           strParameters += "0|";
                        else if (_ibpcConfig.ArtifactProperty == 1)
                           strParameters += "5|";
                        else if (_ibpcConfig.ArtifactProperty == 2)
                           strParameters += "10|";

                        // The second block repeats the layout with the '2' properties and the next
                        // channel number.
                        strParameters += "W|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + 2 + "|";
                        strParameters += "ART,RART,LV,LA,RV,PA,PAW,RA".Split(chrSeparator)[_ibpcConfig.ChamberProperty2] + "|";
                        strParameters += _ibpcConfig.SystolicPressureProperty2.ToString("D3") + "|";
                        strParameters += _ibpcConfig.DiastolicPressurePresProperty2.ToString("D3") + "|";
                        if (_ibpcConfig.ChamberProperty2 <= 2)
                           strParameters += "P|";
                        else
                           strParameters += "M|";
                        if (_ibpcConfig.ArtifactProperty2 == 0)
                           strParameters += "0|";
                        else if (_ibpcConfig.ArtifactProperty2 == 1)
                           strParameters += "5|";
                        else if (_ibpcConfig.ArtifactProperty2 == 2)
                           strParameters += "10|";
                        break;
                  }
                  break;

               // Channel 1 with pressure 25 gives 'S|1|+025|'. Each block is the mode letter, the
               // channel number and a signed three-digit pressure.
               case 520:
                  switch (_ibpcConfig.IBPChannelsProperty)
                  {
                     case 1:
                        strParameters += "S|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + "|";
                        // Zero and positive pressures get an explicit "+" (25 gives "+025").
                        // Negative values keep the sign "D3" gives them (-10 gives "-010").
                        if (_ibpcConfig.PressureProperty >= 0)
                           strParameters += "+" + _ibpcConfig.PressureProperty.ToString("D3") + "|";
                        else
                           strParameters += (_ibpcConfig.PressureProperty).ToString("D3") + "|";
                        break;
                     case 2:
                        strParameters += "S|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + "|";
                        if (_ibpcConfig.PressureProperty2 >= 0)
                           strParameters += "+" + _ibpcConfig.PressureProperty2.ToString("D3") + "|";
                        else
                           strParameters += (_ibpcConfig.PressureProperty2).ToString("D3") + "|";
                        break;
                     default:
                        // As in test 510, a channel value other than 1 or 2 sends two blocks. They
                        // are numbered value + 1 and value + 2 and carry the first and the second
                        // pressure.
                        strParameters += "S|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + 1 + "|";
                        if (_ibpcConfig.PressureProperty >= 0)
                           strParameters += "+" + _ibpcConfig.PressureProperty.ToString("D3") + "|";
                        else
                           strParameters += (_ibpcConfig.PressureProperty).ToString("D3") + "|";
                        strParameters += "S|";
                        strParameters += _ibpcConfig.IBPChannelsProperty + 2 + "|";
                        if (_ibpcConfig.PressureProperty2 >= 0)
                           strParameters += "+" + _ibpcConfig.PressureProperty2.ToString("D3") + "|";
                        else
                           strParameters += (_ibpcConfig.PressureProperty2).ToString("D3") + "|";
                        break;
                  }
                  break;

               // Each channel is sent as number, chamber, systolic and diastolic, with no mode
               // letter and no '|' at the end. A valve index outside 0–2 adds nothing, so the
               // command is empty.
               case 530:
                  // Valve 0 sets channel 1 to arterial and valve 1 sets it to PA. On insert,
                  // channel 2 moves into the chamber behind the valve; on pullback, channel 2
                  // repeats channel 1.
                  switch (_ibpcConfig.ValveIndex)
                  {
                     case 0:
                        // Aortic pullback gives '1|ART|120|080|2|ART|120|080'.
                        strParameters += "1|ART|120|080|";
                        if (!_ibpcConfig.IsValveInsert)
                           strParameters += "2|ART|120|080";
                        else
                        {
                           // Insert with pressure index 2 gives '2|LV|132|000', since 120 + 2 × 6
                           // = 132.
                           strParameters += "2|LV|";
                           // Aortic insert systolic is 120 + 6 × index (4 gives "144"). Index 5 is
                           // fixed at "180".
                           if (_ibpcConfig.PressureIndex != 5)
                              strParameters += (120 + _ibpcConfig.PressureIndex * 6).ToString("D3") + "|000";
                           else
                              strParameters += "180|000";
                        }
                        break;
                     case 1:
                        strParameters += "1|PA|025|010|";
                        if (!_ibpcConfig.IsValveInsert)
                           strParameters += "2|PA|025|010";
                        else
                        {
                           strParameters += "2|RV|";
                           // Pulmonary insert systolic is 25, 26, 28, 29 or 30 for index 0–4, as the
                           // dialog lists and the report prints them. Index 5 is fixed at "038".
                           if (_ibpcConfig.PressureIndex != 5)
                              strParameters += (25 + _ibpcConfig.PressureIndex + (_ibpcConfig.PressureIndex > 1 ? 1 : 0)).ToString("D3") + "|000";
                           else
                              strParameters += "038|000";
                        }
                        break;
                     case 2:
                        // For the mitral valve, channel 1 sits in the left ventricle at 120/0, and
                        // on pullback channel 2 shows PA 25/10.
                        strParameters += "1|LV|120|000|";
                        if (!_ibpcConfig.IsValveInsert)
                           strParameters += "2|PA|025|010";
                        else
                        {
                           strParameters += "2|PAW|";
                           // Mitral insert uses a fixed PAW systolic/diastolic pair per index 0–5.
                           // Any other index adds nothing after "2|PAW|".
                           switch (_ibpcConfig.PressureIndex)
                           {
                              case 0:
                                 strParameters += "010|002";
                                 break;
                              case 1:
                                 strParameters += "026|018";
                                 break;
                              case 2:
                                 strParameters += "029|019";
                                 break;
                              case 3:
                                 strParameters += "031|021";
                                 break;
                              case 4:
                                 strParameters += "034|022";
                                 break;
                              case 5:
                                 strParameters += "036|024";
                                 break;
                           }
                        }
                        break;
                  }
                  break;

               case 540:
                  // '%' marks where the mode goes. Step 0 turns it into "S|" with a fixed +000
                  // static pressure; every other step turns it into "W|" at the end of the case.
                  strParameters += "%" + (_ibpcConfig.IBPChannelsProperty + 1).ToString() + "|";
                  // Step values above 4 add nothing here, so the command is only 'W|' and the
                  // channel number.
                  switch (_ibpcConfig.StepProperty)
                  {
                     case 0:
                        // Channel index 0 at step 0 gives 'S|1|+000'.
                        strParameters = strParameters.Replace("%", "S|") + "+000";
                        break;
                     case 1:
                        // The chamber index must be within 0–2 for this list.
                        strParameters += "RA,RV,PA".Split(new char[] { ',' })[_ibpcConfig.ChamberProperty] + "|";
                        // The pressure pair follows the chamber: RA 15/10, RV 25/0, PA 25/10.
                        if (_ibpcConfig.ChamberProperty == 0)
                           strParameters += "015|010|";
                        else if (_ibpcConfig.ChamberProperty == 1)
                           strParameters += "025|000|";
                        else if (_ibpcConfig.ChamberProperty == 2)
                           strParameters += "025|010|";
                        break;
                     case 2:
                        strParameters += "PAW|010|002|";
                        break;
                     case 3:
                        strParameters += "PA|025|010|";
                        break;
                     case 4:
                        // Chamber index 1, which is RV in the step 1 list, pulls back to RA at
                        // 15/10. Any other chamber pulls back to RV at 25/0.
                        if (_ibpcConfig.ChamberProperty != 1)
                           strParameters += "RV|025|000|";
                        else
                           strParameters += "RA|015|010|";
                        break;
                  }
                  // Example: channel index 0 and step 2 give "W|1|PAW|010|002|".
                  strParameters = strParameters.Replace("%", "W|");
                  break;
               //Cardiac Response
               case 600:
                  // The wave index must be within 0–5.
                  strParameters += "2.5,5,10,FAULTY,LRSHUNT,CAL".Split(chrSeparator)[_rtscConfig.WaveCardiaProperty] + "|";
                  // Baseline temperature is 36 + index, so index 1 sends 37.
                  strParameters += (36 + _rtscConfig.BaseTempProperty) + "|";
                  // Index 0 sends '00' and any other value sends '24'; CalCoefficient reads the
                  // same index. Wave 1, base 1 and injectate 0 give '5|37|00|'.
                  if (_rtscConfig.InjectTempProperty == 0)
                     strParameters += "00|";
                  else
                     strParameters += "24|";
                  break;
               //NIBP
               case 710:
                  // Systolic 120, diastolic 80, pulse index 2, no arrhythmia, adult, heart rate 80
                  // and envelope index 10 give '120|080|0.20|A|080|+00'. There is no '|' after the
                  // shift field.
                  strParameters += _nibpcConfig.SystolicPressureProperty.ToString("D3") + "|";
                  strParameters += _nibpcConfig.DiastolicPressurePresProperty.ToString("D3") + "|";
                  // Pulse volume is 0.1 + 0.05 × index. Index 2 gives "0.20".
                  strParameters += (0.1f + _nibpcConfig.PulseVolumeProperty * 0.05).ToString("0.00").Replace(',', '.');

                  // A non-zero arrhythmia index adds an "@" sub-command; index 1 picks the first
                  // list entry.
                  if (_nibpcConfig.ArrhythmiaProperty != 0)
                  {
                     // Index 2 picks 'PREWAVE=PVC1', so the field reads '0.20@PREWAVE=PVC1|'. An
                     // index above 4 throws and the method returns an empty string.
                     strParameters = strParameters + "@" + "PREWAVE=PAC,PREWAVE=PVC1,AFIB=COARSE,SPVWAVE=MB80".Split(chrSeparator)[_nibpcConfig.ArrhythmiaProperty - 1] + "|";
                  }
                  else
                     strParameters += "|";

                  // Patient 0 sends A and any other value sends P. The report prints the second as
                  // Neonatal.
                  if (_nibpcConfig.PatientProperty == 0)
                     strParameters += "A|";
                  else
                     strParameters += "P|";
                  strParameters += _nibpcConfig.HeartRateProperty.ToString("D3") + "|";

                  // The envelope shift index 0–20 maps to -10…+10, so 10 sends "+00". The report
                  // prints index - 10 the same way.
                  int intEnvelopShift = _nibpcConfig.EnvelopShiftProperty;
                  string[] strEnvelopShift = { "-10", "-09", "-08", "-07", "-06", "-05", "-04", "-03", "-02", "-01", "+00", "+01", "+02", "+03", "+04", "+05", "+06", "+07", "+08", "+09", "+10" };
                  // An index outside 0–20 throws and the method returns an empty string.
                  strParameters += strEnvelopShift[intEnvelopShift];
                  break;
               // Test 720 with target 150 and duration 60 gives '150|060|'. Tests 730 and 740 give
               // only '150|'.
               case 720:
               case 730:
               case 740:
                  // Both branches send the target pressure. Only test 720 adds its duration.
                  if (_intTestID == 730)
                     strParameters += _nibpcConfig.TargetPressureProperty.ToString("D3") + "|";
                  else
                     strParameters += _nibpcConfig.TargetPressureProperty.ToString("D3") + "|";

                  if (_intTestID == 720)
                     strParameters += _nibpcConfig.DurationProperty.ToString("D3") + "|";
                  break;
               //NIBP AFE
               case 750:
                  // Test 750 adds no fields, so its command is an empty string.
                  break;
               //Pulse oximeter
               case 800:
                  // Brand 0, transmission 3, respiration 0, SpO2 97, perfusion 500, ambient light
                  // 0 and heart rate 80 give 'NELCR|098.00|0@RESPM=OFF|097|05.00|OFF|080|'. An
                  // index past the end of its list throws and the method returns an empty string.
                  strECGWaveAmp = "NELCR,MASIM,MASIMR,NONIN,OHMED,PHIL,NIHON,MINDR,BCI,OTER,SPO2UTYPE".Split(chrSeparator);
                  // Brand 10 is a custom R-curve. Its curve index is appended two digits wide, for
                  // example "=03".
                  if (_rtscConfig.BrandProperty == 10)
                  {
                     strParameters += strECGWaveAmp[_rtscConfig.BrandProperty] + "=" + _rtscConfig.CurveIndex.ToString("00") + "|";
                  }
                  else
                  {
                     strParameters += strECGWaveAmp[_rtscConfig.BrandProperty] + "|";
                  }

                  // Transmission index 4 sends the custom value in hundredths. 4550 gives
                  // "045.50".
                  if (_rtscConfig.TransmissionProperty == 4)
                     strParameters += (_rtscConfig.CustomTransmission / 100.0f).ToString("000.00").Replace(',', '.') + "|";
                  else
                  {
                     // Indexes 0–3 use these fixed values. Only index 4 takes the custom value
                     // above.
                     strECGWaveAmp = "030.00,060.00,090.00,098.00".Split(chrSeparator);
                     strParameters += strECGWaveAmp[_rtscConfig.TransmissionProperty] + "|";
                  }

                  // The respiration value is sent as it is, followed by an "@RESPM" sub-command
                  // that is OFF only for 0.
                  if (_rtscConfig.RespirationProperty == 0)
                     strParameters += _rtscConfig.RespirationProperty + "@RESPM=OFF|";
                  else
                     strParameters += _rtscConfig.RespirationProperty + "@RESPM=ON|";


                  // Three digits, so 97 is sent as '097'.
                  strParameters += _rtscConfig.SpO2Property.ToString("D3") + "|";

                  string strPerfusion;
                  // Perfusion is stored in hundredths of a percent and is always sent as five
                  // characters. 5 gives "00.05"; 250 gives "02.5" plus "0", so "02.50"; 1550 gives
                  // 15 by integer division, so "15.00", and the fraction is dropped.
                  if (_rtscConfig.PerfusionProperty < 100)
                  {
                     strPerfusion = Convert.ToString((_rtscConfig.PerfusionProperty / 100.0f).ToString("00.00"));
                  }
                  else if (_rtscConfig.PerfusionProperty < 1000)
                  {
                     // The '00.0' format keeps one decimal, and the '0' appended below adds the
                     // second one.
                     strPerfusion = Convert.ToString((_rtscConfig.PerfusionProperty / 100.0f).ToString("00.0"));
                     strPerfusion += "0";
                  }
                  else
                  {
                     int intPerfusion = _rtscConfig.PerfusionProperty / 100;
                     // Formatting to two digits and parsing back leaves the whole number
                     // unchanged. The '00.00' format then adds two zero decimals.
                     intPerfusion = Convert.ToInt32(Convert.ToString(intPerfusion.ToString("00")));
                     strPerfusion = intPerfusion.ToString("00.00");
                  }
                  // All three branches format with the current culture's decimal sign, which is
                  // replaced by '.' here.
                  strParameters += strPerfusion.Replace(',', '.') + "|";

                  // Indexes 1 and 2 both send DC.
                  strECGWaveAmp = "OFF,DC,DC,50Hz,60Hz,1KHz,2KHz,3KHz,4KHz,5KHz,6KHz,7KHz,8KHz,9KHz,10KHz".Split(chrSeparator);
                  // Index 0 sends "OFF". Other indexes send "ON" with an "AMBF=" sub-command that
                  // carries the frequency.
                  if (_rtscConfig.AmbientLightProperty == 0)
                     strParameters += strECGWaveAmp[_rtscConfig.AmbientLightProperty] + "|";
                  else
                  {
                     // Index 3 gives 'ON@AMBF=50Hz|'.
                     strParameters += "ON@";
                     strParameters += "AMBF=" + strECGWaveAmp[_rtscConfig.AmbientLightProperty] + "|";
                  }
                  // Heart rate closes the command as three digits followed by '|'.
                  strParameters += _rtscConfig.HeartRateProperty.ToString("D3") + "|";
                  break;
            }
            strCommand = strParameters;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            // Any exception returns an empty string, never a partial command.
            return string.Empty;
         } 
         return strCommand;
      }
      /// <summary>
      /// function to change the value of the calibration resistor value based on the injectate temprature
      /// </summary>
      internal void CalCoefficient()
      {
         // Writes the shared LanguageConstants.strCalCoeff. The value depends on the injectate
         // temperature index, and nothing is written when the cardiac config is absent.
         try
         {
            if (_rtscConfig != null)
            {
               // Index 0 matches the '00' injectate field of test 600 and gives 0.542. Any other
               // index matches '24' and gives 0.595.
               if (_rtscConfig.InjectTempProperty == 0)
                  LanguageConstants.strCalCoeff = "0.542";
               else
                  LanguageConstants.strCalCoeff = "0.595";
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }
      /// <summary>
      /// to check whether the test is Indefinite or not
      /// </summary>
      /// <returns>
      /// If Indefinite returns -1, else returns duration
      /// </returns>
      internal int TestDuration()
      {
         // Returns the duration in seconds, or -1 when the test runs indefinitely or no config
         // exists. Test 730 always counts as indefinite.
         try
         {
            // Only the first non-null config is checked, in the order ECG, resp/temp, NIBP, IBP.
            if (_ecgcConfig != null)
            {
               // Only 0 returns the duration. Every other value, not just 1, falls through to -1.
               if (_ecgcConfig.IndefiniteProperty == 0)
                  return _ecgcConfig.DurationProperty;
            }
            else if (_rtscConfig != null)
            {
               if (_rtscConfig.IndefiniteProperty == 0)
                  return _rtscConfig.DurationProperty;
            }
            else if (_nibpcConfig != null)
            {
               if (_nibpcConfig.IndefiniteProperty == 0 && _intTestID != 730)
                  return _nibpcConfig.DurationProperty;
            }
            else if (_ibpcConfig != null)
            {
               if (_ibpcConfig.IndefiniteProperty == 0)
                  return _ibpcConfig.DurationProperty;
            }
            // Reached when the checked config is set to indefinite or when no config exists.
            return -1;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
         return -1;
      }
      /// <summary>
      /// method to get any command, to know which channels are selected for IBP
      /// </summary>
      /// <param name="boolChannelSel"> to check what is required, pressure unit or channel info</param>
      /// <returns>If channel selected returns the temp else returns pressure value</returns>
      internal int ReturnRequiredData(bool boolChannelSel)
      {
         // The returned value means something different for each config: the performance wave
         // index for ECG, the duration for resp/temp, the pressure unit for NIBP, and the channel
         // or pressure unit for IBP depending on boolChannelSel. It returns -1 when no config
         // exists.
         try
         {
            if (_ecgcConfig != null)
            {
               // The flag is ignored here. GetTestUnit reads the same wave index to choose BPM for
               // wave 3 and Hz for the others.
               return _ecgcConfig.PerfWaveProperty;
            }
            else if (_rtscConfig != null)
            {
               // The flag and the test ID are both ignored for the shared resp/temp/SpO2/cardiac
               // config.
               return _rtscConfig.DurationProperty;
            }
            else if (_nibpcConfig != null)
            {
               return _nibpcConfig.PressureUnitProperty;
            }
            else if (_ibpcConfig != null)
            {
               // True asks for the channel selection and false for the pressure unit. Both are
               // returned as the IBP config's own index values.
               if (boolChannelSel)
                  return _ibpcConfig.IBPChannelsProperty;
               else
                  return _ibpcConfig.PressureUnitProperty;
            }
            return -1;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return -1;
      }
      /// <summary>
      /// method to check the ProSim Model
      /// </summary>
      /// <returns> returns true if test is ECG Arr, T wave, QRS Cmplx, SVE and ProSim 8 is connected
      /// returns false if test is not ECG Arr, T wave, QRS Cmplx, SVE and ProSim 6 is connected</returns>
      internal bool IsProSim8()
      {
         // Starts false, so an ID with no case and the exception path both report ProSim 6.
         bool boolProSim8 = false;
         try
         {
            // Tests 230, 240, 250 and 530 always report ProSim 8. The others report ProSim 8 only
            // when the stored model index is 1.
            if (_ecgcConfig != null)
            {
               switch (_intTestID)
               {
                  case 230:
                  case 240:
                  case 250:
                     boolProSim8 = true;
                     break;
                  // Tests 210, 220 and 260 follow the model stored in the ECG config. Any other ID
                  // in this branch reports false.
                  case 210:
                  case 220:
                  case 260:
                     if (_ecgcConfig.ProSimModelProperty == 1)
                        boolProSim8 = true;
                     break;
               }
            }
            else if (_rtscConfig != null)
            {
               switch (_intTestID)
               {
                  case 300:
                  case 400:
                  case 600:
                  case 800:
                     // Only a model index of 1 reports ProSim 8. Any other ID in this branch stays
                     // false.
                     if (_rtscConfig.ProSimModelIndex == 1)
                        boolProSim8 = true;
                     break;
                  default:
                     break;
               }
            }
            else if (_nibpcConfig != null)
            {
               switch (_intTestID)
               {
                  default:
                     // The switch has only a default, so every NIBP ID uses the stored model
                     // index.
                     if (_nibpcConfig.ProSimModelIndex == 1)
                        boolProSim8 = true;
                     break;
               }
            }
            else if (_ibpcConfig != null)
            {
               switch(_intTestID)
               {
                  // 530 matches the model 1 that CopyCloneData and UpdateProSimModelFrmCS store
                  // for it.
                  case 530:
                     boolProSim8 = true;
                     break;
                  default:
                     if (_ibpcConfig.ProSimModelIndex == 1)
                        boolProSim8 = true;
                     break;
               }
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return boolProSim8;
      }

      #region IConfigData Members
      /// <summary>
      /// Property to check whether test has dialog box for configuration
      /// </summary>
      bool AnsurTypeLib.IConfigData.HasDialog
      {
         get
         {
            try
            {
               // Every ID reports a dialog, including IDs for which CreateDialog has no setup
               // control name.
               return true;
            }
            catch (Exception Ex)
            {
               MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            }
            return true;
         }
      }
      /// <summary>
      /// method to clone the object for the test
      /// </summary>
      /// <returns> ConfigurationData object </returns>
      AnsurTypeLib.IConfigData AnsurTypeLib.IConfigData.Clone()
      {
         try
         {
            // The copy starts from the parameterless constructor, so all state comes from
            // CopyCloneData. That includes the owner, which the copy shares.
            ConfigurationData cdCopiedConfig = new ConfigurationData();
            // CopyCloneData handles its own exceptions, so the copy is returned even when cloning
            // the config threw. That copy has the test ID but no config, and keeps its default
            // guide settings and null owner.
            cdCopiedConfig.CopyCloneData(this);
            return cdCopiedConfig;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         // Null only when creating the copy or the call itself throws outside CopyCloneData's
         // handler.
         return null;
      }
      /// <summary>
      /// function to create the dialog box for the test
      /// </summary>
      /// <returns> dialog box object </returns>
      AnsurTypeLib.IDialog AnsurTypeLib.IConfigData.CreateDialog()
      {
         try
         {
            // Stays null if the dialog constructor throws, and that null is what the method
            // returns.
            AnsurTypeLib.IDialog idlTemp = null;
            // dlgSetup is the concrete dialog. idlTemp is the same object seen through the host's
            // dialog interface, and that is what is returned.
            Dialog dlgSetup = null;
            // A failure here is swallowed and the method returns the dialog as far as it got, or
            // null. An ID outside the listed cases passes a null name to CreateSetupCtl.
            try
            {
               string strTestName = null;
               dlgSetup = new Dialog();
               // The dialog gets this instance's owner. It is null when no test element came from
               // the constructor, the Owner property or a clone.
               dlgSetup.Owner = _iteOwner;

               // The names group the IDs by the same four configs that InitializeObject creates.
               switch (_intTestID)
               {
                  case 210:
                  case 220:
                  case 230:
                  case 240:
                  case 250:
                  case 260:
                     strTestName = "ECGConfiguration";
                     break;
                  case 300:
                  case 400:
                  case 600:
                  case 800:
                     strTestName = "ResTemSpo2Configuration";
                     break;
                  case 510:
                  case 520:
                  case 530:
                  case 540:
                     strTestName = "IBPConfiguration";
                     break;
                  case 710:
                  case 720:
                  case 730:
                  case 740:
                  case 750:
                     strTestName = "NIBPConfiguration";
                     break;
               }
               dlgSetup.CreateSetupCtl(strTestName);
               idlTemp = dlgSetup;
               // Initialize receives this instance, so the dialog works on these settings
               // directly.
               idlTemp.Initialize(this);
            }
            catch (System.Exception)
            {
            }
            return idlTemp;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return null;
      }
      /// <summary>
      /// function to load the individual setting for the test
      /// </summary>
      /// <param name="ixeIn"></param>
      /// <param name="iprLog"></param>
      void AnsurTypeLib.IConfigData.Load(AnsurTypeLib.IXmlElement ixeIn, AnsurTypeLib.IProgress iprLog)
      {
         try
         {
            IXmlElement ixeTmp = null;
            // Each known tag is loaded into a config object that must already exist; the test ID
            // must have been set first. Unknown tags are ignored.
            for (int intIndex = 0; intIndex < ixeIn.childNodes.length; intIndex++)
            {
               ixeTmp = (IXmlElement)ixeIn.childNodes[intIndex];
               // Tags are matched exactly. Any other child is skipped without a message.
               switch (ixeTmp.tagName)
               {
                  case "ECGOptions":
                     // A tag whose config was not created for the current ID hits a null
                     // reference. The message box is shown and the children after that tag are not
                     // loaded.
                     _ecgcConfig.Load(ixeTmp, _intTestID);
                     break;
                  case "RTSOptions":
                     _rtscConfig.Load(ixeTmp, _intTestID);
                     break;
                  case "IBPOptions":
                     _ibpcConfig.Load(ixeTmp, _intTestID);
                     break;
                  case "NIBPOptions":
                     _nibpcConfig.Load(ixeTmp, _intTestID);
                     break;
                  case "TestGuideSettings":
                     // Replaces the existing guide settings rather than merging into them.
                     _itgTestGuideSettings = new CTestGuideSettingsClass();
                     // The guide settings Load is passed null in place of iprLog.
                     _itgTestGuideSettings.Load(ixeTmp, null);
                     break;

               }
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }
      /// <summary>
      /// function to print the report in the report file generated in ansur
      /// </summary>
      /// <param name="iarReport"></param>
      void AnsurTypeLib.IConfigData.PrintReport(AnsurTypeLib.IAnsurReport iarReport)
      {
         try
         {
            // A null report is skipped without a message.
            if (iarReport != null)
            {
               string strFormat = string.Empty;
               string strHeader = string.Empty;
               string strRowBody = string.Empty;

               // The format and header are built before the body, and they are built even when the
               // body turns out empty.
               CreateTableFormat(iarReport, ref strFormat, ref strHeader);
               strRowBody = CreateTableBody(iarReport);

               // An empty body adds no table, which happens for IDs that have no report case.
               if (strRowBody.Length > 0)
               {
                  // The normal text style is set before AddTable. It is the same style whose page
                  // width CreateTableFormat used.
                  iarReport.Style = AnsurTypeLib.EAnsurReportTextStyle.EReportTextStyleNorm;
                  iarReport.TableBorder = 0;
                  iarReport.TablePen = 1;
                  // All three strings use '|' between cells and ';' at the end of each row.
                  iarReport.AddTable(ref strFormat, ref strHeader, ref strRowBody, 0, 0, false);
               }
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
      }

      /// <summary>
      /// Builds the report rows, each as "|      label|value;" with an empty first column. Returns
      /// an empty string for unknown IDs or on any exception.
      /// </summary>
      private string CreateTableBody(AnsurTypeLib.IAnsurReport iarReport)
      {
         string strResult = string.Empty;
         string strLeft = string.Empty;
         string strRight = string.Empty;
         // Holds either a unit suffix with a leading space or a formatted value, depending on the
         // case.
         string strComma = string.Empty;
         // Scratch text. It holds the artifact string, the pacer rows, or the '|'-joined chamber
         // and pressure parts that the test 530 and 540 rows split.
         string strMin = string.Empty;
         string strMax = string.Empty;
         // 1 for mmHg. The kPa branches set 0.13332237, so the same multiplications serve both
         // units.
         float fltConst = 1.0f;
         try
         {
            switch (_intTestID)
            {
               case 210:
               case 230:
               case 240:
               case 250:
               case 260:
               case 530:
               case 710:
               case 800:
                  // Only these tests print a Model row, taken from the cached _intModel.
                  if (_intModel == 1)
                     strRight = "ProSim 8";
                  else
                     strRight = "ProSim 6";
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20401::Model");
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  break;
               default:
                  break;
            }
            // The second switch adds each test's own rows after the optional Model row.
            switch (_intTestID)
            {
               case 210:
                  // Without an ECG config, test 210 prints only the Model row.
                  if (_ecgcConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20901::Patient");
                     if (_ecgcConfig.PatientProperty == 0)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20201::Adult");
                     else
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20202::Pediatric");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20601::Heart Rate");
                     strRight = _ecgcConfig.HeartRateProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20652::BPM");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20902::Artifact Lead");
                     // The artifact string is built once and split three times, for the lead, type
                     // and size rows.
                     strMin = MakeArtifactPrintStrings(_ecgcConfig.ArtifactTypeProperty, _ecgcConfig.ArtifactSizeProperty, _ecgcConfig.ArtifactLeadProperty);
                     // MakeArtifactPrintStrings returns "type|size|lead|". Index 2 is the lead, 0
                     // the type and 1 the size.
                     strRight = strMin.Split(new char[] { '|' })[2];
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20904::Artifact Type");
                     strRight = strMin.Split(new char[] { '|' })[0];
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20903::Artifact Size");
                     strRight = strMin.Split(new char[] { '|' })[1] + "%";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20905::Axis");
                     switch (_ecgcConfig.AxisProperty)
                     {
                        case 0:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20203::Intermediate");
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20204::Horizontal");
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20205::Vertical");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     if (_ecgcConfig.PatientProperty == 0)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20906::ST Deviation");
                        // Same ST mapping as GenerateCommand, but printed with ToString(), so a
                        // value such as -0.8 shows as "-0.8" and positive values have no "+".
                        if (_ecgcConfig.STDeviationProperty < 8 || _ecgcConfig.STDeviationProperty > 10)
                        {
                           int intValue = 0;
                           float fltValue = 0.8f;
                           char chrSign = '-';
                           if (_ecgcConfig.STDeviationProperty > 10)
                           {
                              chrSign = '+';
                              intValue = _ecgcConfig.STDeviationProperty - 10;
                              fltValue = 0.0f;
                           }
                           else
                              intValue = _ecgcConfig.STDeviationProperty;
                           float fltValueSum = Convert.ToSingle(chrSign.ToString() + fltValue.ToString()) + (float)((float)intValue * 0.1);
                           strRight = fltValueSum.ToString();
                        }
                        else if (_ecgcConfig.STDeviationProperty == 8)
                           strRight = "-0.05";
                        else if (_ecgcConfig.STDeviationProperty == 9)
                           strRight = "+0.00";
                        else if (_ecgcConfig.STDeviationProperty == 10)
                           strRight = "+0.05";
                        // The mV unit follows every ST value, the three fixed texts included.
                        strRight = strRight + " " + GlobalClasses.PrintTranslate(iarReport, "20653::mV");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20907::Amplitude");
                     // Reuses the command text with the '|' removed. The report amplitude
                     // therefore always matches what is sent.
                     strRight = MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty).Replace("|", string.Empty) + " " + GlobalClasses.PrintTranslate(iarReport, "20653::mV");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     // Only 1 prints Indefinite. Any other value prints the duration in seconds.
                     if (_ecgcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _ecgcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;
               case 220://Performance
               case 230://T Wave
               case 240://QRS
               case 250://SVE
                  // Tests 220 to 250 share the amplitude and duration rows at the end, with their
                  // own rows before them.
                  if (_ecgcConfig != null)
                  {
                     if (_intTestID == 220)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20910::Wave");
                        switch (_ecgcConfig.PerfWaveProperty)
                        {
                           case 0:
                           case 2:
                              if (_ecgcConfig.PerfWaveProperty == 0)
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20211::Square");
                              else
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20213::Triangle");
                              break;
                           case 1:
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20212::Sine");
                              break;
                           case 3:
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20214::Pulse");
                              break;
                        }
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20602::Rate");
                        // The Hz suffix serves square, sine and triangle. The pulse branch uses
                        // BPM instead.
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20657::Hz");
                        switch (_ecgcConfig.PerfWaveProperty)
                        {
                           case 0:
                           case 2:
                              switch (_ecgcConfig.PerfRateProperty)
                              {
                                 case 0:
                                    strRight = "0.125";
                                    break;
                                 case 1:
                                    strRight = "2.0";
                                    break;
                                 case 2:
                                    strRight = "2.5";
                                    break;
                              }
                              strRight += strComma;
                              break;
                           case 1:
                              // Same sine list as the command, so the printed rate matches the one
                              // sent.
                              strRight = "0.05,0.5,1,2,5,10,25,30,40,50,60,100,150".Split(new char[] { ',' })[_ecgcConfig.PerfRateProperty] + strComma;
                              break;
                           case 3:
                              switch (_ecgcConfig.PerfRateProperty)
                              {
                                 case 0:
                                    strRight = "30";
                                    break;
                                 case 1:
                                    strRight = "60";
                                    break;
                              }
                              strRight = strRight + " " + GlobalClasses.PrintTranslate(iarReport, "20652::BPM");
                              break;
                        }
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }

                     if (_intTestID == 230 || _intTestID == 240 || _intTestID == 250)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20911::Width");
                        if (_intTestID != 250)
                        {
                           // Same width rule as the command, printed without zero padding: index 0
                           // prints '8' and index 6 prints '20'.
                           if (_ecgcConfig.WidthProperty < 6)
                              strRight = Convert.ToInt32(8 + _ecgcConfig.WidthProperty * 2).ToString();
                           else
                              strRight = Convert.ToInt32(20 + (_ecgcConfig.WidthProperty - 6) * 10).ToString();
                        }
                        else
                           strRight = "180";

                        // Width prints in ms. SVE prints the fixed 180 that its command sends.
                        strRight = strRight + " " + GlobalClasses.PrintTranslate(iarReport, "20659::ms");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20602::Rate");
                        if (_intTestID != 250)
                        {
                           // Same rate list as the command. SVE prints the fixed 80 instead.
                           strRight = "30,60,80,120,200,250".Split(new char[] { ',' })[_ecgcConfig.RateProperty];
                        }
                        else
                           strRight = "80";
                        strRight = strRight + " " + GlobalClasses.PrintTranslate(iarReport, "20652::BPM");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }

                     if (_intTestID == 250)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20912::T Wave Amplitude");
                        strRight = (Convert.ToInt32(_ecgcConfig.TWaveAmpProperty * 10)).ToString() + " %";
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20907::Amplitude");
                     strRight = MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty).Replace("|", string.Empty) + " " + GlobalClasses.PrintTranslate(iarReport, "20653::mV");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_ecgcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _ecgcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;
               case 260://Arrhythmias
                  if (_ecgcConfig != null)
                  {
                     // In this case these two hold the pacer amplitude and width indexes.
                     int intArrIndex = 0;
                     int intArrTypeIndex = 0;
                     // Starts as the pacer type and becomes 5 after the first pass for AVS, like
                     // intOption in GenerateCommand.
                     int intArrTypeOption = _ecgcConfig.ArrTypeProperty;
                     bool boolPolarity = false;
                     // This row prints the group name. The specific wave comes from
                     // GetWaveFormName in the next row.
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20913::Arrhythmia");
                     switch (_ecgcConfig.ArrhythmiaProperty)
                     {
                        case 0:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20215::Supraventricular");
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20216::Premature");
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20218::Ventricular");
                           break;
                        case 3:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20219::Conduction");
                           break;
                        case 4:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20220::TV Paced");
                           // strMin is reset so the pacer rows start empty. In the other groups it
                           // stays empty, and the check after the type row then adds nothing.
                           strMin = string.Empty;
                           // Same two-pass rule as the command: AVS adds atrial then ventricular
                           // rows; other types add one set. %1%, %2% and %3% are filled after each
                           // pass.
                           for (int intTVWIndex = 0; intTVWIndex < 2; intTVWIndex++)
                           {
                              switch (intArrTypeOption)
                              {
                                 case 0:
                                 case 4:
                                    boolPolarity = _ecgcConfig.AtrialPolProperty;
                                    intArrIndex = _ecgcConfig.AtrialAmplitudeProperty;
                                    intArrTypeIndex = _ecgcConfig.AtrialWidthProperty;
                                    // The placeholders are filled after the switch, before the
                                    // next pass adds its own set of rows.
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20946::Atrial Width") + "|%1%;";
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20947::Atrial Amplitude") + "|%2%;";
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20948::Atrial Polarity") + "|%3%;";
                                    break;
                                 default:
                                    boolPolarity = _ecgcConfig.VentricularPolProperty;
                                    intArrIndex = _ecgcConfig.VentAmplitudeProperty;
                                    intArrTypeIndex = _ecgcConfig.VentWidthProperty;
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20949::Vent Width") + "|%1%;";
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20950::Vent Amplitude") + "|%2%;";
                                    strMin = strMin + "|      " + GlobalClasses.PrintTranslate(iarReport, "20951::Vent Polarity") + "|%3%;";
                                    break;
                              }
                              //Amplitude
                              if (intArrIndex < 11)
                                 strComma = (intArrIndex * 2).ToString();
                              else
                                 strComma = "50,100,200,500,700".Split(new char[] { ',' })[intArrIndex - 11];
                              // Printed amplitude follows the same index rule as the command,
                              // without zero padding. 10 gives "20" and 11 gives "50".
                              strMin = strMin.Replace("%2%", strComma);

                              //width
                              strComma = "0.1,0.2,0.5,1.0,1.5,2.0".Split(new char[] { ',' })[intArrTypeIndex];
                              strMin = strMin.Replace("%1%", strComma);

                              //polarity
                              if (boolPolarity)
                                 strComma = GlobalClasses.PrintTranslate(iarReport, "20953::Positive") + "|";
                              else
                                 strComma = GlobalClasses.PrintTranslate(iarReport, "20954::Negative") + "|";
                              strMin = strMin.Replace("%3%", strComma);
                              if (_ecgcConfig.ArrTypeProperty != 4)
                                 break;
                              else
                                 intArrTypeOption = 5;
                           }
                           break;
                        case 5:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20221::ACLS");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20914::Arrhythmia Type");
                     // Test ID 260 selects the arrhythmia names in GetWaveFormName.
                     strRight = GetWaveFormName(_intTestID);
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     // The pacer rows, when any were built, come after the arrhythmia type row.
                     if (strMin.Length != 0)
                        strResult += strMin;
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20902::Artifact Lead");
                     // strMin is reused for the artifact string once any pacer rows have been
                     // added.
                     strMin = MakeArtifactPrintStrings(_ecgcConfig.ArtifactTypeProperty, _ecgcConfig.ArtifactSizeProperty, _ecgcConfig.ArtifactLeadProperty);
                     strRight = strMin.Split(new char[] { '|' })[2];
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20904::Artifact Type");
                     strRight = strMin.Split(new char[] { '|' })[0];
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20903::Artifact Size");
                     strRight = strMin.Split(new char[] { '|' })[1] + "%";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20907::Amplitude");
                     strRight = MakeAmplitudeCommand(_ecgcConfig.AmplitudeProperty).Replace("|", string.Empty) 
                         + " " + GlobalClasses.PrintTranslate(iarReport, "20653::mV");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_ecgcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _ecgcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;
               //Resp/Temp/SPO2/Cardiac
               case 300://Resp
                  // Test 300 has no Model row, so a missing config gives an empty body and
                  // PrintReport adds no table.
                  if (_rtscConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20910::Wave");
                     if (_rtscConfig.WaveRespProperty == 0)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20291::Normal");
                     else
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20292::Ventilated");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20915::Baseline");
                     // Same 500 × (index + 1) rule as the command, without zero padding: index 0
                     // prints '500'.
                     strRight = (500 * (_rtscConfig.BaseLineIndexProperty + 1)).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20661::Ohm");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20916::Ratio");
                     // The index is zero-based, so 0 prints as "1:1".
                     strRight = ("1:" + (_rtscConfig.RatioProperty + 1)); 
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20917::Respiration Lead");
                     if (_rtscConfig.RespLeadProperty == 0)
                        strRight = "LA";
                     else
                        strRight = "LL";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     // With the rate off, an Apnea On row takes the place of the rate row,
                     // matching the TRUE flag in the command.
                     if (!_rtscConfig.RatePropertyOFF)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20602::Rate");  
                        strRight = _rtscConfig.RateProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20660::brpm");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }
                     else
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20369::Apnea");
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20952::On");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20907::Amplitude");
                     // The ID is 300, so MakeAmplitudeCommand applies the respiration scale.
                     strRight = MakeAmplitudeCommand(_rtscConfig.AmplitudeProperty).Replace("|", string.Empty)
                         + " " + GlobalClasses.PrintTranslate(iarReport, "20653::mV");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_rtscConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _rtscConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;

               case 400:
                  if (_rtscConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20603::Temperature");
                     // Printed with ToString() rather than '0.0', so index 14 prints '37' and
                     // index 15 prints '37.5'.
                     strRight = (30 + (float)_rtscConfig.TemperatureProperty * 0.5).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20662::°C");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_rtscConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _rtscConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;

               case 510://Pressure Waves
                  // Pressures print with two decimals in the chosen unit, so 120 mmHg prints
                  // '120.00'.
                  if (_ibpcConfig != null)
                  {
                     if (_ibpcConfig.PressureUnitProperty == 0)
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                     else
                     {
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                        // mmHg are converted to kPa by this factor. 120 mmHg × 0.13332237 =
                        // 15.9987, printed as "16.00".
                        fltConst = (0.13332237f);
                     }
                     switch (_ibpcConfig.IBPChannelsProperty)
                     {
                        case 1:
                           // Single-channel rows have no heading row and no indent, unlike the
                           // two-channel layout.
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel");
                           strRight = _ibpcConfig.IBPChannelsProperty.ToString();
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                           switch (_ibpcConfig.ChamberProperty)
                           {
                              case 0:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20293::Arterial");
                                 break;
                              case 1:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20294::Radial Artery");
                                 break;
                              case 2:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle");
                                 break;
                              case 3:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20296::Left Atrium");
                                 break;
                              case 4:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle");
                                 break;
                              case 5:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery");
                                 break;
                              case 6:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge");
                                 break;
                              case 7:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)");
                                 break;
                           }
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20919::Artifact");
                           if (_ibpcConfig.ArtifactProperty == 0)
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off");
                           else if (_ibpcConfig.ArtifactProperty == 1)
                           {
                              strRight = (5.0f * fltConst).ToString("0.00") + strComma;
                           }
                           else if (_ibpcConfig.ArtifactProperty == 2)
                           {
                              strRight = (10.0f * fltConst).ToString("0.00") + strComma;
                           }
                           if (_ibpcConfig.ArtifactProperty < 2)
                              strRight += " %";
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20921::Systolic Pressure");
                           strRight = (_ibpcConfig.SystolicPressureProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";


                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20922::Diastolic Pressure");
                           strRight = (_ibpcConfig.DiastolicPressurePresProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                        case 2:
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel");
                           strRight = _ibpcConfig.IBPChannelsProperty.ToString();
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                           switch (_ibpcConfig.ChamberProperty2)
                           {
                              case 0:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20293::Arterial");
                                 break;
                              case 1:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20294::Radial Artery");
                                 break;
                              case 2:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle");
                                 break;
                              case 3:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20296::Left Atrium");
                                 break;
                              case 4:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle");
                                 break;
                              case 5:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery");
                                 break;
                              case 6:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge");
                                 break;
                              case 7:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)");
                                 break;
                           }
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20919::Artifact");
                           if (_ibpcConfig.ArtifactProperty2 == 0)
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off");
                           else if (_ibpcConfig.ArtifactProperty2 == 1)
                           {
                              strRight = (5.0f * fltConst).ToString("0.00") + strComma;
                           }
                           else if (_ibpcConfig.ArtifactProperty2 == 2)
                           {
                              strRight = (10.0f * fltConst).ToString("0.00") + strComma;
                           }
                           if (_ibpcConfig.ArtifactProperty2 < 2)
                              strRight += " %";
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20921::Systolic Pressure");
                           strRight = (_ibpcConfig.SystolicPressureProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";


                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20922::Diastolic Pressure");
                           strRight = (_ibpcConfig.DiastolicPressurePresProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                        default:
                           // For a channel value other than 1 or 2, two channel groups are
                           // printed, labelled value + 1 and value + 2, to match the two blocks in
                           // the command.
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + (_ibpcConfig.IBPChannelsProperty + 1);
                           // The heading row has an empty value cell.
                           strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";

                           // Rows under a channel heading get three leading spaces in the label.
                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                           switch (_ibpcConfig.ChamberProperty)
                           {
                              case 0:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20293::Arterial");
                                 break;
                              case 1:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20294::Radial Artery");
                                 break;
                              case 2:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle");
                                 break;
                              case 3:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20296::Left Atrium");
                                 break;
                              case 4:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle");
                                 break;
                              case 5:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery");
                                 break;
                              case 6:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge");
                                 break;
                              case 7:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)");
                                 break;
                           }
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20919::Artifact");
                           if (_ibpcConfig.ArtifactProperty == 0)
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off");
                           else if (_ibpcConfig.ArtifactProperty == 1)
                           {
                              strRight = (5.0f * fltConst).ToString("0.00") + strComma;
                           }
                           else if (_ibpcConfig.ArtifactProperty == 2)
                           {
                              strRight = (10.0f * fltConst).ToString("0.00") + strComma;
                           }
                           if (_ibpcConfig.ArtifactProperty < 2)
                              strRight += " %";
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20921::Systolic Pressure");
                           strRight = (_ibpcConfig.SystolicPressureProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20922::Diastolic Pressure");
                           strRight = (_ibpcConfig.DiastolicPressurePresProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           //Second Channel
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + (_ibpcConfig.IBPChannelsProperty + 2);
                           strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                           switch (_ibpcConfig.ChamberProperty2)
                           {
                              case 0:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20293::Arterial");
                                 break;
                              case 1:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20294::Radial Artery");
                                 break;
                              case 2:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle");
                                 break;
                              case 3:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20296::Left Atrium");
                                 break;
                              case 4:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle");
                                 break;
                              case 5:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery");
                                 break;
                              case 6:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge");
                                 break;
                              case 7:
                                 strRight = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)");
                                 break;
                           }
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20919::Artifact");
                           if (_ibpcConfig.ArtifactProperty2 == 0)
                              strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off");
                           else if (_ibpcConfig.ArtifactProperty2 == 1)
                           {
                              strRight = (5.0f * fltConst).ToString("0.00") + strComma;
                           }
                           else if (_ibpcConfig.ArtifactProperty2 == 2)
                           {
                              strRight = (10.0f * fltConst).ToString("0.00") + strComma;
                           }
                           if (_ibpcConfig.ArtifactProperty2 < 2)
                              strRight += " %";
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20921::Systolic Pressure");
                           strRight = (_ibpcConfig.SystolicPressureProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20922::Diastolic Pressure");
                           strRight = (_ibpcConfig.DiastolicPressurePresProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                     }
                     // The duration row follows the channel rows for every channel value.
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_ibpcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _ibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;

               case 520:
                  if (_ibpcConfig != null)
                  {
                     if (_ibpcConfig.PressureUnitProperty == 0)
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                     else
                     {
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                        fltConst = (0.13332237f);
                     }
                     // Same channel layout as test 510, with one pressure row per channel. -10
                     // mmHg prints '-10.00'.
                     switch (_ibpcConfig.IBPChannelsProperty)
                     {
                        case 1:
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel");
                           strRight = _ibpcConfig.IBPChannelsProperty.ToString();
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                           strRight = (_ibpcConfig.PressureProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                        case 2:
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel");
                           strRight = _ibpcConfig.IBPChannelsProperty.ToString();
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                           strRight = (_ibpcConfig.PressureProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                        default:
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + (_ibpcConfig.IBPChannelsProperty + 1);
                           strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";
                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                           strRight = (_ibpcConfig.PressureProperty * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           //second channel
                           strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + (_ibpcConfig.IBPChannelsProperty + 2);
                           strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";
                           strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                           strRight = (_ibpcConfig.PressureProperty2 * fltConst).ToString("0.00") + strComma;
                           strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                           break;
                     }
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_ibpcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _ibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;

               case 530:
                  // This case has no null check. A missing IBP config throws, the body comes back
                  // empty and PrintReport adds no table.
                  if (_ibpcConfig.PressureUnitProperty == 0)
                     strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                  else
                  {
                     strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                     fltConst = (0.13332237f);
                  }

                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20371::Valve");
                  // Valve 1 is pulmonary and 2 is mitral; every other index, including 0, is
                  // aortic. strMin collects "chamber1|pressure1|chamber2|pressure2" for the rows
                  // below.
                  switch (_ibpcConfig.ValveIndex)
                  {
                     case 1:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20375::Pulmonary");
                        if (_ibpcConfig.IsValveInsert)
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20372::Insert");
                        else
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20373::Pullback");

                        // On insert, channel 1 shows PA 25/10 and channel 2 shows the RV at the
                        // systolic for the pressure index, the same numbers the command sends.
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery") + "|";
                        if (_ibpcConfig.IsValveInsert)
                        {
                           if (_ibpcConfig.PressureUnitProperty == 0)
                              strMin += "25/10";
                           else
                              strMin += "3.33/1.33";
                           strMin += "|";
                           strMin = strMin + GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle") + "|";
                           // The kPa texts here are fixed strings, not products of fltConst, so
                           // changing an mmHg value here means editing its kPa text as well.
                           switch (_ibpcConfig.PressureIndex)
                           {
                              case 1:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "26/0";
                                 else
                                    strMin += "3.46/0";
                                 break;
                              case 2:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "28/0";
                                 else
                                    strMin += "3.73/0";
                                 break;
                              case 3:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "29/0";
                                 else
                                    strMin += "3.86/0";
                                 break;
                              case 4:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "30/0";
                                 else
                                    strMin += "3.99/0";
                                 break;
                              case 5:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "38/0";
                                 else
                                    strMin += "5.06/0";
                                 break;
                              // Index 0 and any index without a case print 25/0, matching the
                              // command's 25 for index 0.
                              default:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "25/0";
                                 else
                                    strMin += "3.33/0";
                                 break;
                           }
                        }
                        else
                        {
                           if (_ibpcConfig.PressureUnitProperty == 0)
                              strMin += "25/10|";
                           else
                              strMin += "3.33/1.33|";
                           // Doubling 'Pulmonary Artery|25/10|' gives the four parts the rows
                           // read, so both channels show PA 25/10.
                           strMin += strMin;
                        }
                        break;
                     case 2:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20376::Mitral");
                        if (_ibpcConfig.IsValveInsert)
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20372::Insert");
                        else
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20373::Pullback");

                        // Channel 1 is always LV 120/0 for the mitral valve.
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle") + "|";
                        if (_ibpcConfig.PressureUnitProperty == 0)
                           strMin += "120/0";
                        else
                           strMin += "15.99/0";
                        strMin += "|";
                        if (_ibpcConfig.IsValveInsert)
                        {
                           strMin = strMin + GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge") + "|";
                           switch (_ibpcConfig.PressureIndex)
                           {
                              case 1:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "26/18";
                                 else
                                    strMin += "3.46/2.39";
                                 break;
                              case 2:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "29/19";
                                 else
                                    strMin += "3.86/2.53";
                                 break;
                              case 3:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "31/21";
                                 else
                                    strMin += "4.13/2.79";
                                 break;
                              case 4:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "34/22";
                                 else
                                    strMin += "4.53/2.93";
                                 break;
                              case 5:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "36/24";
                                 else
                                    strMin += "4.79/3.19";
                                 break;
                              // Index 0 and any index without a case print 10/2, matching the
                              // command's first PAW pair.
                              default:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "10/2";
                                 else
                                    strMin += "1.33/0.26";
                                 break;
                           }
                        }
                        else
                        {
                           strMin = strMin + GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery") + "|";
                           if (_ibpcConfig.PressureUnitProperty == 0)
                              strMin += "25/10";
                           else
                              strMin += "3.33/1.33";
                        }
                        break;
                     default:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20374::Aortic");
                        if (_ibpcConfig.IsValveInsert)
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20372::Insert");
                        else
                           strRight = strRight + " - " + GlobalClasses.PrintTranslate(iarReport, "20373::Pullback");

                        // Channel 1 is always arterial 120/80 for the aortic valve.
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20293::Arterial") + "|";
                        if (_ibpcConfig.PressureUnitProperty == 0)
                           strMin += "120/80";
                        else
                           strMin += "15.99/10.66";
                        strMin += "|";
                        if (_ibpcConfig.IsValveInsert)
                        {
                           strMin = strMin + GlobalClasses.PrintTranslate(iarReport, "20295::Left Ventricle") + "|";
                           switch (_ibpcConfig.PressureIndex)
                           {
                              case 1:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "126/0";
                                 else
                                    strMin += "16.99/0";
                                 break;
                              case 2:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "132/0";
                                 else
                                    strMin += "17.59/0";
                                 break;
                              case 3:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "138/0";
                                 else
                                    strMin += "18.39/0";
                                 break;
                              case 4:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "144/0";
                                 else
                                    strMin += "19.19/0";
                                 break;
                              case 5:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "180/0";
                                 else
                                    strMin += "23.99/0";
                                 break;
                              // Index 0 and any index without a case print 120/0, matching 120 + 6
                              // × 0 in the command.
                              default:
                                 if (_ibpcConfig.PressureUnitProperty == 0)
                                    strMin += "120/0";
                                 else
                                    strMin += "15.99/0";
                                 break;
                           }
                        }
                        else
                        {
                           // On pullback the first chamber and pressure pair is repeated, so both
                           // channels print the arterial values.
                           strMin += strMin;
                        }
                        break;
                  }
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  // Both channels are always printed for this test, taken from the four parts in
                  // strMin.
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + 1;
                  strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";
                  strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                  // Index 0 is the chamber and index 1 the pressure of channel 1; indexes 2 and 3
                  // are those of channel 2.
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[0] + ";";
                  strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[1] + " " + strComma + ";";

                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel") + " " + 2;
                  strResult = strResult + "|      " + strLeft + "|" + string.Empty + ";";
                  strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[2] + ";";
                  strLeft = new string(' ', 3) + GlobalClasses.PrintTranslate(iarReport, "20606::Pressure");
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[3] + " " + strComma + ";";

                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                  if (_ibpcConfig.IndefiniteProperty == 1)
                     strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                  else
                     strRight = _ibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  break;

               case 540:
                  // This case has no null check either. A missing IBP config throws and the report
                  // gets no table.
                  if (_ibpcConfig.PressureUnitProperty == 0)
                     strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                  else
                  {
                     strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                     fltConst = (0.13332237f);
                  }
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20918::IBP Channel");
                  // The channel prints as index + 1, the same number the command sends.
                  strRight = (_ibpcConfig.IBPChannelsProperty + 1).ToString();
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20929::Step");
                  // Step 1 is inserted, 2 inflated, 3 deflated and 4 pulled back; every other
                  // value, including 0, is atmosphere with a static 0 pressure. strMin holds
                  // "chamber|pressure".
                  switch (_ibpcConfig.StepProperty)
                  {
                     case 1:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20939::Inserted");
                        switch (_ibpcConfig.ChamberProperty)
                        {
                           case 1:
                              strMin = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle") + "|";
                              if (_ibpcConfig.PressureUnitProperty == 0)
                                 strMin = strMin + "25/0";
                              else
                                 strMin += "3.33/0";
                              break;
                           case 2:
                              strMin = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery") + "|";
                              if (_ibpcConfig.PressureUnitProperty == 0)
                                 strMin += "25/10";
                              else
                                 strMin += "3.33/1.33";
                              break;
                           // Chamber 0 and any other index print RA (CVP) 15/10.
                           default:
                              strMin = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)") + "|";
                              if (_ibpcConfig.PressureUnitProperty == 0)
                                 strMin += "15/10";
                              else
                                 strMin += "1.99/1.33";
                              break;
                        }
                        break;
                     case 2:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20940::Inflated");
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20299::PA Wedge") + "|";
                        if (_ibpcConfig.PressureUnitProperty == 0)
                           strMin += "10/2";
                        else
                           strMin += "1.33/0.26";
                        break;
                     case 3:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20941::Defalted");
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20298::Pulmonary Artery") + "|";
                        if (_ibpcConfig.PressureUnitProperty == 0)
                           strMin += "25/10";
                        else
                           strMin += "3.33/1.33";
                        break;
                     case 4:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20942::Pulled back");
                        // Chamber 1 pulls back to RA and any other chamber to RV, as in the
                        // command.
                        if (_ibpcConfig.ChamberProperty == 1)
                        {
                           strMin = GlobalClasses.PrintTranslate(iarReport, "20300::Right Atrium (CVP)") + "|";
                           if (_ibpcConfig.PressureUnitProperty == 0)
                              strMin += "15/10";
                           else
                              strMin += "1.99/1.33";
                        }
                        else
                        {
                           strMin = GlobalClasses.PrintTranslate(iarReport, "20297::Right Ventricle") + "|";
                           if (_ibpcConfig.PressureUnitProperty == 0)
                              strMin += "25/0";
                           else
                              strMin += "3.33/0";
                        }
                        break;
                     default:
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20938::Atmosphere");
                        // The static pair has no '/', so the pressure row shows '0' followed by
                        // the unit.
                        strMin = GlobalClasses.PrintTranslate(iarReport, "20943::Static") + "|0";
                        break;
                  }
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20920::Chamber");  
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[0] + ";";
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20606::Pressure"); 
                  strResult = strResult + "|      " + strLeft + "|" + strMin.Split(new char[] { '|' })[1] + " " + strComma + ";";

                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                  if (_ibpcConfig.IndefiniteProperty == 1)
                     strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                  else
                     strRight = _ibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  break;

               //Cardiac Response
               case 600:
                  if (_rtscConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20910::Wave");
                     switch (_rtscConfig.WaveCardiaProperty)
                     {
                        case 3:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20306::Faulty Injectate");
                           break;
                        case 4:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20307::LR Shunt");
                           break;
                        case 5:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20308::Calibrated Pulse");
                           break;
                        default:
                           // Indexes 0–2 print the flow rate in L/min (1 gives "5 L/min"). Indexes
                           // 3–5 print names.
                           strRight = "2.5,5,10".Split(new char[] { ',' })[_rtscConfig.WaveCardiaProperty] + " " + GlobalClasses.PrintTranslate(iarReport, "20655::L/min");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20923::Baseline Temperature");
                     // Printed as 36 + index, the same value the command sends.
                     strRight = (36 + _rtscConfig.BaseTempProperty).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20662::°C");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20924::Injectate Temperature");
                     // Prints the same '00' or '24' that the command sends.
                     if (_rtscConfig.InjectTempProperty == 0)
                        strRight = "00";
                     else
                        strRight = "24";
                     strRight = strRight + " " + GlobalClasses.PrintTranslate(iarReport, "20662::°C");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_rtscConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _rtscConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;
               //NIBP
               case 710:
                  if (_nibpcConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20913::Arrhythmia");
                     // The names follow the same 1–4 order as the command's arrhythmia list, and 0
                     // prints None.
                     switch (_nibpcConfig.ArrhythmiaProperty)
                     {
                        case 0:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20945::None"); 
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20318::PAC"); 
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20319::PVC"); 
                           break;
                        case 3:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20222::Atrial Fibrillation");
                           break;
                        case 4:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20321::Missed Beat");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20901::Patient");
                     if (_nibpcConfig.PatientProperty == 0)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20201::Adult"); 
                     else
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20305::Neonatal");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     if (_nibpcConfig.PressureUnitProperty == 0)
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                     else
                     {
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                        fltConst = (0.13332237f);
                     }
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20925::Selected Preset"); 
                     // Both pressures print with two decimals in the chosen unit, joined by '/',
                     // for example '120.00/80.00 mmHg'.
                     strRight = (_nibpcConfig.SystolicPressureProperty * fltConst).ToString("0.00") + '/' + (_nibpcConfig.DiastolicPressurePresProperty * fltConst).ToString("0.00") + strComma;
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20926::Pulsed Volume");                    
                     // Computed in double, cast to float and printed with ToString(), so index 2
                     // prints '0.2' where the command sends '0.20'.
                     strRight = ((float)(0.1 + 0.05 * _nibpcConfig.PulseVolumeProperty)).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20663::mL"); 
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "21065::Envelop Shift"); 
                     // Index 0–20 prints -10…+10, so 10 prints "0".
                     strRight = (_nibpcConfig.EnvelopShiftProperty + -10).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "21066::%"); 
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20601::Heart Rate"); 
                     strRight = _nibpcConfig.HeartRateProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20652::BPM"); 
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_nibpcConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _nibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                  }
                  break;
               case 720:
               case 730:
               case 740:
                  if (_nibpcConfig != null)
                  {
                     if (_nibpcConfig.PressureUnitProperty == 0)
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20303::mmHg");
                     else
                     {
                        strComma = " " + GlobalClasses.PrintTranslate(iarReport, "20304::kPa");
                        fltConst = (0.13332237f);
                     }
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20928::Target Pressure");
                     // 150 mmHg printed in kPa gives 150 × 0.13332237 = 19.998, shown as '20.00'.
                     strRight = (_nibpcConfig.TargetPressureProperty * fltConst).ToString("0.00") + strComma;
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     // Test 730 prints no duration, matching TestDuration, which treats it as
                     // indefinite.
                     if (_intTestID != 730)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                        if (_nibpcConfig.IndefiniteProperty == 1)
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                        else
                           strRight = _nibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }
                  }
                  break;
               case 750:
                  // This case has no null check. A missing NIBP config throws and the report gets
                  // no table.
                  strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                  if (_nibpcConfig.IndefiniteProperty == 1)
                     strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                  else
                     strRight = _nibpcConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                  strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  break;
               //Pulse oximeter
               case 800:
                  if (_rtscConfig != null)
                  {
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20930::Brand");
                     switch (_rtscConfig.BrandProperty)
                     {
                        case 0:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20325::Nellcor"); 
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20326::Masimo");
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20328::Masimo Rainbow");
                           break;
                        case 3:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20329::Nonin");
                           break;
                        case 4:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20330::GE");
                           break;
                        case 5:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20331::Philips");
                           break;
                        case 6:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20332::Nihon Khoden");
                           break;
                        case 7:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20334::Mindray");
                           break;
                        case 8:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20335::BCI"); 
                           break;
                        case 9:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "21069::Other"); 
                           break;
                        case 10:
                           // The curve prints counted from 1, while the command sends the
                           // zero-based index: index 2 prints 3 and sends '=02'.
                           strRight = GlobalClasses.PrintTranslate(iarReport, "21075::Custom R-Curve") + " " + (_rtscConfig.CurveIndex + 1);
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20931::Transmission");
                     switch (_rtscConfig.TransmissionProperty)
                     {
                        // The default label covers index 0 and any index not listed below.
                        default:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20367::Dark, Thick Finger");
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20366::Medium Finger"); 
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20365::Light, Thin Finger"); 
                           break;
                        case 3:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20368::Neonatal Foot"); 
                           break;
                        case 4:
                           // Custom transmission prints without the command's leading zeros, so
                           // 4550 prints '45.50'.
                           strRight = (_rtscConfig.CustomTransmission / 100.0f).ToString("0.00");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20208::Respiration");
                     if (_rtscConfig.RespirationProperty == 0)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off"); 
                     else
                        strRight = _rtscConfig.RespirationProperty + " %";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20932::Ambient Light");
                     switch (_rtscConfig.AmbientLightProperty)
                     {
                        case 0:                           
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20209::Off");  
                           break;
                        case 1:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20341::Sunlight (DC)");
                           break;
                        case 2:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20340::Indoor – DC"); 
                           break;
                        case 3:
                           // Indexes 3 and 4 print 50 and 60 Hz, the entries the command sends as
                           // '50Hz' and '60Hz'.
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20339::Indoor – ") + " 50 " + GlobalClasses.PrintTranslate(iarReport, "20657::Hz"); 
                           break;
                        case 4:
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20339::Indoor – ") + " 60 " + GlobalClasses.PrintTranslate(iarReport, "20657::Hz"); 
                           break;
                        default:
                           // Indexes 5 and up are the 1–10 kHz entries. Index 5 prints 1 kHz.
                           strRight = GlobalClasses.PrintTranslate(iarReport, "20339::Indoor – ") + " " + (_rtscConfig.AmbientLightProperty - 4).ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20658::kHz");
                           break;
                     }
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20601::Heart Rate"); 
                     strRight = _rtscConfig.HeartRateProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20652::BPM");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20933::Perfusion");
                     // Unlike the command, the printed perfusion keeps the fraction. 1550 prints
                     // as "16" after rounding by "00".
                     if (_rtscConfig.PerfusionProperty < 100)
                        strRight = Convert.ToString((_rtscConfig.PerfusionProperty / 100.0f).ToString("0.00"));
                     else if (_rtscConfig.PerfusionProperty < 1000)
                        strRight = Convert.ToString((_rtscConfig.PerfusionProperty / 100.0f).ToString("0.0"));
                     else
                        strRight = Convert.ToString((_rtscConfig.PerfusionProperty / 100.0f).ToString("00"));
                     strRight += " %";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20934::SpO2 Saturation");
                     strRight = _rtscConfig.SpO2Property + " %";
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                     // SpMet, SpCo and SpHb are printed only for brand 2; they are stored in
                     // hundredths.
                     if (_rtscConfig.BrandProperty == 2)
                     {
                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20935::SpMet");
                        strRight = (_rtscConfig.SpMetProperty / 100.0f).ToString("0.00") + " %";
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20936::SpCo");
                        strRight = (_rtscConfig.SpCoProperty / 100.0f).ToString("0.00") + " %";
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";

                        strLeft = GlobalClasses.PrintTranslate(iarReport, "20937::SpHb");
                        strRight = (_rtscConfig.SpHbProperty / 100.0f).ToString("0.00") + " " + GlobalClasses.PrintTranslate(iarReport, "20664::g/dL");
                        strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                     }
                     strLeft = GlobalClasses.PrintTranslate(iarReport, "20908::Test Duration");
                     if (_rtscConfig.IndefiniteProperty == 1)
                        strRight = GlobalClasses.PrintTranslate(iarReport, "20909::Indefinite");
                     else
                        strRight = _rtscConfig.DurationProperty.ToString() + " " + GlobalClasses.PrintTranslate(iarReport, "20665::s");
                     strResult = strResult + "|      " + strLeft + "|" + strRight + ";";
                  }
                  break;
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            // Any exception drops all rows, and PrintReport then adds no table.
            return string.Empty;
         } 
         return strResult;
      }

      /// <summary>
      /// Builds the table's column format. The configuration and value widths follow from the page
      /// width minus fixed columns of 840 units.
      /// </summary>
      private void CreateTableFormat(AnsurTypeLib.IAnsurReport iarReport, ref string strFormat, ref string strHeader)
      {
         try
         {
            int intConfigurationWidth = 0;
            int intValueWidth = 0;
            int intTotalTextWidth = 0;
            // Replace strips "|{" from "|{\\i\\b ", so each header cell becomes "{\i\b Label}".
            strHeader = "|{" +
                        "|{\\i\\b ".Replace("|{", string.Empty) + GlobalClasses.PrintTranslate(iarReport,"20801::Configuration")+"}|{" +
                        "|{\\i\\b ".Replace("|{", string.Empty) + GlobalClasses.PrintTranslate(iarReport,"20802::Value")+ "};";
            // With a page width of 12000, each configuration column is (12000 - 3360) / 4 = 2160
            // and the value column is 12000 - (1680 + 4320) = 6000.
            intConfigurationWidth = (iarReport.get_PageWidth(AnsurTypeLib.EAnsurReportTextStyle.EReportTextStyleNorm) - 4 * 840) / 4;
            intTotalTextWidth = 2 * 840 + 2 * intConfigurationWidth; 
            intValueWidth = iarReport.get_PageWidth(AnsurTypeLib.EAnsurReportTextStyle.EReportTextStyleNorm) - intTotalTextWidth;
            // With a page width of 12000 this string is '|<3360|<+1680|<+2160|<+2160|>+!6000;'.
            strFormat = "|<" + (4 * 840) + "|<+" + (2 * 840) + "|<+" + (intConfigurationWidth)  + "|<+" + 
                        (intConfigurationWidth)+ "|>+!" + (intValueWidth) + ";";
            // Concatenation runs left to right, so the prefix reads '<+140' followed by '560', and
            // '|<+140;' closes the string.
            strFormat = "<+" + 140 + 4 * 140 + strFormat + "|<+" + 140 + ";"; 
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
      }

      /// <summary>
      /// Writes a "PlugInData" element with PlugIn="ProSim", one config child and the guide
      /// settings child.
      /// </summary>
      AnsurTypeLib.IXmlElement AnsurTypeLib.IConfigData.Save(AnsurTypeLib.IXmlDocument ixdOwner)
      {
         try
         {
            IXmlElement ixeTemp = null;
            IXmlElement ixeSave = null;
            string strTag = "PlugInData";
            // createElement and setAttribute take ref arguments, so the tag and value go through
            // local variables, and strTag is reused for the attribute name.
            ixeTemp = ixdOwner.createElement(ref strTag);
            strTag = "PlugIn";
            string strPlugInName = "ProSim";
            ixeTemp.setAttribute(ref strTag, ref strPlugInName);
            // If more than one config existed, only the last one saved here would be appended.
            // InitializeObject creates only one per test ID.
            if (_ecgcConfig != null)
            {
               ixeSave = _ecgcConfig.Save(ixdOwner, _intTestID);
            }
            if (_rtscConfig != null)
            {
               ixeSave = _rtscConfig.Save(ixdOwner, _intTestID);
            }
            if (_ibpcConfig != null)
            {
               ixeSave = _ibpcConfig.Save(ixdOwner, _intTestID);
            }
            if (_nibpcConfig != null)
            {
               ixeSave = _nibpcConfig.Save(ixdOwner, _intTestID);
            }
            // No config element is appended when no config exists, for example before TestID has
            // been set.
            if (ixeSave != null)
               ixeTemp.appendChild(ixeSave);

            // Throws if the guide settings were nulled by Dispose. The message box then shows and
            // null is returned.
            ixeSave = _itgTestGuideSettings.Save(ixdOwner);
            if (ixeSave != null)
               ixeTemp.appendChild(ixeSave);

            // The element is handed back to the caller and is not attached to anything here.
            return ixeTemp;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         } 
         return null;
      }
      #endregion

      /// <summary>
      /// Turns an amplitude index into a millivolt field with two decimals and '.' as the decimal
      /// sign, followed by '|'. Test 300 uses its own scale.
      /// </summary>
      internal string MakeAmplitudeCommand(int intIndex)
      {
         string strResult;
         try
         {
            string strAmplitude = string.Empty;
            if (_intTestID != 300)
            {
               // Indexes 0–9 give (index + 1) × 0.05, so 0 gives "0.05" and 9 gives "0.50".
               // Indexes 10 and up give 0.75 + (index - 10) × 0.25, so 10 gives "0.75" and 13
               // gives "1.50".
               if (intIndex > 9)
               {
                  strAmplitude = strAmplitude + (0.75f + ((float)(intIndex - 10) * 0.25)).ToString("0.00") + "|";
               }
               else
               {
                  intIndex++;
                  // Incremented first so that index 0 gives one step of 0.05 instead of zero.
                  strAmplitude = strAmplitude + ((float)intIndex * 0.05).ToString("0.00") + "|";
               }
            }
            else
            {
               // The respiration scale works on index - 1. Inputs up to 20 give input × 0.05, so 1
               // gives "0.05" and 20 gives "1.00". Inputs of 21 and up give 1.0 + (input - 20) ×
               // 0.25, so 21 gives "1.25" and 22 gives "1.50".
               intIndex--;
               // After the decrement, a value of 20 or more means an input of 21 or more. An input
               // of 0 becomes -1, then 0 again, and gives '0.00'.
               if (intIndex > 19)
               {
                  strAmplitude = strAmplitude + (1.0f + ((float)(intIndex - 19) * 0.25)).ToString("0.00") + "|";
               }
               else
               {
                  intIndex++;
                  strAmplitude = strAmplitude + ((float)intIndex * 0.05).ToString("0.00") + "|";
               }
            }
            // The number is formatted with the current culture, so ',' is swapped for '.'. The
            // result always ends with '|', which report callers remove.
            strResult = strAmplitude.Replace(',', '.');
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            return string.Empty;
         } 
         return strResult;
      }

      /// <summary>
      /// Each negative index leaves out its field. A non-negative index beyond its list throws and
      /// the method returns an empty string.
      /// </summary>
      private string MakeArtifactCommands(int intAftTypeIndex, int intAftSizeIndex, int intAftLeadIndex)
      {
         string strResult;
         try
         {
            string strArtifact = string.Empty;
            char[] chrSeparator = new char[] { ',' };
            // The three fields go out in type, size, lead order, which is where tests 210 and 260
            // place them.
            string[] strArtifactType = "OFF,50,60,MSC,WAND,RESP".Split(chrSeparator);
            if (intAftTypeIndex >= 0)
               strArtifact = strArtifact + strArtifactType[intAftTypeIndex] + "|";

            // Size index 0 gives 100, 1 gives 050 and 2 gives 025. Any other non-negative index
            // adds no field, which shifts the fields after it.
            if (intAftSizeIndex >= 0)
            {
               if (intAftSizeIndex == 0)
                  strArtifact = strArtifact + "100|";
               else if (intAftSizeIndex == 1)
                  strArtifact = strArtifact + "050|";
               else if (intAftSizeIndex == 2)
                  strArtifact = strArtifact + "025|";
            }

            if (intAftLeadIndex >= 0)
            {
               string[] strArtifactLead = "ALL,RA,LL,LA,V1,V2,V3,V4,V5,V6".Split(chrSeparator);
               // Lead index 0 sends 'ALL'. An index above 9 throws and an empty string is
               // returned.
               strArtifact = strArtifact + strArtifactLead[intAftLeadIndex] + "|";
            }
            strResult = strArtifact;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            return string.Empty;
         } 
         return strResult;
      }

      /// <summary>
      /// Report version of MakeArtifactCommands. It returns "type|size|lead|" with translated names
      /// and sizes without leading zeros, and callers split it at '|'.
      /// </summary>
      private string MakeArtifactPrintStrings(int intAftTypeIndex, int intAftSizeIndex, int intAftLeadIndex)
      {
         string strResult;
         try
         {
            string strArtifact = string.Empty;
            char[] chrSeparator = new char[] { ',' };
            string[] strArtifactType = "OFF,50,60,MSC,WAND,RESP".Split(chrSeparator);

            // A type index outside 0–5 adds no field, so the size moves to position 0 when the
            // caller splits the string.
            switch (intAftTypeIndex)
            {
               case 0:
                  // Uses GlobalClasses.Translate without the report, unlike the row labels, which
                  // go through PrintTranslate.
                  strArtifact = strArtifact + GlobalClasses.Translate("20209::Off") + "|";
                  break;
               case 1:
                  strArtifact = strArtifact + "50 " + GlobalClasses.Translate("20657::Hz") + "|";
                  break;
               case 2:
                  strArtifact = strArtifact + "60 " + GlobalClasses.Translate("20657::Hz") + "|";
                  break;
               case 3:
                  strArtifact = strArtifact + GlobalClasses.Translate("20206::Muscular") + "|";

                  break;
               case 4:
                  strArtifact = strArtifact + GlobalClasses.Translate("20207::Baseline Wander") + "|";
                  break;
               case 5:
                  strArtifact = strArtifact + GlobalClasses.Translate("20208::Respiration") + "|";
                  break;
            }

            if (intAftSizeIndex >= 0)
            {
               // Sizes print without zero padding. CreateTableBody adds the '%'.
               if (intAftSizeIndex == 0)
                  strArtifact = strArtifact + "100|";
               else if (intAftSizeIndex == 1)
                  strArtifact = strArtifact + "50|";
               else if (intAftSizeIndex == 2)
                  strArtifact = strArtifact + "25|";
            }

            if (intAftLeadIndex >= 0)
            {
               string[] strArtifactLead = "ALL,RA,LL,LA,V1,V2,V3,V4,V5,V6".Split(chrSeparator);
               // Lead 0 prints a translated All Leads text instead of 'ALL'. Other leads print the
               // same names the command sends.
               if (intAftLeadIndex != 0)
                  strArtifact = strArtifact + strArtifactLead[intAftLeadIndex] + "|";
               else
                  strArtifact = strArtifact + GlobalClasses.Translate("20210::All Leads") + "|";
            }
            strResult = strArtifact;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            return string.Empty;
         } 
         return strResult;
      }
      /// <summary>
      /// function to get the Test Unit
      /// </summary>
      /// <param name="iTestID">ID of the test</param>
      /// <returns>Returns the test unit like BPM or Hz</returns>
      internal string GetTestUnit(int iTestID)
      {
         try
         {
            string strTestUnit = string.Empty;
            // Only test 220 has a unit. Any other ID, or a missing ECG config, returns an empty
            // string.
            if (iTestID == 220)
            {
               if (_ecgcConfig != null)
               {
                  // Wave 3 is pulse and counts in BPM. The other waves use Hz, as in the report
                  // rows.
                  if (_ecgcConfig.PerfWaveProperty == 3)
                     strTestUnit = GlobalClasses.Translate("20652::BPM");
                  else
                     strTestUnit = GlobalClasses.Translate("20657::Hz");
               }
            }
            return strTestUnit;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return string.Empty;
      }
      /// <summary>
      /// To get the object for different test in this plugin class 
      /// </summary>
      /// <returns>Returns the object of class for the respective test</returns>
      internal object GetInitializedObject()
      {
         try
         {
            // Returns the first non-null config in the order ECG, resp/temp, IBP, NIBP, whatever
            // the test ID.
            if (_ecgcConfig != null)
               return _ecgcConfig;
            else if (_rtscConfig != null)
               return _rtscConfig;
            else if (_ibpcConfig != null)
               return _ibpcConfig;
            else
               return _nibpcConfig;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return null;
      }
      /// <summary>
      /// To get wavefrom Name
      /// </summary>
      /// <param name="iTestID"> ID of the test </param>
      /// <returns>Type of wave</returns>
      internal string GetWaveFormName(int iTestID)
      {
         string strWaveFormName;
         try
         {
            strWaveFormName = string.Empty;
            // Stays 0 for test 300, which reads the wave property directly.
            int intTypeIndex = 0;
            // Only tests 300 and 260 have names; every other ID returns an empty string.
            if (iTestID == 300)
            {
               if (_rtscConfig != null)
               {
                  // Wave 0 names Normal and any other value names Ventilated, matching NORM and
                  // VENT in the command.
                  if (_rtscConfig.WaveRespProperty == 0)
                     strWaveFormName = GlobalClasses.Translate("20291::Normal");
                  else
                     strWaveFormName = GlobalClasses.Translate("20292::Ventilated");
               }
            }
            else if (iTestID == 260)
            {
               if (_ecgcConfig != null)
               {
                  // The type index comes from ArrhythmiaType on the ECG config, not from
                  // ArrTypeProperty directly.
                  intTypeIndex = _ecgcConfig.ArrhythmiaType();
                  // The group value picks the set of names. A type index with no case leaves the
                  // name empty.
                  switch (_ecgcConfig.ArrhythmiaProperty)
                  {
                     case 0://supraventricular
                        switch(intTypeIndex)
                        {
                           case 0://AFIB
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21070::Atrial Fibrillation 1") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21070::Atrial Fibrillation 1") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                           case 1://AFL
                              strWaveFormName = GlobalClasses.Translate("20223::Atrial Flutter");
                              break;
                           case 2://SIN
                              strWaveFormName = GlobalClasses.Translate("20224::Sinus Arrhythmia");
                              break;
                           case 3://MB80
                              strWaveFormName = GlobalClasses.Translate("20225::Missed beat at 80 bpm");
                              break;
                           case 4://MB120
                              strWaveFormName = GlobalClasses.Translate("20226::Missed beat at 120 bpm");
                              break;
                           case 5://ATC
                              strWaveFormName = GlobalClasses.Translate("20227::Atrial Tach");
                              break;
                           case 6://PAT
                              strWaveFormName = GlobalClasses.Translate("20228::Paroxysmal ATach");
                              break;
                           case 7://NOD
                              strWaveFormName = GlobalClasses.Translate("20229::Nodal Rhythm");
                              break;
                           case 8://SVT
                              strWaveFormName = GlobalClasses.Translate("20230::Supra VTach");
                              break;
                           case 9://AF Type2
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21072::Atrial Fibrillation 2") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21072::Atrial Fibrillation 2") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                        }
                        break;
                     case 1://premature
                        switch(intTypeIndex)
                        {
                           case 0://pac
                              strWaveFormName = GlobalClasses.Translate("20233::Atrial PAC");
                              break;
                           case 1://pnc
                              strWaveFormName = GlobalClasses.Translate("20234::Nodal PNC");
                              break;
                           case 2://pvc1
                              strWaveFormName = GlobalClasses.Translate("20235::PVC1 Left Vent");
                              break;
                           case 3://pvc1E
                              strWaveFormName = GlobalClasses.Translate("20236::PVC1 LV Early");
                              break;
                           case 4://pvc1R
                              strWaveFormName = GlobalClasses.Translate("20237::PVC1 LV R on T");
                              break;
                           case 5://pvc2
                              strWaveFormName = GlobalClasses.Translate("20238::PVC2 Right Vent");
                              break;
                           case 6://pvc2E
                              strWaveFormName = GlobalClasses.Translate("20239::PVC2 RV Early");
                              break;
                           case 7://pvc2R
                              strWaveFormName = GlobalClasses.Translate("20240::PVC2 RV R on T");
                              break;
                           case 8://mf
                              strWaveFormName = GlobalClasses.Translate("20241::Multi-focal PVCs");
                              break;
                        }
                        break;
                     case 2://Ventricular
                        switch(intTypeIndex)
                        {
                           case 0://pvc1M
                              // The per-minute text follows RateProperty 0–2, the same choice that
                              // turns PVC%M into PVC6M, PVC12M or PVC24M in the command.
                              switch (_ecgcConfig.RateProperty)
                              {
                                 case 0:
                                    strWaveFormName = GlobalClasses.Translate("20244::PVCs") + " " + GlobalClasses.Translate("20356::6 per minute");
                                    break;
                                 case 1:
                                    strWaveFormName = GlobalClasses.Translate("20244::PVCs") + " " + GlobalClasses.Translate("20357::12 per minute");
                                    break;
                                 case 2:
                                    strWaveFormName = GlobalClasses.Translate("20244::PVCs") + " " + GlobalClasses.Translate("20358::24 per minute");
                                    break;
                              }
                              break;
                           case 1://fmf
                              strWaveFormName = GlobalClasses.Translate("20245::Freq Multi-focal PVCs");
                              break;
                           case 2://trig
                              strWaveFormName = GlobalClasses.Translate("20246::Trigeminy");
                              break;
                           case 3://big
                              strWaveFormName = GlobalClasses.Translate("20247::Bigeminy");
                              break;
                           case 4://run
                              // The run text follows NoOfPVCProperty 0–2, as PAIR, RUN5 and RUN11
                              // do in the command.
                              switch (_ecgcConfig.NoOfPVCProperty)
                              {
                                 case 0:
                                    strWaveFormName = GlobalClasses.Translate("20359::Pair of PVCs");
                                    break;
                                 case 1:
                                    strWaveFormName = GlobalClasses.Translate("20360::Run of 5 PVCs");
                                    break;
                                 case 2:
                                    strWaveFormName = GlobalClasses.Translate("20361::Run of 11 PVCs");
                                    break;
                              }
                              break;
                           case 5://monoVtach
                              // The mono V-tach rate is added as a plain number after "-".
                              strWaveFormName = GlobalClasses.Translate("20249::Mono VTach") + "-" + _ecgcConfig.RateArrProperty;
                              break;
                           case 6://polyVtach
                              // All five cases build the same text, with the type counted from 1.
                              // A value above 4 leaves the name empty.
                              switch (_ecgcConfig.PolyVTachProperty)
                              {
                                 case 0:
                                    strWaveFormName = GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + (_ecgcConfig.PolyVTachProperty + 1);
                                    break;
                                 case 1:
                                    strWaveFormName = GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + (_ecgcConfig.PolyVTachProperty + 1);
                                    break;
                                 case 2:
                                    strWaveFormName = GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + (_ecgcConfig.PolyVTachProperty + 1);
                                    break;
                                 case 3:
                                    strWaveFormName = GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + (_ecgcConfig.PolyVTachProperty + 1);
                                    break;
                                 case 4:
                                    strWaveFormName = GlobalClasses.Translate("20250::Poly VTach") + " " + GlobalClasses.Translate("20342::Type") + " " + (_ecgcConfig.PolyVTachProperty + 1);
                                    break;
                              }
                              break;
                           case 7://V-fib
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21071::Ventricular Fibrillation 1") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21071::Ventricular Fibrillation 1") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                           case 8://asystole
                              strWaveFormName = GlobalClasses.Translate("20252::Asystole");
                              break;
                           case 9://vfib2
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21073::Ventricular Fibrillation 2") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21073::Ventricular Fibrillation 2") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                        }
                        break;
                     case 3://conduction
                        switch(intTypeIndex)
                        {
                           case 0://1DB
                              strWaveFormName = GlobalClasses.Translate("20258::1st Degree AV Block");
                              break;
                           case 1://2DB1
                              strWaveFormName = GlobalClasses.Translate("20259::2nd Degree AV Block Type I, Wen");
                              break;
                           case 2://2DB2
                              strWaveFormName = GlobalClasses.Translate("20260::2nd Degree AV Block Type II");
                              break;
                           case 3://3DB
                              strWaveFormName = GlobalClasses.Translate("20261::3rd Degree AV Block");
                              break;
                           case 4://RBBB
                              strWaveFormName = GlobalClasses.Translate("20262::Right Bundle Branch Block");
                              break;
                           case 5://LBBB
                              strWaveFormName = GlobalClasses.Translate("20263::Left Bundle Branch Block");
                              break;
                        }
                        break;
                     case 4://TV paced
                        switch(intTypeIndex)
                        {
                           // The paced names follow the command's ATR, ASY, DFS, DOS, AVS, NCP,
                           // NFN order.
                           case 0://Atrial 
                              strWaveFormName = GlobalClasses.Translate("20264::Atrial 80 bpm");
                              break;
                           case 1://asy
                              strWaveFormName = GlobalClasses.Translate("20265::Asynchronous 75 bpm");
                              break;
                           case 2://dfs
                              strWaveFormName = GlobalClasses.Translate("20266::Demand with frequent sinus beats");
                              break;
                           case 3://dos
                              strWaveFormName = GlobalClasses.Translate("20267::Demand with occasional sinus beats");
                              break;
                           case 4://avs
                              strWaveFormName = GlobalClasses.Translate("20268::Atrio-Ventricular Sequential");
                              break;
                           case 5://ncp
                              strWaveFormName = GlobalClasses.Translate("20269::Non-Capture");
                              break;
                           case 6://nfn
                              strWaveFormName = GlobalClasses.Translate("20270::Non-Function");
                              break;
                        }
                        break;
                     case 5://ACLS
                        switch(intTypeIndex)
                        {
                           // The ACLS names follow the order of the command's ACLS list, indexes 0
                           // to 16.
                           case 0://vfib
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21071::Ventricular Fibrillation 1") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21071::Ventricular Fibrillation 1") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                           case 1://ptw
                              strWaveFormName = GlobalClasses.Translate("20343::Poly VTach (Unstable)");
                              break;
                           case 2://asys
                              strWaveFormName = GlobalClasses.Translate("20252::Asystole");
                              break;
                           case 3://sbc
                              strWaveFormName = GlobalClasses.Translate("20344::Sinus Bradycardia ");
                              break;
                           case 4://2db1
                              strWaveFormName = GlobalClasses.Translate("20345::2nd Degree AV Block Type I");
                              break;
                           case 5://2db2
                              strWaveFormName =GlobalClasses.Translate("20260::2nd Degree AV Block Type II");
                              break;
                           case 6://3db
                              strWaveFormName = GlobalClasses.Translate("20261::3rd Degree AV Block");
                              break;
                           case 7://rbbb
                              strWaveFormName = GlobalClasses.Translate("20262::Right Bundle Branch Block");
                              break;
                           case 8://lbbb
                              strWaveFormName = GlobalClasses.Translate("20263::Left Bundle Branch Block");
                              break;
                           case 9://NS
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("20350::Narrow QRS Tach Sinus");
                              else
                                 strWaveFormName = GlobalClasses.Translate("20351::Narrow QRS Tach SVT");
                              break;
                           case 10://WS
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("20352::Wide QRS Tach Sinus");
                              else
                                 strWaveFormName = GlobalClasses.Translate("20353::Wide QRS Tach SVT");
                              break;
                           case 11://AFIB
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21070::Atrial Fibrillation 1") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21070::Atrial Fibrillation 1") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                           case 12://AFL
                              strWaveFormName = GlobalClasses.Translate("20223::Atrial Flutter");
                              break;
                           case 13://m-vtach
                              strWaveFormName = GlobalClasses.Translate("20354::Mono VTach (Unstable)");
                              break;
                           case 14://tdp
                              strWaveFormName = GlobalClasses.Translate("20355::Torsade De Pointes");
                              break;
                           case 15://vfib2
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21073::Ventricular Fibrillation 2") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21073::Ventricular Fibrillation 2") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                           case 16://AF 2
                              if (_ecgcConfig.TypeProperty == 0)
                                 strWaveFormName = GlobalClasses.Translate("21072::Atrial Fibrillation 2") + " " + GlobalClasses.Translate("20231::Coarse");
                              else
                                 strWaveFormName = GlobalClasses.Translate("21072::Atrial Fibrillation 2") + " " + GlobalClasses.Translate("20232::Fine");
                              break;
                        }
                        break;
                  }
               }
            }
            return strWaveFormName;
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
            return string.Empty;
         } 
      }
      /// <summary>
      /// method to update propertygrid show prosim model
      /// </summary>
      internal void UpdateProSimModelFrmCS()
      {
         // Refreshes the cached model from the config in use. In the IBP range only test 530
         // changes it, to 1.
         if (_ecgcConfig != null)
         {
            // Checks ECG, resp/temp, IBP and then NIBP, and uses the first config that is not
            // null. With no config the cached model stays as it was. Unlike most methods here,
            // this one has no exception handler.
            _intModel = _ecgcConfig.ProSimModelProperty;
         }
         else if (_rtscConfig != null)
         {
            _intModel = _rtscConfig.ProSimModelIndex;
         }
         else if (_ibpcConfig != null)
         {
            if (_intTestID == 530)
            {
               _intModel = 1;
            }
         }
         else if (_nibpcConfig != null)
         {
            _intModel = _nibpcConfig.ProSimModelIndex;
         }
      }
      /// <summary>
      /// Property to store current ProSim model
      /// </summary>
      internal int ProSimModel
      {
         get
         {
            // Gives direct access to the cached model that the report's Model row prints. Setting
            // it changes no config.
            return _intModel;
         }
         set
         {
            _intModel = value;
         }
      }
      /// <summary>
      /// method to chech for displaying prosim model in propertygrid
      /// </summary>
      /// <returns></returns>
      internal bool ProSimView()
      {
         try
         {
            // The cast throws if the translator is not a _GTranslate. The exception is shown and
            // false is returned.
            if (((ansurCore._GTranslate)GlobalData.Translator).ProSimPlugInView)
            {
               // True only when the translator's ProSimPlugInView flag is set.
               return true;
            }
         }
         catch (Exception Ex)
         {
            MessageBox.Show(Ex.Message + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + Ex.StackTrace);
         }
         return false;
      }
   }
}
