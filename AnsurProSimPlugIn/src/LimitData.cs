/*
 * Holds the limit standards of one test element and builds their default limits and limit-view
 * definitions from the owner's test ID and channel configuration. Initialize must run first,
 * because most members read the owner's TestID and Configuration. CreateStandard gets a standard
 * from the plug-in or builds one, fills it through CreateTestLimits and StoreLimit, and adds it to
 * the private collection unless a standard with the same complete name is already there.
 * CreateDialog and RefreshLimits hand an AxXLimitView to ParseLimitsToDialog, which defines the
 * view's keys and, for tests 510 and 520, brings the owner's standards in line with the selected
 * channels. UpdateUnits runs before every pressure or rate unit is used, and most methods show
 * exceptions in a message box rather than rethrowing them.
 */
using System;
using System.Windows.Forms;

using AnsurTypeLib;
using AxansurView;
using ansurCore;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Marked serializable and implements ILimitData explicitly, so the interface members can only
    /// be reached through an ILimitData reference, while the internal members serve the rest of the
    /// plug-in.
    /// </summary>
    [Serializable]
    internal class LimitData : ILimitData, IDisposable
    {
        /// <summary>
        /// Read and written only through the interface get_Description and set_Description; it
        /// starts empty.
        /// </summary>
        string _strDescription = string.Empty;

        /// <summary>
        /// Stays null until CreateStandard, Load or CopyCloneData sets it, and Load puts it back to
        /// null when it reads no standards, so every reader checks for null first.
        /// </summary>
        IStandardColl _iscStandards = null;
        /// <summary>
        /// Set only by Initialize, and many methods dereference it (TestID, Configuration, Limits),
        /// so CreateTestLimits, ParseLimitsToDialog, UpdateUnits and CreateDialog need Initialize
        /// to have run first.
        /// </summary>
        ITestElement _iteOwner = null;

        /// <summary>
        /// The constructor turns this on and Initialize can turn it off; CreateDialog builds
        /// nothing while it is false.
        /// </summary>
        bool _boolHasDialog = false;
        /// <summary>
        /// Becomes true after the first CreateDialog that gets a view. While it is false,
        /// ParseLimitsToDialog reconciles the owner's standards for tests 510 and 520 even when the
        /// global changed flag is clear.
        /// </summary>
        bool _boolLimitViewInit = false;

        /// <summary>
        /// Set by CreateDialog and read by RefreshLimits, which does nothing while the view is
        /// null.
        /// </summary>
        AxXLimitView _xlvLimitView = null;

        public LimitData()
        {
            try
            {
                // A new object offers a dialog by default until Initialize sets the flag from the
                // caller and the test ID.
                _boolHasDialog = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Gives the same value as ILimitData.HasDialog to internal callers such as CopyCloneData,
        /// which reads it from the original.
        /// </summary>
        internal bool LimitHasDialog
        {
            get { return _boolHasDialog; }
        }

        /// <summary>
        /// Builds the state of a clone: the standards come from the original collection's Clone and
        /// the two dialog flags are copied over. The owner, description and view are not copied, so
        /// a clone has no owner until Initialize is called on it.
        /// </summary>
        internal void CopyCloneData(ILimitData ildOriginal)
        {
            try
            {
                if (ildOriginal != null)
                {
                    // Cleared first, so an original without standards leaves this copy with none
                    // instead of whatever it held before.
                    _iscStandards = null;
                    if (ildOriginal.Standards != null)
                        _iscStandards = ildOriginal.Standards.Clone();

                    // The cast expects the concrete LimitData behind the interface so it can read
                    // the private view-initialised flag.
                    LimitData ldOriginal = (LimitData)ildOriginal;
                    if (ldOriginal != null)
                    {
                        _boolHasDialog = ldOriginal.LimitHasDialog;
                        _boolLimitViewInit = ldOriginal._boolLimitViewInit;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one default limit to isStd for each value the test measures, with a translated
        /// unit; a test ID missing from the switch adds nothing. For 510 and 520 the owner's
        /// channel selection decides the keys: 1 gives channel 1 only, 2 gives channel 2 only, and
        /// any other value gives both. For example, test 510 with selection 2 in kPa mode stores
        /// SYST2 and DIST2 with the kPa unit.
        /// </summary>
        internal void CreateTestLimits(IStandard isStd, int intTestID)
        {
            try
            {
                string strUnit = string.Empty;
                switch (intTestID)
                {
                    case 800: //PulseOx
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        // An empty operand leaves the new limit's upper operand untouched in
                        // StoreLimit.
                        StoreLimit(isStd, "HEARTRATE", strUnit, string.Empty);
                        strUnit = GlobalClasses.Translate("21066::%");
                        StoreLimit(isStd, "SPO2", strUnit, string.Empty);
                        break;
                    case 300: //Ventilator
                        strUnit = GlobalClasses.Translate("20660::brpm");
                        StoreLimit(isStd, "RATE", strUnit, string.Empty);
                        break;
                    case 210: //Pulse-oximeter external sensor
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        StoreLimit(isStd, "HERA", strUnit, string.Empty);
                        break;
                    case 220:
                    case 230:
                    case 240:
                    case 250: //HRbyEKGmo/HRbyEKG1/HRbyEKG2/HRbyEKG3
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        // Of these four tests, UpdateUnits changes the unit only for 220; 230, 240
                        // and 250 keep the translated BPM.
                        UpdateUnits(ref strUnit);
                        StoreLimit(isStd, "RATE", strUnit, string.Empty);
                        break;
                    case 400: //Temperature
                        strUnit = GlobalClasses.Translate("20654::°C");
                        StoreLimit(isStd, "TEMP", strUnit, string.Empty);
                        break;
                    case 510: //Dual NIBP
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // The owner's configuration must be a ConfigurationData, otherwise the
                        // cast throws and the catch below shows it.
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                StoreLimit(isStd, "SYST1", strUnit, string.Empty);
                                StoreLimit(isStd, "DIST1", strUnit, string.Empty);
                                break;
                            case 2:
                                StoreLimit(isStd, "SYST2", strUnit, string.Empty);
                                StoreLimit(isStd, "DIST2", strUnit, string.Empty);
                                break;
                            default:
                                StoreLimit(isStd, "SYST1", strUnit, string.Empty);
                                StoreLimit(isStd, "DIST1", strUnit, string.Empty);
                                StoreLimit(isStd, "SYST2", strUnit, string.Empty);
                                StoreLimit(isStd, "DIST2", strUnit, string.Empty);
                                break;
                        }
                        break;
                    case 520: //Pressure
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                StoreLimit(isStd, "PRES1", strUnit, string.Empty);
                                break;
                            case 2:
                                StoreLimit(isStd, "PRES2", strUnit, string.Empty);
                                break;
                            default:
                                StoreLimit(isStd, "PRES1", strUnit, string.Empty);
                                StoreLimit(isStd, "PRES2", strUnit, string.Empty);
                                break;
                        }
                        break;
                    case 530: //Finger NIBP
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // Unlike 510, test 530 always stores all four keys, whatever the channel
                        // selection.
                        StoreLimit(isStd, "SYST1", strUnit, string.Empty);
                        StoreLimit(isStd, "DIST1", strUnit, string.Empty);
                        StoreLimit(isStd, "SYST2", strUnit, string.Empty);
                        StoreLimit(isStd, "DIST2", strUnit, string.Empty);
                        break;
                    case 540: //Continuous finger NIBP
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        StoreLimit(isStd, "SYST", strUnit, string.Empty);
                        StoreLimit(isStd, "DIST", strUnit, string.Empty);
                        break;
                    case 600: //Osypka Cardiac Output
                        strUnit = GlobalClasses.Translate("20655::L/min");
                        StoreLimit(isStd, "CAOP", strUnit, string.Empty);
                        break;
                    case 710: //SBP 
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // Every limit of test 710 gets the upper operand "Y". The heart-rate limit
                        // gets plain translated BPM and skips UpdateUnits, so it stays in BPM when
                        // the pressures switch to kPa.
                        StoreLimit(isStd, "SYST", strUnit, "Y");
                        StoreLimit(isStd, "DIST", strUnit, "Y");
                        StoreLimit(isStd, "HEARTRATE", GlobalClasses.Translate("20652::BPM"), "Y");
                        StoreLimit(isStd, "MAP", strUnit, "Y");
                        break;
                    case 720: //LERA
                        // In kPa mode UpdateUnits turns this per-minute unit into kPa followed by
                        // the translated per-minute suffix.
                        strUnit = GlobalClasses.Translate("20656::mmHg/min");
                        UpdateUnits(ref strUnit);
                        StoreLimit(isStd, "LERA", strUnit, string.Empty);
                        break;
                    // Tests 730 and 750 share one pressure limit under the key PRES.
                    case 730: //mBCI
                    case 750: //WCompletion
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        StoreLimit(isStd, "PRES", strUnit, string.Empty);
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Builds one limit and adds it to ist. It initialises a new CLimitClass with the key, the
        /// unit, an empty subject and an empty default operand, and sets the upper operand when one
        /// is given. For the user-defined standard it preloads default bounds. An exception
        /// anywhere is shown and the limit is not added.
        /// </summary>
        private void StoreLimit(IStandard ist, string strKey, string strUnit,
                                       string strOperand)
        {
            try
            {
                ILimit limitNew = null;
                string strKeySubject = string.Empty;
                string strDefaultOperand = string.Empty;

                limitNew = new CLimitClass();
                limitNew.Initialize(strKey, strUnit, strKeySubject, strDefaultOperand);
                // Only the upper bound gets an operand; the lower bound keeps whatever Initialize
                // gave it.
                if (strOperand.Length > 0)
                    limitNew.set_Operand(ELimitValueType.ELV_Upper, strOperand);

                // Default bounds are written only for the standard whose alpha and complete names
                // match this user-defined pair, and only when the fresh limit has neither bound
                // defined.
                if ((ist.AlphaName == "Ansur") && (ist.CompleteName == "User defined")
                              && (!limitNew.get_Defined(ELimitValueType.ELV_Upper))
                              && (!limitNew.get_Defined(ELimitValueType.ELV_Lower)))
                {
                    // Keys not listed below, such as HEARTRATE or TEMP, end up with both bounds at
                    // 1.
                    float fltUpperValue = 1f;
                    float fltLowerValue = 1f;
                    switch (strKey)
                    {
                        case "SYST1":
                        case "DIST1":
                        case "SYST2":
                        case "DIST2":
                            fltUpperValue = 400;
                            fltLowerValue = 0;
                            break;
                        case "PRES1":
                        case "PRES2":
                            fltUpperValue = 300;
                            fltLowerValue = -10;
                            break;
                    }
                    // The defaults are in mmHg, so a limit whose unit exactly matches the
                    // translated kPa string is scaled by the mmHg-to-kPa factor. For example, 400
                    // becomes about 53.33, 300 about 40.00 and -10 about -1.33.
                    if (String.Compare(strUnit, GlobalClasses.Translate("20304::kPa")) == 0)
                    {
                        fltUpperValue *= 0.13332237f;
                        fltLowerValue *= 0.13332237f;
                    }
                    // Each bound is checked again on its own and only an undefined bound is
                    // written.
                    if (!limitNew.get_Defined(ELimitValueType.ELV_Upper))
                        limitNew.set_value(ELimitValueType.ELV_Upper, fltUpperValue);
                    if (!limitNew.get_Defined(ELimitValueType.ELV_Lower))
                        limitNew.set_value(ELimitValueType.ELV_Lower, fltLowerValue);
                }
                // The limit is added whether or not default bounds were set.
                ist.AddLimit(limitNew);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Tells the view which limit keys the test has, each with a description, unit and operand
        /// XML. Each case defines all but its last key directly and leaves the last in strKey for
        /// the single DefineLimit after the switch. A test ID with no case reaches that call with
        /// empty key, description and unit. Cases 510 and 520 also reconcile the owner's standards
        /// with the channel selection.
        /// </summary>
        private void ParseLimitsToDialog(AxXLimitView xlv, int intTestID)
        {
            try
            {
                string strDescription = string.Empty;
                string strUnit = string.Empty;
                string strOperandXml = string.Empty;
                string strKey = string.Empty;

                string strKeys = string.Empty;
                string strRequiredKeys = string.Empty;

                int intIndex;
                int intIndex2;
                int intIndex3;
                int intIndex4;

                // Set new Description
                switch (intTestID)
                {
                    case 800: //PulseOx
                        strDescription = GlobalClasses.Translate("20613::SpO2");
                        strUnit = GlobalClasses.Translate("21066::%");
                        strKey = "SPO2";
                        // SPO2 is defined here because strKey and the other strings are then
                        // overwritten for HEARTRATE, which the call after the switch defines.
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        strDescription = GlobalClasses.Translate("20601::Heart Rate");
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        strKey = "HEARTRATE";
                        break;
                    case 300: //Ventilator
                        strDescription = GlobalClasses.Translate("20602::Rate");
                        strUnit = GlobalClasses.Translate("20660::brpm");
                        strKey = "RATE";
                        break;
                    case 210: //Pulse-oximeter external sensor
                        strDescription = GlobalClasses.Translate("20601::Heart Rate");
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        strKey = "HERA";
                        break;
                    case 220:
                    case 230:
                    case 240:
                    case 250: //HRbyEKGmo/HRbyEKG1/HRbyEKG2/HRbyEKG3
                        strDescription = GlobalClasses.Translate("20602::Rate");
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        // For test 220 this becomes the unit configured for the test; 230 to 250
                        // keep BPM.
                        UpdateUnits(ref strUnit);
                        strKey = "RATE";
                        break;
                    case 400: //Temperature
                        strDescription = GlobalClasses.Translate("20603::Temperature");
                        strUnit = GlobalClasses.Translate("20654::°C");
                        strKey = "TEMP";
                        break;
                    case 510: //Dual NIBP
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // Same channel rule as in CreateTestLimits: 1 for channel 1, 2 for channel
                        // 2, and any other value for both.
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                strDescription = GlobalClasses.Translate("20614::Systolic of channel 1");
                                strKey = "SYST1";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20615::Diastolic of channel 1");
                                strKey = "DIST1";
                                break;
                            case 2:
                                strDescription = GlobalClasses.Translate("20616::Systolic of channel 2");
                                strKey = "SYST2";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20617::Diastolic of channel 2");
                                strKey = "DIST2";
                                break;
                            default:
                                strDescription = GlobalClasses.Translate("20614::Systolic of channel 1");
                                strKey = "SYST1";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20615::Diastolic of channel 1");
                                strKey = "DIST1";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20616::Systolic of channel 2");
                                strKey = "SYST2";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20617::Diastolic of channel 2");
                                strKey = "DIST2";
                                break;
                        }

                        // strKeys lists the required keys, each followed by "|", so replacing
                        // "KEY|" removes exactly that entry. For example, with
                        // "SYST1|DIST1|SYST2|DIST2|" and a standard holding SYST1 and DIST2, the
                        // loop leaves "DIST1|SYST2|" as the keys still missing.
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                strKeys = "SYST1|DIST1|";
                                break;
                            case 2:
                                strKeys = "SYST2|DIST2|";
                                break;
                            default:
                                strKeys = "SYST1|DIST1|SYST2|DIST2|";
                                break;
                        }

                        // Reconciliation runs only when the global changed flag is set or no view
                        // has been initialised yet; otherwise the stored standards are left as
                        // they are.
                        if (GlobalData.__strLimitsChanged || !_boolLimitViewInit)
                        {
                            if ((_iteOwner.Limits != null) && (_iteOwner.Limits.Standards != null))
                            {
                                strRequiredKeys = strKeys;
                                // Walks the standards held by the owner's Limits object, not this
                                // object's private collection.
                                foreach (IStandard standard in _iteOwner.Limits.Standards)
                                {
                                    // Each standard starts again from the full required list,
                                    // because the loop below strips out the keys it finds.
                                    strKeys = strRequiredKeys;
                                    //Remove unnecessary Keys
                                    for (intIndex = standard.Limits.Count; intIndex >= 1; intIndex--)
                                    {
                                        // The index runs from Count down to 1 because the
                                        // collection is 1-based and removing the item at intIndex
                                        // only shifts items already visited. Each present key is
                                        // first struck from the missing list, then removed if it
                                        // belongs to the unused channel.
                                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                                        {
                                            // Only remove from subject 2
                                            case 1:
                                                // A key of the unused channel is never in the
                                                // required list, so the Replace does nothing for it
                                                // before it is removed.
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex).Key + "|", string.Empty);
                                                switch (standard.Limits.get_item(intIndex).Key)
                                                {
                                                    case "DIST2":
                                                        standard.Limits.Remove(intIndex);
                                                        break;
                                                    case "SYST2":
                                                        standard.Limits.Remove(intIndex);
                                                        break;
                                                }
                                                break;
                                            // Only remove from subject 1
                                            case 2:
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex).Key + "|", string.Empty);
                                                switch (standard.Limits.get_item(intIndex).Key)
                                                {
                                                    case "DIST1":
                                                        standard.Limits.Remove(intIndex);
                                                        break;
                                                    case "SYST1":
                                                        standard.Limits.Remove(intIndex);
                                                        break;
                                                }
                                                break;
                                            // Remove none
                                            default:
                                                // With both channels selected nothing is removed;
                                                // keys are only marked as present.
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex).Key + "|", string.Empty);
                                                break;
                                        }
                                    }

                                    // Set any missing keys
                                    if (strKeys.Split('|').Length > 1)
                                    {
                                        // Because each key ends with "|", Split leaves an empty
                                        // last element, so a length above 1 means at least one key
                                        // is missing and empty entries are skipped. For example,
                                        // "DIST1|" splits into "DIST1" and "", and only DIST1 is
                                        // stored, in the current unit.
                                        for (intIndex2 = 0; intIndex2 < strKeys.Split('|').Length; intIndex2++)
                                        {
                                            if (strKeys.Split('|')[intIndex2] != string.Empty)
                                                StoreLimit(standard, strKeys.Split('|')[intIndex2], strUnit, string.Empty);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Same pattern as test 510, with PRES1 and PRES2 as the only channel keys.
                    case 520: //Pressure
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                strDescription = GlobalClasses.Translate("20607::Pressure of Channel 1");
                                strKey = "PRES1";
                                break;
                            case 2:
                                strDescription = GlobalClasses.Translate("20608::Pressure of Channel 2");
                                strKey = "PRES2";
                                break;
                            default:
                                strDescription = GlobalClasses.Translate("20607::Pressure of Channel 1");
                                strKey = "PRES1";
                                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                                strDescription = GlobalClasses.Translate("20608::Pressure of Channel 2");
                                strKey = "PRES2";
                                break;
                        }

                        // The required list follows the same rule: "PRES1|", "PRES2|" or both.
                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                        {
                            case 1:
                                strKeys = "PRES1|";
                                break;
                            case 2:
                                strKeys = "PRES2|";
                                break;
                            default:
                                strKeys = "PRES1|PRES2|";
                                break;
                        }

                        // Same conditions as for test 510: a set changed flag or a view not yet
                        // initialised.
                        if (GlobalData.__strLimitsChanged || !_boolLimitViewInit)
                        {
                            if ((_iteOwner.Limits != null) && (_iteOwner.Limits.Standards != null))
                            {
                                strRequiredKeys = strKeys;
                                foreach (IStandard standard in _iteOwner.Limits.Standards)
                                {
                                    strKeys = strRequiredKeys;
                                    //Remove unnecessary Keys
                                    for (intIndex3 = standard.Limits.Count; intIndex3 >= 1; intIndex3--)
                                    {
                                        switch (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true))
                                        {
                                            // Only remove from subject 2
                                            case 1:
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex3).Key + "|", string.Empty);
                                                switch (standard.Limits.get_item(intIndex3).Key)
                                                {
                                                    case "PRES2":
                                                        standard.Limits.Remove(intIndex3);
                                                        break;
                                                }
                                                break;
                                            // Only remove from subject 1
                                            case 2:
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex3).Key + "|", string.Empty);
                                                switch (standard.Limits.get_item(intIndex3).Key)
                                                {
                                                    case "PRES1":
                                                        standard.Limits.Remove(intIndex3);
                                                        break;
                                                }
                                                break;
                                            // Remove none
                                            default:
                                                strKeys = strKeys.Replace(standard.Limits.get_item(intIndex3).Key + "|", string.Empty);
                                                break;
                                        }
                                    }

                                    // Set any missing keys
                                    if (strKeys.Split('|').Length > 1)
                                    {
                                        // A missing key is stored with the converted pressure unit
                                        // and no operand, as for test 510.
                                        for (intIndex4 = 0; intIndex4 < strKeys.Split('|').Length; intIndex4++)
                                        {
                                            if (strKeys.Split('|')[intIndex4] != string.Empty)
                                                StoreLimit(standard, strKeys.Split('|')[intIndex4], strUnit, string.Empty);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case 530: //Finger NIBP
                        // Test 530 defines all four keys whatever the channel selection, matching
                        // CreateTestLimits.
                        strDescription = GlobalClasses.Translate("20614::Systolic of channel 1");
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        strKey = "SYST1";
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        strDescription = GlobalClasses.Translate("20615::Diastolic of channel 1");
                        strKey = "DIST1";
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        strDescription = GlobalClasses.Translate("20616::Systolic of channel 2");
                        strKey = "SYST2";
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        strDescription = GlobalClasses.Translate("20617::Diastolic of channel 2");
                        strKey = "DIST2";
                        break;
                    case 540: //Continuous finger NIBP
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // Only a selection of 0 gives the channel 1 texts; any other value gives
                        // the channel 2 texts. Both branches use the keys SYST and DIST, so only
                        // the descriptions differ.
                        if (((ConfigurationData)_iteOwner.Configuration).ReturnRequiredData(true) == 0)
                        {
                            strDescription = GlobalClasses.Translate("20614::Systolic of channel 1");
                            strKey = "SYST";
                            xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                            strDescription = GlobalClasses.Translate("20615::Diastolic of channel 1");
                            strKey = "DIST";
                        }
                        else
                        {
                            strDescription = GlobalClasses.Translate("20616::Systolic of channel 2");
                            strKey = "SYST";
                            xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                            strDescription = GlobalClasses.Translate("20617::Diastolic of channel 2");
                            strKey = "DIST";
                        }
                        break;
                    case 600: //Osypka Cardiac Output
                        strDescription = GlobalClasses.Translate("20609::Cardiac Output");
                        strUnit = GlobalClasses.Translate("20655::L/min");
                        strKey = "CAOP";
                        break;
                    case 710: //SBP 
                        strDescription = GlobalClasses.Translate("20604::Systolic");
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        // This operand XML stays set for the remaining define calls of test 710,
                        // including MAP after the switch, to go with the "Y" operand stored by
                        // CreateTestLimits.
                        strOperandXml = "<op>Y</op>";
                        strKey = "SYST";
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        strDescription = GlobalClasses.Translate("20605::Diastolic");
                        strKey = "DIST";
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        
                        //HearRate limit should be in BPM
                        string strUnitHold = strUnit;
                        // The pressure unit is held aside so the heart-rate key can be defined in
                        // BPM.
                        strDescription = GlobalClasses.Translate("20601::Heart Rate");
                        strKey = "HEARTRATE";
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);
                        // Restoring the pressure unit gives MAP, defined after the switch, the
                        // same unit as the systolic and diastolic limits.
                        strUnit = strUnitHold;
                        
                        strDescription = GlobalClasses.Translate("20610::MAP");
                        strKey = "MAP";
                        break;
                    case 720: //LERA
                        strDescription = GlobalClasses.Translate("20611::Leak Rate");
                        strUnit = GlobalClasses.Translate("20656::mmHg/min");
                        UpdateUnits(ref strUnit);
                        strKey = "LERA";
                        break;
                    case 730: //mBCI
                    case 750: //WCompletion
                        strDescription = GlobalClasses.Translate("20606::Pressure");
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        UpdateUnits(ref strUnit);
                        strKey = "PRES";
                        break;
                }

                // Defines the last key left by the chosen case.
                xlv.DefineLimit(ref strKey, ref strDescription, ref strUnit, ref strOperandXml);

                // Clearing the global flag makes later calls skip reconciliation until it is set
                // again; an exception before this line leaves it set.
                GlobalData.__strLimitsChanged = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the view's key definitions for tests whose units or channel keys depend on the
        /// configuration: 220, 501 to 599, and 701 to 799 except 740. Any other test, or a missing
        /// view or owner, leaves the view as it is. For example, TestID 600 or 740 does nothing.
        /// </summary>
        internal void RefreshLimits()
        {
            try
            {
                if ((_xlvLimitView != null) && (_iteOwner != null))
                {
                    if ((_iteOwner.TestID == 220) ||
                        ((_iteOwner.TestID > 500) && (_iteOwner.TestID < 600)) ||
                        ((_iteOwner.TestID > 700) && (_iteOwner.TestID < 800) && (_iteOwner.TestID != 740)))
                    {
                        try
                        {
                            // Clearing first keeps keys from an earlier channel selection out of
                            // the view. Errors in these three calls are swallowed without a
                            // message by the empty catch.
                            _xlvLimitView.ClearKeys();
                            ParseLimitsToDialog(_xlvLimitView, _iteOwner.TestID);
                            // The view is then given this object so it can show the stored limit
                            // data for the new keys.
                            _xlvLimitView.ShowLimitData(this);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Turns a default unit into the one the owner's configuration uses: for test 220, BPM
        /// becomes the unit of the performance wave (GetTestUnit); for IBP (501–599) and NIBP
        /// (701–799) with the pressure unit set to kPa (1), mmHg becomes kPa and mmHg/min
        /// becomes kPa/min. Any other unit or test keeps the unit given.
        /// </summary>
        internal void UpdateUnits(ref string strUnit)
        {
            try
            {
                // The configuration must be a ConfigurationData; a failed cast or a missing owner
                // ends in the catch and leaves strUnit unchanged.
                ConfigurationData cdConfig = (ConfigurationData)_iteOwner.Configuration;
                int intTestID = _iteOwner.TestID;
                if (intTestID == 220)
                {
                    // Only a unit that exactly matches translated BPM is replaced; any other unit
                    // passed for test 220 is kept.
                    if (String.Compare(strUnit, GlobalClasses.Translate(LanguageConstants.LIDG_BPM)) == 0)
                        strUnit = cdConfig.GetTestUnit(intTestID);
                }
                else if (((intTestID > 500) && (intTestID < 600)) || ((intTestID > 700) && (intTestID < 800)))
                {
                    // ReturnRequiredData(false) reads the pressure unit setting, unlike the
                    // channel selection that ParseLimitsToDialog and CreateTestLimits read with
                    // true.
                    if (cdConfig.ReturnRequiredData(false) == 1)
                    {
                        // The per-minute case joins two translated strings, so the result is the
                        // kPa text directly followed by the per-minute text.
                        if (String.Compare(strUnit, GlobalClasses.Translate(LanguageConstants.LIDG_MMHG)) == 0)
                            strUnit = GlobalClasses.Translate(LanguageConstants.LIDG_KPA);
                        else if (String.Compare(strUnit, GlobalClasses.Translate(LanguageConstants.LIDG_MMHGMIN)) == 0)
                            strUnit = GlobalClasses.Translate(LanguageConstants.LIDG_KPA) + GlobalClasses.Translate(LanguageConstants.LIDG_PERMIN);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        internal void UpdateStandardsCollection(bool fUpdateKeys)
        {
        }

        private object UpdateStandardKeys(IStandard istChanStandard,
                                          IStandard istOrgStandard)
        {
            try
            {
                return null;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// The guard makes repeated calls harmless; disposing only drops the reference to the
        /// standards collection, and nothing else is released here.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (!_boolDispose)
            {
                if (boolDisposing)
                {
                    if (_iscStandards != null)
                        _iscStandards = null;
                }
            }
            _boolDispose = true;
        }

        private bool _boolDispose = false;

        #region ILimitData Members
        /// <summary>
        /// Same value as LimitHasDialog, as set by the constructor and Initialize.
        /// </summary>
        bool ILimitData.HasDialog
        {
            get { return _boolHasDialog; }
        }

        /// <summary>
        /// Null until Initialize has been called.
        /// </summary>
        ITestElement ILimitData.Owner
        {
            get { return _iteOwner; }
        }

        /// <summary>
        /// May be null; see the rules on the field.
        /// </summary>
        IStandardColl ILimitData.Standards
        {
            get { return _iscStandards; }
        }

        /// <summary>
        /// Creates a fresh LimitData and copies standards and dialog flags into it through
        /// CopyCloneData. The clone has no owner, so the caller must initialise it before anything
        /// that reads the owner. Returns null only after a shown exception.
        /// </summary>
        ILimitData ILimitData.Clone()
        {
            try
            {
                ILimitData iReturnValue = null;
                LimitData ldNew = null;

                ldNew = new LimitData();
                ldNew.CopyCloneData(this);

                iReturnValue = ldNew;

                return iReturnValue;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Returns null when this object has no dialog. Otherwise it creates the XLimitView setup
        /// control, defines its keys, marks the view as initialised and initialises the dialog with
        /// this object.
        /// </summary>
        IDialog ILimitData.CreateDialog()
        {
            try
            {
                Dialog dlgNew = null;
                if (_boolHasDialog)
                {
                    dlgNew = new Dialog();
                    _xlvLimitView = (AxXLimitView)dlgNew.CreateSetupCtl("XLimitView");

                    if (_xlvLimitView != null)
                    {
                        // Parsing runs while _boolLimitViewInit is still false, so the first
                        // dialog for tests 510 and 520 always reconciles the owner's standards.
                        ParseLimitsToDialog(_xlvLimitView, _iteOwner.TestID);
                        _boolLimitViewInit = true;
                        dlgNew.Initialize(this);
                    }
                    else
                    {
                        // Without a view the dialog is closed and null is returned instead of a
                        // half-built dialog.
                        dlgNew.Close();
                        dlgNew = null;
                    }
                }

                return dlgNew;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// The plug-in gets the first chance to supply a standard for this test. Only when it
        /// returns null is a new built-in standard created and filled with the test's default
        /// limits.
        /// </summary>
        IStandard ILimitData.CreateStandard(ref string strAlphaName, ref string strCompleteName)
        {
            try
            {
                IStandard iReturnValue = null;
                bool fFound = false;

                iReturnValue = GlobalClasses.PlugInPointer.CreateStandard(_iteOwner.TestID,
                    strAlphaName, strCompleteName);

                if (iReturnValue == null)
                {
                    iReturnValue = new CStandardClass();
                    iReturnValue.Initialize(ref strAlphaName, ref strCompleteName,
                        EStandardType.EST_Ansur);
                    CreateTestLimits(iReturnValue, _iteOwner.TestID);
                }


                // The standard goes into the collection unless one with the same complete name is
                // already there; the alpha name plays no part in this check.
                if (iReturnValue != null)
                {
                    if (_iscStandards == null)
                        _iscStandards = new CStandardCollClass();

                    fFound = false;
                    foreach (IStandard ist in _iscStandards)
                    {
                        if (iReturnValue.CompleteName == ist.CompleteName)
                        {
                            fFound = true;
                            break;
                        }
                    }
                    if (!fFound)
                    {
                        _iscStandards.Add(iReturnValue);
                    }
                }

                // When a standard with the same complete name already existed, the returned object
                // is the new one, not the one kept in the collection.
                return iReturnValue;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// Passes the work to the collection's IStandardColl2 side. A null collection casts to
        /// null, so the result is null with no standards.
        /// </summary>
        IStandardColl ILimitData.FindFailedStandards(IMeasurement imeMeas,
            IStandardColl iscSelected)
        {
            try
            {
                IStandardColl iReturnValue = null;
                IStandardColl2 isc2 = (IStandardColl2)_iscStandards;

                iReturnValue = null;
                if (isc2 != null)
                    iReturnValue = isc2.FindFailedStandards(imeMeas, iscSelected);

                return iReturnValue;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }


            return null;
        }

        string ILimitData.get_Description()
        {
            return _strDescription;
        }

        /// <summary>
        /// Replaces any current standards with those read from ixeIn. An empty result is stored as
        /// null, so the rest of the class sees no standards the same way however it came about.
        /// </summary>
        void ILimitData.Load(IXmlElement ixeIn, IProgress iprLog)
        {
            try
            {
                _iscStandards = new CStandardCollClass();
                _iscStandards.Load(ixeIn, iprLog);

                if (_iscStandards.Count == 0)
                    _iscStandards = null;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        /// <summary>
        /// Does not write to the report; it copies the standards into the global
        /// GlobalData.__istStandard array in collection order. The foreach only counts the items:
        /// the array is 0-based and get_item is 1-based, so for three standards slots 0 to 2 get
        /// items 1 to 3. With no standards the global array is left as it was.
        /// </summary>
        void ILimitData.PrintReport(IAnsurReport iarReport, ITestSetup itsSetup)
        {
            try
            {
                int intIndex = 0;
                if ((_iscStandards != null) && (_iscStandards.Count > 0))
                {
                    GlobalData.__istStandard = new IStandard[_iscStandards.Count];
                    string strAlphaName;
                    string strCompleteName;
                    foreach (IStandard ist in _iscStandards)
                    {
                        strAlphaName = string.Empty;
                        strCompleteName = string.Empty;
                        GlobalData.__istStandard[intIndex] = _iscStandards.get_item(
                            intIndex + 1, ref strAlphaName, ref strCompleteName);
                        intIndex++;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        void ILimitData.set_Description(ref string strValue)
        {
            _strDescription = strValue;
        }

        /// <summary>
        /// Points the references inside the stored standards at the current owner; the progress log
        /// is not passed on.
        /// </summary>
        void ILimitData.UpdateLimits(IProgress iprLog)
        {
            try
            {
                _iscStandards.UpdateReferences(_iteOwner);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Must be called before most other members. A test ID of 0 turns the dialog off whatever
        /// fHasDialog says.
        /// </summary>
        internal void Initialize(ITestElement iteOwner, bool fHasDialog)
        {
            try
            {
                _iteOwner = iteOwner;
                _boolHasDialog = fHasDialog;
                if (iteOwner.TestID == 0)
                    _boolHasDialog = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                        exc.Message + Environment.NewLine +
                        exc.Source + Environment.NewLine +
                        exc.StackTrace);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Runs the shared dispose path and suppresses finalization, as in the standard dispose
        /// pattern.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
