// Stand-in for the host program's type library AnsurTypeLib: the interfaces that the plug-in
// implements (with exactly the members it implements, in the form it implements them) and the
// interfaces of the host objects it receives, with the members the code calls. The host itself is
// not rebuilt; the classes doing its work are in namespace ansurCore (the other files here).
// Where callers pass an argument once with and once without `ref`, both overloads are declared.
using System.Collections;

namespace AnsurTypeLib
{
    #region Interfaces the plug-in implements

    public interface IPlugIn
    {
        ISetup ControlPanel { get; }
        IConfigData CreateDUTData();
        ITestElement CreateTest(int iTestID);
        int Flags { get; }
        string ID { get; }
        string Name { get; }
        IMenu PlugInMenu { get; }
        ISetup Setup { get; }
        ITestContainer Tests { get; }
        string Version { get; }
        stdole.StdPicture get_Icon(int intTestID, EImageSize eisSize, EImageColors eicColors);
        void Initialize(IProgress iprLog);
    }

    public interface ISetup
    {
        bool HasDialog { get; }
        IDialog CreateDialog();
        string get_Settings();
        void set_Settings(ref string strValue);
        /// <summary>Loads the settings from the registry key strPath under the hive hKey
        /// (for example -2147483646, HKEY_LOCAL_MACHINE).</summary>
        void RegLoad(int hKey, ref string strPath);
    }

    public interface IDialog
    {
        ICallBack CallBack { get; set; }
        bool IsDocked { get; }
        bool Locked { get; set; }
        void Dock(int hWndParent);
        void Hide();
        void Initialize(object vInData);
        void Move(float rLeft, float rTop, float rWidth, float rHeight);
        void Refresh();
        void SetFocus();
        void Show(int lMode);
        void Undock();
        void Unload();
    }

    public interface ICustomControl
    {
        ICallBack CallBack { get; set; }
        int hWnd { get; }
        bool Locked { get; set; }
        bool Visible { get; set; }
        void Refresh();
        void SetFocus();
        void Initialize(object vInData);
    }

    public interface ITestElement
    {
        IConfigData Configuration { get; }
        IElementFilter Filter { get; }
        int ID { get; set; }
        IElementInfo Info { get; }
        ILimitData Limits { get; }
        ITestElement Parent { get; set; }
        string PlugInID { get; }
        IResultData Result { get; }
        int TestID { get; }
        ITestElement Clone();
        object GetMeasurementList();
        void Initialize(ref string strPlugInID, int intTestID, int intID);
        void Load(IXmlElement ixeIn, IProgress iprLog);
        void Perform(ITestSetup itsSetup);
        void PrintReport(IAnsurReport iarReport, ITestSetup itsSetup);
        bool QuerySetParent(ITestElement iteParent);
        IXmlElement Save(IXmlDocument ixdOwner, int lSaveMode);
        void Terminate();
        void UpdateReferences();
    }

    /// <summary>Items are numbered from 1.</summary>
    public interface ITestContainer : IEnumerable
    {
        int Count { get; }
        void Add(ITestElement iteChild, ITestElement iteRelative, EElementChildRelation ecrRelation);
        ITestElement FindElement(int intElementID);
        ITestElement get_item(int intIdx);
        new IEnumerator GetEnumerator();
        void Remove(ITestElement iteRemove);
    }

    public interface IConfigData
    {
        bool HasDialog { get; }
        IConfigData Clone();
        IDialog CreateDialog();
        void Load(IXmlElement ixeIn, IProgress iprLog);
        void PrintReport(IAnsurReport iarReport);
        IXmlElement Save(IXmlDocument ixdOwner);
    }

    public interface ILimitData
    {
        bool HasDialog { get; }
        ITestElement Owner { get; }
        IStandardColl Standards { get; }
        ILimitData Clone();
        IDialog CreateDialog();
        IStandard CreateStandard(ref string strAlphaName, ref string strCompleteName);
        IStandardColl FindFailedStandards(IMeasurement imeMeas, IStandardColl iscSelected);
        string get_Description();
        void set_Description(ref string strValue);
        void Load(IXmlElement ixeIn, IProgress iprLog);
        void PrintReport(IAnsurReport iarReport, ITestSetup itsSetup);
        void UpdateLimits(IProgress iprLog);
    }

    public interface IResultData
    {
        bool HasDialog { get; }
        int MeasurementCount { get; }
        int MTIID { get; }
        IServiceRecord ServiceRecord { get; }
        EResultStatus Status { get; }
        IDialog CreateDialog();
        string get_Comment();
        void set_Comment(ref string strValue);
        /// <summary>vKey is a 1-based number or a measurement key.</summary>
        IMeasurement get_Measurement(object vKey);
        void Load(IXmlElement ixeIn, IProgress iprLog);
        void PrintReport(IAnsurReport iarReport, ITestSetup itsSetup);
        IXmlElement Save(IXmlDocument ixdOwner);
    }

    public interface IMeasurement
    {
        string Description { get; }
        string Flags { get; }
        string Key { get; }
        string LimitKey { get; }
        object PresetValue { get; }
        EResultStatus Status { get; }
        string ToolTipText { get; }
        string Unit { get; }
        object value { get; }
        string ValueFormat { get; }
        EResultValueType ValueType { get; }
        void Load(IXmlElement ixeIn, IProgress iprLog);
        IXmlElement Save(IXmlDocument ixdOwner);
    }

    public interface IMeasurement2
    {
        float CalculateLimitValue(ILimit ilm, ELimitValueType elvHiLo);
        object GetLimitValue(IStandard ist, ELimitValueType elvHiLo, EGetValueFormatFlag effFormat);
        object GetResultValue(EGetValueFormatFlag effFormat);
        bool SupportsLimit(ELimitValueType elvHiLo);
        EResultStatus ValidateLimits(IStandard ist);
    }

    #endregion

    #region Host objects the plug-in receives

    public interface ITestSetup
    {
        ETestAction Action { get; set; }
        bool IsApplicable(ITestElement ite);
        void Register(ITestElement ite);
        IStandardColl SelectedStandards { get; }
        IMTIDataColl TestInstruments { get; }
    }

    /// <summary>A table is given as format, header and body: rows end with ';' and each cell
    /// starts with '|'.</summary>
    public interface IAnsurReport
    {
        void AddTable(ref string strFormat, ref string strHeader, ref string strBody, int lLeft, int lTop, bool fKeepTogether);
        /// <summary>Host side: a line of text, such as the element name before its tables.</summary>
        void AddText(string strText);
        int IncludeFlag { get; }
        EAnsurReportType ReportType { get; }
        EAnsurReportTextStyle Style { set; }
        int TableBorder { set; }
        int TablePen { set; }
        string Translate(string strPlugInID, string strText, ref object[] oArgs);
        int get_PageWidth(EAnsurReportTextStyle eStyle);
    }

    public interface IProgress
    {
        void CloseLog(int lLine);
    }

    public interface ICallBack
    {
        void SendEvent(string strEvent, ref object[] oArgs);
    }

    public interface IMenu
    {
    }

    public interface IElementFilter
    {
        bool IncludeInReport { get; }
        int ServiceRecordOptions { get; }
    }

    public interface IElementInfo
    {
        string Name { get; set; }
        string Description { get; set; }
        string TestParam { get; set; }
        string TestType { get; set; }
    }

    public interface IElementInfo2 : IElementInfo
    {
        EProcedureFormat ProcedureFormat { get; set; }
    }

    public interface ITestGuideSettings
    {
        /// <summary>Bit 1: Skip offered, bit 2: N/A offered.</summary>
        int EnableButton { get; }
        ITestGuideSettings Clone();
        void Load(IXmlElement ixeIn, IProgress iprLog);
        IXmlElement Save(IXmlDocument ixdOwner);
    }

    public interface IServiceRecord
    {
        void Initialize(IElementFilter iefFilter, ref string strStatus, ref string strValue);
        IXmlElement Save(IXmlDocument ixdOwner);
    }

    /// <summary>Items are numbered from 1; number 0 looks a standard up by its names.</summary>
    public interface IStandardColl : IEnumerable
    {
        int Count { get; }
        IStandard get_item(int lIndex, ref string strAlphaName, ref string strCompleteName);
        void Add(IStandard ist);
        IStandardColl Clone();
        void Load(IXmlElement ixeIn, IProgress iprLog);
        /// <summary>Host side: writes the standards into one element, the form Load reads.</summary>
        IXmlElement Save(IXmlDocument ixdOwner);
        void UpdateReferences(ITestElement iteOwner);
    }

    public interface IStandardColl2
    {
        IStandardColl FindFailedStandards(IMeasurement imeMeas, IStandardColl iscSelected);
    }

    public interface IStandard
    {
        string AlphaName { get; }
        string CompleteName { get; }
        ILimitColl Limits { get; }
        void AddLimit(ILimit ilm);
        IStandard Clone();
        void Initialize(ref string strAlphaName, ref string strCompleteName, EStandardType estType);
    }

    /// <summary>Items are numbered from 1.</summary>
    public interface ILimitColl : IEnumerable
    {
        int Count { get; }
        ILimit get_item(int lIndex);
        void Remove(int lIndex);
    }

    public interface ILimit
    {
        string Key { get; }
        void Initialize(string strKey, string strUnit, string strKeySubject, string strOperand);
        bool get_Defined(ELimitValueType elvHiLo);
        float get_value(ELimitValueType elvHiLo);
        void set_value(ELimitValueType elvHiLo, float fltValue);
        void set_Operand(ELimitValueType elvHiLo, string strOperand);
    }

    public interface ILimit3 : ILimit
    {
        float CalculateLimitValue(float fltPreset, ELimitValueType elvHiLo);
    }

    public interface IMTIData
    {
        void Initialize(string strPlugInID, int lID);
        void StoreMTIData(string strType, string strSerialNo, string strFirmware);
        int MTIID { get; }
        string MTIType { get; }
        string SerialNo { get; }
    }

    public interface IMTIDataColl : IEnumerable
    {
        void Add(IMTIData imd);
    }

    public interface IXmlNode
    {
    }

    public interface IXmlElement : IXmlNode
    {
        string tagName { get; }
        string Text { get; set; }
        IXmlNodeList childNodes { get; }
        string getAttribute(ref string strName);
        string getAttribute(string strName);
        void setAttribute(ref string strName, ref string strValue);
        void setAttribute(string strName, string strValue);
        bool hasChildNodes();
        IXmlNode appendChild(IXmlNode ixnChild);
        /// <summary>Appends a child element holding the text.</summary>
        void AppendTextElement(ref string strTag, ref string strText);
        /// <summary>The first child element with the tag; with fRecursive, the first one found
        /// among all descendants (depth first). Null when there is none.</summary>
        IXmlNode FindFirst(ref string strTag, bool fRecursive);
    }

    /// <summary>Items are numbered from 0.</summary>
    public interface IXmlNodeList
    {
        int length { get; }
        IXmlNode get_item(int lIndex);
        IXmlNode this[int lIndex] { get; }
    }

    public interface IXmlDocument
    {
        IXmlElement createElement(ref string strTag);
        IXmlElement documentElement { get; }
    }

    public interface IXmlMetronFile
    {
        void Load(ref string strFileName);
        /// <summary>Host side: writes the document to the file.</summary>
        void Save(ref string strFileName);
    }

    /// <summary>Named by the ansurView interop; no member is called.</summary>
    public interface IActivities
    {
    }

    /// <summary>Named by the ansurView interop; no member is called.</summary>
    public interface IItemCollection
    {
    }

    #endregion

    #region Enums
    // Names that the files spell in several ways for one value are aliases of it. No value of the
    // host's type library is written in the code; the numbers only keep the groups apart.

    public enum EResultStatus
    {
        rsNotTested = 0,
        ersNotTested = rsNotTested,
        ersNotDone = rsNotTested,
        ERT_NoResult = rsNotTested,
        RS_NO_RESULT = rsNotTested,
        RES_DISABLED = rsNotTested,
        ersPass = 1,
        ersInTolerance = ersPass,
        ERT_Pass = ersPass,
        RES_PASSED = ersPass,
        erPassed = ersPass,
        Pass = ersPass,
        ersFail = 2,
        ersNotInTolerance = ersFail,
        ERT_FailNoSkip = ersFail,
        RES_FAILED = ersFail,
        RS_FAILED = ersFail,
        erFailed = ersFail,
        Fail = ersFail,
        ersSkipped = 3,
        ERT_Skipped = ersSkipped,
        ersPending = 4,
        erInconclusive = 5
    }

    public enum ETestAction
    {
        etaMoveNext = 0,
        taNext = etaMoveNext,
        etaBack = 1,
        taPrevious = etaBack,
        etaSkip = 2,
        taSkip = etaSkip,
        etaStop = 3,
        taAbort = etaStop,
        /// <summary>The guide's Step button: handed back to the host.</summary>
        taPlugin = 4
    }

    /// <summary>LVT_MIN is the upper limit and LVT_MAX the lower one: the code that reads them
    /// (MeasurementData.CheckLimitVal fails a value above LVT_MIN and below LVT_MAX, and the
    /// report prints LVT_MIN under "High Limit") decides.</summary>
    public enum ELimitValueType
    {
        ELV_Lower = 0,
        LET_LOWLIM = ELV_Lower,
        lvtLow = ELV_Lower,
        LVT_MAX = ELV_Lower,
        ELV_Upper = 1,
        LET_HIGHLIM = ELV_Upper,
        lvtHigh = ELV_Upper,
        LVT_MIN = ELV_Upper
    }

    [System.Flags]
    public enum EGetValueFormatFlag
    {
        GVFF_CALCULATED = 1,
        GVFF_VALUE = 2,
        GVFF_UNIT = 4
    }

    public enum EResultValueType
    {
        estConst = 0,
        RVT_VALUE = estConst,
        RVT_RANGELESSVALUE = 1,
        /// <summary>Wave results are the texts "Pass" and "Fail".</summary>
        estWavevalue = 2,
        RVT_BOOL = estWavevalue
    }

    public enum EElementChildRelation
    {
        /// <summary>Both names are only used with no relative element: appended as last child.</summary>
        eecrChildOf = 0,
        ECR_Root = eecrChildOf
    }

    public enum EAnsurReportTextStyle
    {
        EReportTextStyleNorm = 0,
        estReportNormalTxt = EReportTextStyleNorm
    }

    public enum EAnsurReportType
    {
        estRepReport = 0,
        estReportComply = 1
    }

    [System.Flags]
    public enum EReportInclude
    {
        RI_FAILING_MEAS = 1,
        RI_STANDARDS = 2
    }

    /// <summary>0, the default, is a plain-text procedure.</summary>
    public enum EProcedureFormat
    {
        efProcedureHTMLFile = 1,
        efProcedureRichText = 2
    }

    public enum EImageSize
    {
        IE16x16 = 0,
        IE32x32 = 1,
        IE48x48 = 2
    }

    /// <summary>No member is named by the code.</summary>
    public enum EImageColors
    {
    }

    /// <summary>The default value is the invalid one. ealsValid is never named by the code.</summary>
    public enum EAnsurLicenseStatus
    {
        ealsInvalid = 0,
        ealsDemo = 1,
        ealsValid = 2
    }

    [System.Flags]
    public enum EErrorLoggingFlags
    {
        erlfShowError = 1,
        erlfLogError = 2
    }

    public enum EStandardType
    {
        EST_Ansur = 0
    }

    #endregion
}
