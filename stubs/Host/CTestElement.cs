// Stand-in for the host program's test elements (type library ansurCore, coclasses CTestElement and
// CTestContainer, and the element info, filter and step interfaces). A plug-in element wraps one of
// these and hands its work on to it; the host element holds the IDs, info, filter, parent and the
// plug-in's configuration, limits and result, and hands saving, loading and printing on to those.
//
// Saved form: <TestElement ProgID ID TestID PlugIn><Info .../><Filter .../><PlugInData .../>
// <Limits Description><Standard .../>...</Limits>[<TestElement .../> children][<ResultItem .../>]
// </TestElement>. Loading a "ResultItem" element hands it to the result.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using AnsurTypeLib;

namespace ansurCore
{
    public interface _IStepExe
    {
        bool RepeatTest { get; set; }
        int StepNumber { get; set; }
        bool IsTestStarted { get; set; }
        bool IsTestStopped { get; set; }
        int NoOfSteps { get; set; }
        ITestContainer Root { get; set; }
        string TemplateName { get; set; }
        bool MoveToFirstStep { get; set; }
        bool MoveToSummaryWindow { get; set; }
    }

    public interface IStepExe : _IStepExe
    {
    }

    public interface CTestElement : ITestElement
    {
        new IConfigData Configuration { get; set; }
        new ILimitData Limits { get; set; }
        new IResultData Result { get; set; }
    }

    /// <summary>Items are numbered from 1; a number outside 1..Count gives null.</summary>
    public interface CTestContainer : CTestElement, ITestContainer
    {
        ITestElement this[int intIdx] { get; }
    }

    public class CElementInfoClass : IElementInfo2
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string TestParam { get; set; } = string.Empty;
        public string TestType { get; set; } = string.Empty;
        public EProcedureFormat ProcedureFormat { get; set; }

        internal CElementInfoClass Copy()
        {
            return (CElementInfoClass)MemberwiseClone();
        }
    }

    /// <summary>By default an element is printed and gets no service record.</summary>
    public class CElementFilterClass : IElementFilter
    {
        public bool IncludeInReport { get; set; } = true;
        public int ServiceRecordOptions { get; set; }

        internal CElementFilterClass Copy()
        {
            return (CElementFilterClass)MemberwiseClone();
        }
    }

    public class CTestElementClass : CTestElement
    {
        internal const string TAG_ELEMENT = "TestElement";
        internal const string TAG_RESULT = "ResultItem";
        private const string TAG_INFO = "Info";
        private const string TAG_FILTER = "Filter";
        private const string TAG_CONFIG = "PlugInData";
        private const string TAG_LIMITS = "Limits";

        private int _intID;
        private int _intTestID;
        private string _strPlugInID = string.Empty;
        private ITestElement _iteParent;
        private CElementInfoClass _ceiInfo = new CElementInfoClass();
        private CElementFilterClass _cefFilter = new CElementFilterClass();

        public IConfigData Configuration { get; set; }
        public ILimitData Limits { get; set; }
        public IResultData Result { get; set; }

        public IElementFilter Filter
        {
            get { return _cefFilter; }
        }

        public IElementInfo Info
        {
            get { return _ceiInfo; }
        }

        public int ID
        {
            get { return _intID; }
            set { _intID = value; }
        }

        public ITestElement Parent
        {
            get { return _iteParent; }
            set { _iteParent = value; }
        }

        public string PlugInID
        {
            get { return _strPlugInID; }
        }

        public int TestID
        {
            get { return _intTestID; }
        }

        public void Initialize(ref string strPlugInID, int intTestID, int intID)
        {
            _strPlugInID = strPlugInID ?? string.Empty;
            _intTestID = intTestID;
            _intID = intID;
        }

        /// <summary>A copy of the definition: IDs, info, filter, and clones of the configuration
        /// and limits. The result and the parent are not copied.</summary>
        public ITestElement Clone()
        {
            CTestElementClass cteNew = NewInstance();
            cteNew._intID = _intID;
            cteNew._intTestID = _intTestID;
            cteNew._strPlugInID = _strPlugInID;
            cteNew._ceiInfo = _ceiInfo.Copy();
            cteNew._cefFilter = _cefFilter.Copy();
            cteNew.Configuration = Configuration == null ? null : Configuration.Clone();
            cteNew.Limits = Limits == null ? null : Limits.Clone();
            return cteNew;
        }

        protected virtual CTestElementClass NewInstance()
        {
            return new CTestElementClass();
        }

        public object GetMeasurementList()
        {
            return null;
        }

        public void Perform(ITestSetup itsSetup)
        {
        }

        /// <summary>The element's name, then the configuration, the limits and the result: the
        /// limits before the result, because the result's rows read the standards the limits
        /// leave for them.</summary>
        public virtual void PrintReport(IAnsurReport iarReport, ITestSetup itsSetup)
        {
            iarReport.AddText(_ceiInfo.Name);
            if (Configuration != null)
            {
                Configuration.PrintReport(iarReport);
            }
            if (Limits != null)
            {
                Limits.PrintReport(iarReport, itsSetup);
            }
            if (Result != null)
            {
                Result.PrintReport(iarReport, itsSetup);
            }
        }

        public bool QuerySetParent(ITestElement iteParent)
        {
            return true;
        }

        public virtual IXmlElement Save(IXmlDocument ixdOwner, int lSaveMode)
        {
            string strTag = TAG_ELEMENT;
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            ixeOut.setAttribute("ID", _intID.ToString(CultureInfo.InvariantCulture));
            ixeOut.setAttribute("TestID", _intTestID.ToString(CultureInfo.InvariantCulture));
            ixeOut.setAttribute("PlugIn", _strPlugInID);

            strTag = TAG_INFO;
            IXmlElement ixeInfo = ixdOwner.createElement(ref strTag);
            ixeInfo.setAttribute("Name", _ceiInfo.Name);
            ixeInfo.setAttribute("TestType", _ceiInfo.TestType);
            ixeInfo.setAttribute("TestParam", _ceiInfo.TestParam);
            ixeInfo.setAttribute("ProcedureFormat", ((int)_ceiInfo.ProcedureFormat).ToString(CultureInfo.InvariantCulture));
            ixeInfo.Text = _ceiInfo.Description;
            ixeOut.appendChild(ixeInfo);

            strTag = TAG_FILTER;
            IXmlElement ixeFilter = ixdOwner.createElement(ref strTag);
            ixeFilter.setAttribute("IncludeInReport", _cefFilter.IncludeInReport ? "1" : "0");
            ixeFilter.setAttribute("ServiceRecordOptions", _cefFilter.ServiceRecordOptions.ToString(CultureInfo.InvariantCulture));
            ixeOut.appendChild(ixeFilter);

            AppendChild(ixeOut, Configuration == null ? null : Configuration.Save(ixdOwner));
            if (Limits != null)
            {
                IXmlElement ixeLimits = Limits.Standards != null ? Limits.Standards.Save(ixdOwner) : null;
                if (ixeLimits == null)
                {
                    strTag = TAG_LIMITS;
                    ixeLimits = ixdOwner.createElement(ref strTag);
                }
                ixeLimits.setAttribute("Description", Limits.get_Description());
                ixeOut.appendChild(ixeLimits);
            }
            SaveChildren(ixeOut, ixdOwner, lSaveMode);
            AppendChild(ixeOut, Result == null ? null : Result.Save(ixdOwner));
            return ixeOut;
        }

        protected virtual void SaveChildren(IXmlElement ixeOut, IXmlDocument ixdOwner, int lSaveMode)
        {
        }

        protected static void AppendChild(IXmlElement ixeParent, IXmlElement ixeChild)
        {
            if (ixeChild != null)
            {
                ixeParent.appendChild(ixeChild);
            }
        }

        /// <summary>A "TestElement" loads the element's own data (not its result: the plug-in
        /// element creates its result object and loads the "ResultItem" itself); a "ResultItem"
        /// goes to the result.</summary>
        public virtual void Load(IXmlElement ixeIn, IProgress iprLog)
        {
            if (ixeIn.tagName == TAG_RESULT)
            {
                if (Result != null)
                {
                    Result.Load(ixeIn, iprLog);
                }
                return;
            }
            if (ixeIn.tagName != TAG_ELEMENT)
            {
                return;
            }
            _intID = ReadInt(ixeIn, "ID", _intID);
            _intTestID = ReadInt(ixeIn, "TestID", _intTestID);
            _strPlugInID = ixeIn.getAttribute("PlugIn");
            IXmlNodeList ixnlChildren = ixeIn.childNodes;
            for (int i = 0; i < ixnlChildren.length; i++)
            {
                IXmlElement ixeChild = ixnlChildren[i] as IXmlElement;
                if (ixeChild == null)
                {
                    continue;
                }
                switch (ixeChild.tagName)
                {
                    case TAG_INFO:
                        _ceiInfo.Name = ixeChild.getAttribute("Name");
                        _ceiInfo.TestType = ixeChild.getAttribute("TestType");
                        _ceiInfo.TestParam = ixeChild.getAttribute("TestParam");
                        _ceiInfo.ProcedureFormat = (EProcedureFormat)ReadInt(ixeChild, "ProcedureFormat", 0);
                        _ceiInfo.Description = ixeChild.Text;
                        break;
                    case TAG_FILTER:
                        _cefFilter.IncludeInReport = ReadInt(ixeChild, "IncludeInReport", 1) != 0;
                        _cefFilter.ServiceRecordOptions = ReadInt(ixeChild, "ServiceRecordOptions", 0);
                        break;
                    case TAG_CONFIG:
                        if (Configuration != null)
                        {
                            Configuration.Load(ixeChild, iprLog);
                        }
                        break;
                    case TAG_LIMITS:
                        if (Limits != null)
                        {
                            string strDescription = ixeChild.getAttribute("Description");
                            Limits.set_Description(ref strDescription);
                            Limits.Load(ixeChild, iprLog);
                        }
                        break;
                    case TAG_ELEMENT:
                        LoadChild(ixeChild, iprLog);
                        break;
                }
            }
        }

        protected virtual void LoadChild(IXmlElement ixeChild, IProgress iprLog)
        {
        }

        private static int ReadInt(IXmlElement ixe, string strName, int intDefault)
        {
            int intValue;
            return int.TryParse(ixe.getAttribute(strName), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue) ? intValue : intDefault;
        }

        /// <summary>Drops the references to the plug-in's objects.</summary>
        public virtual void Terminate()
        {
            Configuration = null;
            Limits = null;
            Result = null;
            _iteParent = null;
        }

        public virtual void UpdateReferences()
        {
        }
    }

    public class CTestContainerClass : CTestElementClass, CTestContainer
    {
        private readonly List<ITestElement> _lstChildren = new List<ITestElement>();

        protected override CTestElementClass NewInstance()
        {
            return new CTestContainerClass();
        }

        public int Count
        {
            get { return _lstChildren.Count; }
        }

        public ITestElement this[int intIdx]
        {
            get { return get_item(intIdx); }
        }

        public ITestElement get_item(int intIdx)
        {
            return (intIdx >= 1 && intIdx <= _lstChildren.Count) ? _lstChildren[intIdx - 1] : null;
        }

        /// <summary>The child is appended: the code only adds with no relative element.</summary>
        public void Add(ITestElement iteChild, ITestElement iteRelative, EElementChildRelation ecrRelation)
        {
            _lstChildren.Add(iteChild);
        }

        public void Remove(ITestElement iteRemove)
        {
            _lstChildren.Remove(iteRemove);
        }

        /// <summary>Searches the children and their descendants for the element with this ID.</summary>
        public ITestElement FindElement(int intElementID)
        {
            foreach (ITestElement iteChild in _lstChildren)
            {
                if (iteChild.ID == intElementID)
                {
                    return iteChild;
                }
                ITestContainer itcChild = iteChild as ITestContainer;
                ITestElement iteFound = itcChild == null ? null : itcChild.FindElement(intElementID);
                if (iteFound != null)
                {
                    return iteFound;
                }
            }
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return _lstChildren.ToArray().GetEnumerator();
        }

        /// <summary>Prints the container's own tables, then each child.</summary>
        public override void PrintReport(IAnsurReport iarReport, ITestSetup itsSetup)
        {
            base.PrintReport(iarReport, itsSetup);
            foreach (ITestElement iteChild in _lstChildren)
            {
                iteChild.PrintReport(iarReport, itsSetup);
            }
        }

        /// <summary>A "TestElement" replaces the children with the ones it holds.</summary>
        public override void Load(IXmlElement ixeIn, IProgress iprLog)
        {
            if (ixeIn.tagName == TAG_ELEMENT)
            {
                _lstChildren.Clear();
            }
            base.Load(ixeIn, iprLog);
        }

        /// <summary>Each child is saved with the ProgID of its class, so that Load can create it
        /// again.</summary>
        protected override void SaveChildren(IXmlElement ixeOut, IXmlDocument ixdOwner, int lSaveMode)
        {
            foreach (ITestElement iteChild in _lstChildren)
            {
                IXmlElement ixeChild = iteChild.Save(ixdOwner, lSaveMode);
                if (ixeChild == null)
                {
                    continue;
                }
                ProgIdAttribute paProgId = (ProgIdAttribute)Attribute.GetCustomAttribute(iteChild.GetType(), typeof(ProgIdAttribute));
                if (paProgId != null)
                {
                    ixeChild.setAttribute("ProgID", paProgId.Value);
                }
                ixeOut.appendChild(ixeChild);
            }
        }

        /// <summary>Creates the child from its ProgID (a class of a loaded assembly that carries
        /// it), initializes it, loads it and its result, and adds it. A group's result goes first,
        /// as loading it gives each of its tests a fresh result.</summary>
        protected override void LoadChild(IXmlElement ixeChild, IProgress iprLog)
        {
            Type tpChild = FindProgId(ixeChild.getAttribute("ProgID"));
            if (tpChild == null)
            {
                return;
            }
            ITestElement iteChild = (ITestElement)Activator.CreateInstance(tpChild);
            string strPlugInID = ixeChild.getAttribute("PlugIn");
            int intTestID;
            int intID;
            int.TryParse(ixeChild.getAttribute("TestID"), NumberStyles.Integer, CultureInfo.InvariantCulture, out intTestID);
            int.TryParse(ixeChild.getAttribute("ID"), NumberStyles.Integer, CultureInfo.InvariantCulture, out intID);
            iteChild.Initialize(ref strPlugInID, intTestID, intID);
            string strTag = TAG_RESULT;
            IXmlElement ixeResult = ixeChild.FindFirst(ref strTag, false) as IXmlElement;
            if (ixeResult != null && iteChild is ITestContainer)
            {
                iteChild.Load(ixeResult, iprLog);
            }
            iteChild.Load(ixeChild, iprLog);
            if (ixeResult != null && !(iteChild is ITestContainer))
            {
                iteChild.Load(ixeResult, iprLog);
            }
            Add(iteChild, null, EElementChildRelation.eecrChildOf);
        }

        private static Type FindProgId(string strProgId)
        {
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] atpTypes;
                try
                {
                    atpTypes = asm.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    atpTypes = e.Types;
                }
                foreach (Type tp in atpTypes)
                {
                    if (tp == null)
                    {
                        continue;
                    }
                    ProgIdAttribute paProgId = (ProgIdAttribute)Attribute.GetCustomAttribute(tp, typeof(ProgIdAttribute));
                    if (paProgId != null && paProgId.Value == strProgId)
                    {
                        return tp;
                    }
                }
            }
            return null;
        }

        /// <summary>The children stay with their owner, which terminates them itself.</summary>
        public override void Terminate()
        {
            _lstChildren.Clear();
            base.Terminate();
        }

        public override void UpdateReferences()
        {
            foreach (ITestElement iteChild in _lstChildren)
            {
                iteChild.UpdateReferences();
            }
        }
    }
}
