// Stand-in for the host program's small records (type library ansurCore, coclasses CMTIData,
// CTestGuideSettings and CServiceRecord): the instrument used for a test, the test guide's button
// settings of a test, and a test's service record entry.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using AnsurTypeLib;

namespace ansurCore
{
    /// <summary>One measuring instrument (MTI) used for the tests.</summary>
    public class CMTIDataClass : IMTIData
    {
        private string _strPlugInID = string.Empty;
        private int _intID;
        private string _strType = string.Empty;
        private string _strSerialNo = string.Empty;
        private string _strFirmware = string.Empty;

        public void Initialize(string strPlugInID, int lID)
        {
            _strPlugInID = strPlugInID ?? string.Empty;
            _intID = lID;
        }

        public void StoreMTIData(string strType, string strSerialNo, string strFirmware)
        {
            _strType = strType ?? string.Empty;
            _strSerialNo = strSerialNo ?? string.Empty;
            _strFirmware = strFirmware ?? string.Empty;
        }

        public int MTIID
        {
            get { return _intID; }
        }

        public string MTIType
        {
            get { return _strType; }
        }

        public string SerialNo
        {
            get { return _strSerialNo; }
        }

        public string Firmware
        {
            get { return _strFirmware; }
        }

        public string PlugInID
        {
            get { return _strPlugInID; }
        }
    }

    /// <summary>The instruments of a test run.</summary>
    public class CMTIDataCollClass : IMTIDataColl
    {
        private readonly List<IMTIData> _lstItems = new List<IMTIData>();

        public void Add(IMTIData imd)
        {
            _lstItems.Add(imd);
        }

        public int Count
        {
            get { return _lstItems.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _lstItems.ToArray().GetEnumerator();
        }
    }

    /// <summary>Which of the test guide's Skip (bit 1) and N/A (bit 2) buttons a test offers;
    /// both by default. Saved as &lt;TestGuideSettings EnableButton="n"/&gt;.</summary>
    public class CTestGuideSettingsClass : ITestGuideSettings
    {
        private const string TAG_SETTINGS = "TestGuideSettings";

        public int EnableButton { get; set; } = 3;

        public ITestGuideSettings Clone()
        {
            return new CTestGuideSettingsClass { EnableButton = EnableButton };
        }

        public void Load(IXmlElement ixeIn, IProgress iprLog)
        {
            int intValue;
            if (int.TryParse(ixeIn.getAttribute("EnableButton"), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                EnableButton = intValue;
            }
        }

        public IXmlElement Save(IXmlDocument ixdOwner)
        {
            string strTag = TAG_SETTINGS;
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            ixeOut.setAttribute("EnableButton", EnableButton.ToString(CultureInfo.InvariantCulture));
            return ixeOut;
        }
    }

    /// <summary>A test's entry in the service record: its status ("F", "NA" or empty) and its
    /// values. Saved as &lt;ServiceRecord Options Status Value/&gt;.</summary>
    public class CServiceRecordClass : IServiceRecord
    {
        private int _intOptions;
        private string _strStatus = string.Empty;
        private string _strValue = string.Empty;

        public void Initialize(IElementFilter iefFilter, ref string strStatus, ref string strValue)
        {
            _intOptions = iefFilter == null ? 0 : iefFilter.ServiceRecordOptions;
            _strStatus = strStatus ?? string.Empty;
            _strValue = strValue ?? string.Empty;
        }

        public IXmlElement Save(IXmlDocument ixdOwner)
        {
            string strTag = "ServiceRecord";
            IXmlElement ixeOut = ixdOwner.createElement(ref strTag);
            ixeOut.setAttribute("Options", _intOptions.ToString(CultureInfo.InvariantCulture));
            ixeOut.setAttribute("Status", _strStatus);
            ixeOut.setAttribute("Value", _strValue);
            return ixeOut;
        }
    }
}
