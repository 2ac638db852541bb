/*
 * Holds one measurement (key, description, unit, value, preset value, value type and pass/fail
 * status) and exposes it to the host through IMeasurement, IMeasurement2 and ICollKey. Load fills
 * the fields from an XML element and Save writes the same set back; value and status go through
 * the shared GlobalData.XML helper in both directions. Limit values come from standards:
 * FindHiLoLimits scans a standard's limits for this key and keeps the lowest MIN or highest MAX.
 * GetLimitValue formats that result, and CreateReportBody puts it into pipe-separated report rows.
 * UpdateStatus recomputes the status only after UpdateValue has been set to true, and most methods
 * show exceptions in a message box instead of letting them propagate.
 */
using AnsurTypeLib;
using System;
using System.Windows.Forms;

namespace AnsurProSimPlugIn
{
    [Serializable()]
    internal class MeasurementData : IMeasurement, IMeasurement2, ICollKey, IDisposable
    {
        private string _strKeyValue = string.Empty;     // Key value to keep track of measurement value
        private string _strDescription = string.Empty;  // Measurement description
        private string _strUnit = string.Empty;         // Measurement unit
        private string _strFailedStd = string.Empty;    // Failed standard
        private string _strValueFormat = string.Empty;  // Format specifyer, applied to this measurement data

        /// <summary>
        /// Starts as RVT_VALUE, which SupportsLimit accepts; a Value element in Load or a call to
        /// Initialize can replace it.
        /// </summary>
        private EResultValueType _ervValType = EResultValueType.RVT_VALUE;
        private object _objValue;   // Measurement value
        private object _objPresetVal;       // Preset value according to standard
        private Boolean _boolVisible = true;    // Visible status
        /// <summary>
        /// Stays RES_DISABLED until Load reads a Status element, the Status setter is used or
        /// UpdateStatus recomputes it.
        /// </summary>
        private EResultStatus _ersStatus = EResultStatus.RES_DISABLED;
        /// <summary>
        /// Set by Dispose so the held values are cleared at most once.
        /// </summary>
        private Boolean _boolDispose = false;
        /// <summary>
        /// Gate read by UpdateStatus and set through UpdateValue; while false, UpdateStatus leaves
        /// the status as it is.
        /// </summary>
        private Boolean _boolUpdStat = false;   // Update status

        /// <summary>
        /// Explicit implementation, so it is only reachable through an IDisposable reference (for
        /// example a using block); it drops the value and preset objects through Dispose(true).
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region IMeasurement Implemented properties
        // Measurement Description
        String IMeasurement.Description
        {
            get
            {
                return _strDescription;
            }
        }
        // Contains flag information like visibility and status
        String IMeasurement.Flags
        {
            get
            {
                return string.Empty;
            }
        }
        String IMeasurement.Key
        {
            get { return this._strKeyValue; }
        }
        /// <summary>
        /// Same text as Key, so limits are matched to this measurement by its measurement key.
        /// </summary>
        String IMeasurement.LimitKey
        {
            get { return this._strKeyValue; }
        }
        // Preset value - only available in ealier configuration and test library file versions
        object IMeasurement.PresetValue { get { return this._objPresetVal; } }
        // Measurement calculated status - RVS_FAILED or RVS_PASSED
        EResultStatus IMeasurement.Status { get { return this._ersStatus; } }
        string IMeasurement.ToolTipText
        {
            get
            {
                return string.Empty;
            }
        }
        String IMeasurement.Unit
        {
            get
            {
                return _strUnit;
            }
        }
        // Measurement value
        Object IMeasurement.value { get { return this._objValue; } }
        String IMeasurement.ValueFormat { get { return this._strValueFormat; } }
        // Measurement value type
        EResultValueType IMeasurement.ValueType { get { return this._ervValType; } }
        #endregion

        #region IMeasurment Implemented Methods
        //<summary> Method to load an IMeasurment element content from its corresponding XML format </summary>
        //<param name="ixeIn"> reference to an IXMLElement containg the IMeasurement elements in XML format </param>
        void IMeasurement.Load(IXmlElement ixeIn, IProgress iprLog)
        {
            try
            {
                IXmlNodeList ixnlNodes = null;
                IXmlElement ixeMeasurement = null;
                // Held in a variable because the interop signature takes the name by ref, and a
                // literal can't be passed by ref.
                string strAttrValue = "Key";

                _strKeyValue = ixeIn.getAttribute(ref strAttrValue);
                ixnlNodes = ixeIn.childNodes;
                // Child tags not listed below are ignored, and a repeated tag overwrites what an
                // earlier one set.
                for (int i = 0; i <= (ixnlNodes.length - 1); i++)
                {
                    ixeMeasurement = (IXmlElement)ixnlNodes.get_item(i);

                    switch (ixeMeasurement.tagName)
                    {
                        case "Description":
                            _strDescription = ixeMeasurement.Text;
                            break;
                        // The preset is kept as raw text; FindHiLoLimits converts it to a number
                        // only when a calculated limit is asked for.
                        case "PresetValue":
                            {
                                string strVal = string.Empty;
                                strVal = ixeMeasurement.Text;

                                _objPresetVal = strVal;
                            }
                            break;
                        // The helper starts from the current type and may replace both the value
                        // and the type through the ref arguments. The value is then passed through
                        // GlobalClasses.OSSpecificData before the new type is stored.
                        case "Value":
                            EResultValueType ervType = _ervValType;
                            ansurCore._GMetronXML xmlCls = (ansurCore._GMetronXML)GlobalData.XML;
                            xmlCls.XmlLoadValue(ixeMeasurement, ref _objValue, ref ervType);
                            GlobalClasses.OSSpecificData<object>(ref this._objValue);
                            _ervValType = ervType;
                            break;
                        case "Unit": _strUnit = ixeMeasurement.Text; break;
                        // The error text filled in by XmlLoadStatus is discarded; only the status
                        // is kept.
                        case "Status":
                            {
                                String strErrString = null;
                                EResultStatus ersStatus = _ersStatus;
                                xmlCls = (ansurCore._GMetronXML)GlobalData.XML;
                                xmlCls.XmlLoadStatus(ixeMeasurement, ref ersStatus, ref strErrString);
                                _ersStatus = ersStatus;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, and fields read before it keep their new values.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        // Method to save an IMeasurement element content to XML format
        IXmlElement IMeasurement.Save(IXmlDocument ixdOwner)
        {
            try
            {
                IXmlElement ixeMeasurement = null;
                IXmlElement ixeChild = null;
                // Builds a Measurement element with a Key attribute. Description and PresetValue
                // are always appended, Value and Status only when the helper returns an element,
                // and Unit only when it is non-empty.
                string strName = "Measurement";

                ixeMeasurement = ixdOwner.createElement(ref strName);

                strName = "Key";
                ixeMeasurement.setAttribute(ref strName, ref _strKeyValue);
                strName = "Description";
                ixeMeasurement.AppendTextElement(ref strName, ref _strDescription);
                strName = "PresetValue";
                // A null preset is written as empty text, and Load reads it back as a string
                // rather than null.
                string presetValue = string.Empty;
                if (_objPresetVal != null)
                {
                    presetValue = _objPresetVal.ToString();
                }
                ixeMeasurement.AppendTextElement(ref strName, ref presetValue);

                ixeChild = ((ansurCore._GMetronXML)GlobalData.XML).XmlSaveValue(ixdOwner, ref _objValue, this._ervValType);
                if (ixeChild != null)
                    ixeMeasurement.appendChild(ixeChild);

                if (_strUnit.Length > 0)
                {
                    strName = "Unit";
                    ixeMeasurement.AppendTextElement(ref strName, ref _strUnit);
                }

                strName = null;
                ixeChild = ((ansurCore._GMetronXML)GlobalData.XML).XmlSaveStatus(ixdOwner, _ersStatus, ref strName);
                if (ixeChild != null)
                    ixeMeasurement.appendChild(ixeChild);

                if (ixeMeasurement.hasChildNodes())
                    return ixeMeasurement;
                else
                    return ixeMeasurement;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            // Reached only when an exception was caught above.
            return null;
        }
        #endregion

        #region IMeasurement2 Implemented properties/Methods
        // Method to calculate the limit value from this measurement
        float IMeasurement2.CalculateLimitValue(ILimit ilm, ELimitValueType elvHiLo)
        {
            try
            {
                // ILimit3 limits are computed from the measured value. Other limits return their
                // stated value for the requested side.
                if (ilm is ILimit3)
                {
                    float fltVal = 0;
                    try
                    {
                        // Non-numeric values fall back to 0. For example "12.5" gives 12.5, while
                        // "-" throws, is caught and leaves 0.
                        fltVal = Convert.ToSingle(_objValue);
                    }
                    catch { }
                    return ((ILimit3)ilm).CalculateLimitValue(fltVal, elvHiLo);
                }
                else return ilm.get_value(elvHiLo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return 0;
        }

        // Method to get the limit value from the measurement 
        Object IMeasurement2.GetLimitValue(IStandard ist, ELimitValueType elvHiLo, EGetValueFormatFlag effFormat)
        {
            try
            {
                float fltVal = 0;
                Boolean boolDef = false;
                Boolean boolCalc = false;
                string strVal = string.Empty;
                string strLimitVal = string.Empty;

                // GVFF_CALCULATED makes FindHiLoLimits compute ILimit3 limits from the preset
                // value instead of using stated values.
                boolCalc = (((effFormat & EGetValueFormatFlag.GVFF_CALCULATED) == 0) ? false : true);
                FindHiLoLimits(elvHiLo, ist, boolCalc, ref boolDef, ref fltVal, ref strLimitVal);
                // When a limit was found, strLimitVal holds the unit. For example fltVal 4.5 with
                // format "0.00", GVFF_VALUE and GVFF_UNIT set and unit "mm" gives "4.50 mm".
                if (boolDef == true)
                {
                    if ((effFormat & EGetValueFormatFlag.GVFF_VALUE) != 0)
                    {
                        if (_strValueFormat.Trim().Length == 0)
                            strVal = Convert.ToString(fltVal);
                        else
                            strVal = fltVal.ToString(_strValueFormat);
                        if ((effFormat & EGetValueFormatFlag.GVFF_UNIT) != 0)
                            strVal = strVal.Insert(strVal.Length, " ") + strLimitVal;
                        return strVal;
                    }
                }
                else
                {
                    // With no usable limit, strLimitVal is empty or holds the stated limit text
                    // left by the calculated path. Text with a dot is reshaped to three decimals,
                    // so "2.5" becomes "2.500"; text that fails to parse is returned unchanged.
                    try
                    {
                        if (strLimitVal.Contains("."))
                        {
                            float flt = float.Parse(strLimitVal);
                            strLimitVal = flt.ToString("0.000");
                        }
                    }
                    catch { }
                    return strLimitVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            // Also returned when a limit is defined but GVFF_VALUE was not requested.
            return null;
        }

        // Method to get the measurement value
        object IMeasurement2.GetResultValue(EGetValueFormatFlag effFormat)
        {
            try
            {
                string strVal = string.Empty;

                // Without GVFF_VALUE the method returns null. The unit is appended only when
                // requested and non-empty, so "12.5" with "mm" gives "12.5 mm".
                if ((effFormat & EGetValueFormatFlag.GVFF_VALUE) != 0)
                {
                    strVal = Convert.ToString(_objValue);
                    // Apply unit
                    if (((effFormat & EGetValueFormatFlag.GVFF_UNIT) != 0) && _strUnit.Length > 0)
                        strVal = strVal + " " + _strUnit;
                    return strVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }

        // Method to check if this measurement supports limit
        Boolean IMeasurement2.SupportsLimit(ELimitValueType elvHiLo)
        {
            try
            {
                // The requested side is not used; only the value type decides.
                return (((_ervValType == EResultValueType.RVT_VALUE) || (_ervValType == EResultValueType.RVT_RANGELESSVALUE)) ? true : false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return false;
        }

        // Method to validate the measurement against limits defined by the specified standard
        EResultStatus IMeasurement2.ValidateLimits(IStandard ist)
        {
            // Stays RES_DISABLED if no limit in the standard carries this measurement's key.
            EResultStatus ersVal = EResultStatus.RES_DISABLED;
            try
            {
                if (ist.Limits != null)
                {
                    // CheckLimitVal returns only PASSED or FAILED. The loop stops at the first
                    // matching limit that passes, so the result is PASSED if any matching limit
                    // passes and FAILED only if every matching one fails.
                    foreach (ILimit iltVal in ist.Limits)
                    {
                        if (iltVal.Key.Equals(((IMeasurement)this).Key))
                        {
                            ersVal = CheckLimitVal(iltVal);
                            if (ersVal == EResultStatus.RES_PASSED)
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return ersVal;
        }
        #endregion

        #region CollectionElement property and Initialize methods
        // Description
        internal string Description { get { return _strDescription; } set { _strDescription = value; } }  // Property to set/get the measurement description of the measurement
        // Key Value
        internal string Key { get { return _strKeyValue; } set { _strKeyValue = value; } }
        // Value Type: can be enumeration otherwise string, all numeric values must be handled explicitly as number since they need to be formatted
        internal EResultValueType ValueType { get { return _ervValType; } set { _ervValType = value; } }
        // Value Format
        internal string ValueFormat { get { return _strValueFormat; } set { _strValueFormat = value; } }
        // Unit
        internal string Unit { get { return _strUnit; } }
        // Status
        internal EResultStatus Status { get { return _ersStatus; } set { _ersStatus = value; } }
        // Preset Value
        internal object PresetValue { get { return _objPresetVal; } set { _objPresetVal = value; } }
        // Measured value
        internal object Value { get { return _objValue; } set { _objValue = value; } }

        internal string CreateReportBody(IAnsurReport iarReport)
        {
            try
            {
                // When the report asks for failing measurements only, rows are built only for
                // RES_FAILED; other measurements get an empty string.
                if (!Convert.ToBoolean((iarReport.IncludeFlag & (int)EReportInclude.RI_FAILING_MEAS)) || _ersStatus == EResultStatus.RES_FAILED)
                {
                    // Rows are fields separated by "|" and ended by ";", with the description
                    // indented by six spaces.
                    string strMeas = "      " + _strDescription;
                    string strUnit = _strUnit;
                    string strFailedStand = string.Empty;
                    string strTarget = string.Empty;
                    string strResult = string.Empty;
                    string strMinLimit = string.Empty;
                    string strMaxLimit = string.Empty;


                    // Boolean results are compared case-sensitively with "Pass": anything else
                    // prints the Fail text. The row then has an empty target and unit.
                    if (_ervValType == EResultValueType.RVT_BOOL)
                    {
                        if (_objValue != null)
                        {
                            if (string.Compare(_objValue.ToString(), "Pass") == 0)
                                strResult = GlobalClasses.Translate("20809::Pass");
                            else
                                strResult = GlobalClasses.Translate("20810::Fail");
                            strUnit = string.Empty;

                            return "|" + strMeas + "|" + strTarget + "|" + strResult + "|" + strUnit + ";";
                        }
                    }
                    else if (_objValue != null)
                        strResult = Convert.ToString(_objValue);
                    else
                        return string.Empty;

                    strTarget = Convert.ToString(_objPresetVal);
                    // Each standard with a limit carrying this key adds a row with calculated min
                    // and max limits and the standard's CompleteName. Without RI_STANDARDS, a
                    // single row without limits is returned.
                    if (Convert.ToBoolean((iarReport.IncludeFlag & (int)EReportInclude.RI_STANDARDS)))
                    {
                        string strRet = string.Empty;
                        for (int i = 0; i < GlobalData.__istStandard.Length; i++)
                        {
                            if (GlobalData.__istStandard[i].Limits != null)
                            {
                                foreach (ILimit iltLimit in GlobalData.__istStandard[i].Limits)
                                {
                                    if (string.Compare(iltLimit.Key, _strKeyValue) == 0)
                                    {
                                        float fltVal = 0;
                                        Boolean boolDef = false;
                                        // strUnit is passed as the limit-text argument, so the
                                        // unit column takes whatever FindHiLoLimits writes there.
                                        FindHiLoLimits(ELimitValueType.LVT_MIN, GlobalData.__istStandard[i], true, ref boolDef, ref fltVal, ref strUnit);
                                        if (boolDef == true)
                                            strMinLimit = fltVal.ToString();
                                        fltVal = 0;
                                        boolDef = false;
                                        FindHiLoLimits(ELimitValueType.LVT_MAX, GlobalData.__istStandard[i], true, ref boolDef, ref fltVal, ref strUnit);
                                        if (boolDef == true)
                                            strMaxLimit = fltVal.ToString();

                                        strFailedStand = GlobalData.__istStandard[i].CompleteName;
                                        // On the last standard the accumulated rows plus this one
                                        // are returned at once. For example, with three standards
                                        // matching at 0 and 2, the row from 0 is kept in strRet
                                        // and returned together with the row from 2.
                                        if (i == GlobalData.__istStandard.Length - 1)
                                            return strRet + "|" + strMeas + "|" + strTarget + "|" + strResult + "|" + strUnit + "|" + strMinLimit + "|" + strMaxLimit + "|" + strFailedStand + ";";
                                        else
                                        {
                                            strRet = strRet + "|" + strMeas + "|" + strTarget + "|" + strResult + "|" + strUnit + "|" + strMinLimit + "|" + strMaxLimit + "|" + strFailedStand + ";";
                                            // After the first row, later rows repeat only the
                                            // target and the standard name, and the unit and
                                            // limits are filled again from the next scan.
                                            strMeas = string.Empty;
                                            strResult = string.Empty;
                                            strUnit = string.Empty;
                                            strMinLimit = string.Empty;
                                            strMaxLimit = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                        // Reached after all standards are scanned.
                        if (strRet.Length > 0)
                            return strRet;
                        return "|" + strMeas + "|" + strTarget + "|" + strResult + "|" + strUnit + ";";
                    }
                    else
                        return "|" + strMeas + "|" + strTarget + "|" + strResult + "|" + strUnit + ";";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets key, description, preset, unit and type; value, status and format are left as they
        /// are. Apart from Load, this is the only place the unit is set, because the Unit property
        /// has no setter.
        /// </summary>
        internal void Initialize(String strKeyVal, string strDescVal, string strUnitVal, EResultValueType ervtVal,
                            object PresetValue)
        {
            this._strKeyValue = strKeyVal;
            this._strDescription = strDescVal;
            this._objPresetVal = PresetValue;
            this._strUnit = strUnitVal;
            this._ervValType = ervtVal;
        }
        #endregion

        internal EResultStatus UpdateStatus(ILimitData ildLimits, IStandardColl iscStandard)
        {
            // Status is set to PASSED after the UpdateValue check, so a measurement not flagged
            // for update keeps its status while the method returns RES_DISABLED.
            try
            {
                IStandardColl iscFail = null;
                if (_boolUpdStat == false)
                    return EResultStatus.RES_DISABLED;
                _ersStatus = EResultStatus.RES_PASSED;
                // A non-empty collection of failed standards marks the measurement failed. A null
                // or empty one keeps PASSED, and so does an exception thrown here.
                iscFail = ildLimits.FindFailedStandards(this, iscStandard);
                if (iscFail != null)
                {
                    if (iscFail.Count > 0)
                        _ersStatus = EResultStatus.RES_FAILED;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return _ersStatus;
        }

        internal Boolean UpdateValue { get { return _boolUpdStat; } set { _boolUpdStat = value; } }

        internal Boolean MeasurementVisible { get { return _boolVisible; } set { _boolVisible = value; } }


        #region Private helper methods
        // Find global min and max limit values for this measurement
        private void FindHiLoLimits(ELimitValueType elvHiLo, IStandard iscStd, Boolean boolCalc, ref Boolean boolDef, ref float fltVal, ref string strLimitVal)
        {
            try
            {
                string strVal = string.Empty;
                string strUnit = string.Empty;
                Boolean boolCalculate = false;

                // Returning here leaves the ref arguments as the caller passed them, so boolDef
                // stays false.
                if (iscStd.Limits == null)
                    return;
                foreach (ILimit iltVal in iscStd.Limits)
                {
                    // Case-sensitive key match; limits with other keys and undefined sides are
                    // skipped.
                    if (string.Compare(((IMeasurement)this).Key, iltVal.Key) == 0)
                    {
                        if (iltVal.get_Defined(elvHiLo))
                        {
                            if (boolCalc == true && iltVal is ILimit3)
                            {
                                // The stated limit text is stored first; GetLimitValue falls back
                                // to it when no calculated value is counted.
                                strLimitVal = Convert.ToString(iltVal.get_value(elvHiLo));

                                if (_objPresetVal != null)
                                    GlobalClasses.OSSpecificData<object>(ref _objPresetVal);
                                string presetValue = string.Empty;
                                if (_objPresetVal != null)
                                    presetValue = _objPresetVal.ToString();
                                // The limit is computed from the preset only when the preset has
                                // text. For example a preset of "10" gives CalculateLimitValue(10,
                                // side); an empty preset leaves this limit uncounted unless an
                                // earlier one was calculated.
                                if (!string.IsNullOrEmpty(presetValue))
                                {
                                    strVal = Convert.ToString(((ILimit3)iltVal).CalculateLimitValue((float)Convert.ToSingle(_objPresetVal), elvHiLo));
                                    boolCalculate = true;
                                }
                                strUnit = _strUnit;
                            }
                            else
                            {
                                strVal = Convert.ToString(iltVal.get_value(elvHiLo));
                                strUnit = _strUnit;
                            }
                            // A stated limit counts when no calculation was asked; boolCalculate
                            // stays true once set, so after the first calculated limit the stated
                            // values of later limits are compared too.
                            if (boolCalculate || !boolCalc)
                            {
                                // A value is taken the first time; after that the lower value
                                // wins for MIN and the higher value wins for MAX.
                                if (boolDef == false)
                                {
                                    // Convert.ToSingle throws on non-numeric text, which ends the
                                    // scan in the catch below and keeps what was found so far. The
                                    // unit here replaces the stated limit text in strLimitVal. For
                                    // MIN limits 5, 3 and 4 the result is 3.
                                    fltVal = Convert.ToSingle(strVal);
                                    boolDef = true;
                                    strLimitVal = strUnit;
                                }
                                else if ((elvHiLo == ELimitValueType.LVT_MIN) && (Convert.ToSingle(strVal) < fltVal))
                                {
                                    fltVal = Convert.ToSingle(strVal);
                                    boolDef = true;
                                    strLimitVal = strUnit;
                                }
                                else if ((elvHiLo == ELimitValueType.LVT_MAX) && (Convert.ToSingle(strVal) > fltVal))
                                {
                                    fltVal = Convert.ToSingle(strVal);
                                    strLimitVal = strUnit;
                                    boolDef = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        // Check if measurement value is inside limits
        private EResultStatus CheckLimitVal(ILimit ilmLimit)
        {
            try
            {
                float fltMinLim = 0;
                float fltMaxLim = 0;
                float fltVal = 0;
                // A value of "-" is reported as PASSED without checking any limits.
                if (string.Compare(Convert.ToString(_objValue), "-") != 0) // Only check the limits if the measurement value is not "-"
                {
                    try
                    {
                        // Non-numeric values are compared as 0.
                        fltVal = Convert.ToSingle(_objValue);
                    }
                    catch { }
                    // Both sides go through CalculateLimitValue, so ILimit3 limits are computed
                    // from the measured value.
                    fltMinLim = ((IMeasurement2)this).CalculateLimitValue(ilmLimit, ELimitValueType.LVT_MIN);
                    fltMaxLim = ((IMeasurement2)this).CalculateLimitValue(ilmLimit, ELimitValueType.LVT_MAX);

                    if ((ilmLimit.get_Defined(ELimitValueType.LVT_MIN)) && fltMinLim < fltVal)
                        return EResultStatus.RES_FAILED;
                    if ((ilmLimit.get_Defined(ELimitValueType.LVT_MAX)) && fltMaxLim > fltVal)
                        return EResultStatus.RES_FAILED;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            // Also returned after a caught exception.
            return (EResultStatus.RES_PASSED);
        }

        // Dispose method that handles the disposing of unmanaged and managed resources
        private void Dispose(Boolean boolDisposing)
        {
            // After the first call the flag is set, so later calls change nothing; a call with
            // false sets the flag without clearing the values.
            if (_boolDispose == false)
            {
                if (boolDisposing == true)
                {
                    // Release held values
                    if (_objPresetVal != null)
                        _objPresetVal = null;
                    if (_objValue != null)
                        _objValue = null;
                }
            }
            _boolDispose = true;
        }
        #endregion

        #region ICollKey Members

        /// <summary>
        /// Same key as IMeasurement.Key, so collection lookups and limit matching use one value.
        /// </summary>
        string ICollKey.Key
        {
            get { return _strKeyValue; }
        }

        #endregion
    }
}
