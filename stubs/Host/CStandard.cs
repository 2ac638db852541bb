// Stand-in for the host program's limits and standards (type library ansurCore, coclasses CLimit,
// CStandard and CStandardColl). A standard holds limits; a limit holds a lower and an upper value
// for one measurement key. Every limit is absolute: its operands are kept and saved, not
// interpreted, so a calculated limit is the stated one. The host keeps no library of standards,
// so there is nothing for UpdateReferences to re-link.
//
// Saved form: <Limits><Standard AlphaName CompleteName Type><Limit Key Unit Subject LowerOp
// UpperOp [Lower] [Upper]/>...</Standard>...</Limits>
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using AnsurTypeLib;

namespace ansurCore
{
    public class CLimitClass : ILimit3
    {
        private string _strKey = string.Empty;
        private string _strUnit = string.Empty;
        private string _strKeySubject = string.Empty;
        private readonly string[] _astrOperand = { string.Empty, string.Empty };
        private readonly float[] _afltValue = new float[2];
        private readonly bool[] _aboolDefined = new bool[2];

        public string Key
        {
            get { return _strKey; }
        }

        public string Unit
        {
            get { return _strUnit; }
        }

        public void Initialize(string strKey, string strUnit, string strKeySubject, string strOperand)
        {
            _strKey = strKey ?? string.Empty;
            _strUnit = strUnit ?? string.Empty;
            _strKeySubject = strKeySubject ?? string.Empty;
            _astrOperand[(int)ELimitValueType.ELV_Lower] = strOperand ?? string.Empty;
            _astrOperand[(int)ELimitValueType.ELV_Upper] = strOperand ?? string.Empty;
        }

        public bool get_Defined(ELimitValueType elvHiLo)
        {
            return _aboolDefined[(int)elvHiLo];
        }

        public float get_value(ELimitValueType elvHiLo)
        {
            return _afltValue[(int)elvHiLo];
        }

        public void set_value(ELimitValueType elvHiLo, float fltValue)
        {
            _afltValue[(int)elvHiLo] = fltValue;
            _aboolDefined[(int)elvHiLo] = true;
        }

        public void set_Operand(ELimitValueType elvHiLo, string strOperand)
        {
            _astrOperand[(int)elvHiLo] = strOperand ?? string.Empty;
        }

        public float CalculateLimitValue(float fltPreset, ELimitValueType elvHiLo)
        {
            return get_value(elvHiLo);
        }

        internal CLimitClass Clone()
        {
            CLimitClass clNew = new CLimitClass();
            clNew.Initialize(_strKey, _strUnit, _strKeySubject, string.Empty);
            for (int i = 0; i < 2; i++)
            {
                clNew._astrOperand[i] = _astrOperand[i];
                clNew._afltValue[i] = _afltValue[i];
                clNew._aboolDefined[i] = _aboolDefined[i];
            }
            return clNew;
        }

        internal IXmlElement Save(IXmlDocument ixdOwner)
        {
            string strTag = "Limit";
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            ixeOut.setAttribute("Key", _strKey);
            ixeOut.setAttribute("Unit", _strUnit);
            ixeOut.setAttribute("Subject", _strKeySubject);
            ixeOut.setAttribute("LowerOp", _astrOperand[(int)ELimitValueType.ELV_Lower]);
            ixeOut.setAttribute("UpperOp", _astrOperand[(int)ELimitValueType.ELV_Upper]);
            if (_aboolDefined[(int)ELimitValueType.ELV_Lower])
            {
                ixeOut.setAttribute("Lower", _afltValue[(int)ELimitValueType.ELV_Lower].ToString("R", CultureInfo.InvariantCulture));
            }
            if (_aboolDefined[(int)ELimitValueType.ELV_Upper])
            {
                ixeOut.setAttribute("Upper", _afltValue[(int)ELimitValueType.ELV_Upper].ToString("R", CultureInfo.InvariantCulture));
            }
            return ixeOut;
        }

        internal void Load(IXmlElement ixeIn)
        {
            Initialize(ixeIn.getAttribute("Key"), ixeIn.getAttribute("Unit"), ixeIn.getAttribute("Subject"), string.Empty);
            set_Operand(ELimitValueType.ELV_Lower, ixeIn.getAttribute("LowerOp"));
            set_Operand(ELimitValueType.ELV_Upper, ixeIn.getAttribute("UpperOp"));
            float fltValue;
            if (float.TryParse(ixeIn.getAttribute("Lower"), NumberStyles.Float, CultureInfo.InvariantCulture, out fltValue))
            {
                set_value(ELimitValueType.ELV_Lower, fltValue);
            }
            if (float.TryParse(ixeIn.getAttribute("Upper"), NumberStyles.Float, CultureInfo.InvariantCulture, out fltValue))
            {
                set_value(ELimitValueType.ELV_Upper, fltValue);
            }
        }
    }

    public class CLimitCollClass : ILimitColl
    {
        internal readonly List<ILimit> Items = new List<ILimit>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>Null for a number outside 1..Count.</summary>
        public ILimit get_item(int lIndex)
        {
            return (lIndex >= 1 && lIndex <= Items.Count) ? Items[lIndex - 1] : null;
        }

        public void Remove(int lIndex)
        {
            Items.RemoveAt(lIndex - 1);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToArray().GetEnumerator();
        }
    }

    public class CStandardClass : IStandard
    {
        private string _strAlphaName = string.Empty;
        private string _strCompleteName = string.Empty;
        private EStandardType _estType;
        private readonly CLimitCollClass _clcLimits = new CLimitCollClass();

        public string AlphaName
        {
            get { return _strAlphaName; }
        }

        public string CompleteName
        {
            get { return _strCompleteName; }
        }

        public ILimitColl Limits
        {
            get { return _clcLimits; }
        }

        public void Initialize(ref string strAlphaName, ref string strCompleteName, EStandardType estType)
        {
            _strAlphaName = strAlphaName ?? string.Empty;
            _strCompleteName = strCompleteName ?? string.Empty;
            _estType = estType;
        }

        public void AddLimit(ILimit ilm)
        {
            _clcLimits.Items.Add(ilm);
        }

        /// <summary>A deep copy: the limits are copied too.</summary>
        public IStandard Clone()
        {
            CStandardClass csNew = new CStandardClass();
            csNew.Initialize(ref _strAlphaName, ref _strCompleteName, _estType);
            foreach (ILimit ilm in _clcLimits.Items)
            {
                CLimitClass clLimit = ilm as CLimitClass;
                csNew.AddLimit(clLimit != null ? clLimit.Clone() : ilm);
            }
            return csNew;
        }

        internal IXmlElement Save(IXmlDocument ixdOwner)
        {
            string strTag = "Standard";
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            ixeOut.setAttribute("AlphaName", _strAlphaName);
            ixeOut.setAttribute("CompleteName", _strCompleteName);
            ixeOut.setAttribute("Type", ((int)_estType).ToString(CultureInfo.InvariantCulture));
            foreach (ILimit ilm in _clcLimits.Items)
            {
                CLimitClass clLimit = ilm as CLimitClass;
                if (clLimit != null)
                {
                    ixeOut.appendChild(clLimit.Save(ixdOwner));
                }
            }
            return ixeOut;
        }

        internal void Load(IXmlElement ixeIn)
        {
            string strAlphaName = ixeIn.getAttribute("AlphaName");
            string strCompleteName = ixeIn.getAttribute("CompleteName");
            int intType;
            int.TryParse(ixeIn.getAttribute("Type"), NumberStyles.Integer, CultureInfo.InvariantCulture, out intType);
            Initialize(ref strAlphaName, ref strCompleteName, (EStandardType)intType);
            _clcLimits.Items.Clear();
            IXmlNodeList ixnlChildren = ixeIn.childNodes;
            for (int i = 0; i < ixnlChildren.length; i++)
            {
                IXmlElement ixeChild = ixnlChildren[i] as IXmlElement;
                if (ixeChild != null && ixeChild.tagName == "Limit")
                {
                    CLimitClass clLimit = new CLimitClass();
                    clLimit.Load(ixeChild);
                    AddLimit(clLimit);
                }
            }
        }
    }

    public class CStandardCollClass : IStandardColl, IStandardColl2
    {
        private readonly List<IStandard> _lstItems = new List<IStandard>();

        public int Count
        {
            get { return _lstItems.Count; }
        }

        /// <summary>Number 1..Count gives that standard and writes its names into the arguments;
        /// number 0 gives the standard with the names given (an empty name matches any). Null when
        /// there is none.</summary>
        public IStandard get_item(int lIndex, ref string strAlphaName, ref string strCompleteName)
        {
            IStandard istFound = null;
            if (lIndex >= 1 && lIndex <= _lstItems.Count)
            {
                istFound = _lstItems[lIndex - 1];
            }
            else if (lIndex == 0 && !(string.IsNullOrEmpty(strAlphaName) && string.IsNullOrEmpty(strCompleteName)))
            {
                foreach (IStandard ist in _lstItems)
                {
                    if ((string.IsNullOrEmpty(strAlphaName) || ist.AlphaName == strAlphaName)
                        && (string.IsNullOrEmpty(strCompleteName) || ist.CompleteName == strCompleteName))
                    {
                        istFound = ist;
                        break;
                    }
                }
            }
            if (istFound != null)
            {
                strAlphaName = istFound.AlphaName;
                strCompleteName = istFound.CompleteName;
            }
            return istFound;
        }

        public void Add(IStandard ist)
        {
            _lstItems.Add(ist);
        }

        public IStandardColl Clone()
        {
            CStandardCollClass cscNew = new CStandardCollClass();
            foreach (IStandard ist in _lstItems)
            {
                cscNew.Add(ist.Clone());
            }
            return cscNew;
        }

        public IEnumerator GetEnumerator()
        {
            return _lstItems.ToArray().GetEnumerator();
        }

        /// <summary>Replaces the standards with the "Standard" children of the element.</summary>
        public void Load(IXmlElement ixeIn, IProgress iprLog)
        {
            _lstItems.Clear();
            IXmlNodeList ixnlChildren = ixeIn.childNodes;
            for (int i = 0; i < ixnlChildren.length; i++)
            {
                IXmlElement ixeChild = ixnlChildren[i] as IXmlElement;
                if (ixeChild != null && ixeChild.tagName == "Standard")
                {
                    CStandardClass csStandard = new CStandardClass();
                    csStandard.Load(ixeChild);
                    Add(csStandard);
                }
            }
        }

        public IXmlElement Save(IXmlDocument ixdOwner)
        {
            string strTag = "Limits";
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            foreach (IStandard ist in _lstItems)
            {
                CStandardClass csStandard = ist as CStandardClass;
                if (csStandard != null)
                {
                    ixeOut.appendChild(csStandard.Save(ixdOwner));
                }
            }
            return ixeOut;
        }

        public void UpdateReferences(ITestElement iteOwner)
        {
        }

        /// <summary>The standards of this collection against which the measurement fails
        /// (IMeasurement2.ValidateLimits). With a selection, only the selected standards (by
        /// complete name) are judged; with none, all are.</summary>
        public IStandardColl FindFailedStandards(IMeasurement imeMeas, IStandardColl iscSelected)
        {
            CStandardCollClass cscFailed = new CStandardCollClass();
            IMeasurement2 im2 = imeMeas as IMeasurement2;
            if (im2 == null)
            {
                return cscFailed;
            }
            foreach (IStandard ist in _lstItems)
            {
                if (iscSelected != null && iscSelected.Count > 0 && !IsSelected(ist, iscSelected))
                {
                    continue;
                }
                if (im2.ValidateLimits(ist) == EResultStatus.ersFail)
                {
                    cscFailed.Add(ist);
                }
            }
            return cscFailed;
        }

        private static bool IsSelected(IStandard ist, IStandardColl iscSelected)
        {
            foreach (IStandard istSelected in iscSelected)
            {
                if (istSelected.CompleteName == ist.CompleteName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
