/*
 * Declares the main form's state: plug-in test IDs and the XML tag names of its test settings,
 * fields for the instrument connection and for reading and printing a test results file, a user32
 * import and two sequential-layout structs for native marshaling. The constructor only builds the
 * designer's controls, so every connection and print field keeps its initial value until other
 * code sets it. RCurve, defined alongside, is a serializable SpO2 ratio curve that carries both
 * ISerializable keys and XML attribute names for its fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Diagnostics.PerformanceData;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using ansurCore;
using AnsurProSimVti;
using Ansur_Wifi_Utility;
using SingleInstance;
using System.Runtime.CompilerServices;

namespace BraviVan
{
    internal partial class MainScreen : Form
    {
        /// <summary>
        /// Static, so these counters are shared by every MainScreen instance and keep their values
        /// if the form is closed and opened again within the process.
        /// </summary>
        internal static int _intCounter = 0;
        internal static int countTID = 0;
        private static Boolean fInit = false;
        private static Boolean fUpdate = false;

        #region Constants

        // Test IDs of the ProSim plug-in (AnsurProSimPlugIn.TestIDConstansts). Some also serve as
        // waits in milliseconds and as array sizes.
        internal const int TID_AUS = 100;
        internal const int TID_ECG = 200;
        internal const int TID_ECG_NSR = 210;
        internal const int TID_ECG_PWT = 220;
        internal const int TID_ECG_RWD = 230;
        internal const int TID_ECG_QRS = 240;
        internal const int TID_ECG_TWR = 250;
        internal const int TID_ECG_ARR = 260;
        internal const int TID_RST = 300;
        internal const int TID_TST = 400;
        internal const int TID_IBP = 500;
        internal const int TID_IBP_DST = 510;
        internal const int TID_IBP_SPT = 520;
        internal const int TID_NIBP_DST = 710;
        internal const int TID_SPO2 = 800;

        // XML tags of the plug-in's test settings (AnsurProSimPlugIn.XMLTagConstants).
        internal const string XTAG_ECG = "ECGOptions";
        internal const string XTAG_RTS = "RTSOptions";
        internal const string XTAG_IBPO = "IBPOptions";
        internal const string XTAG_NIBP = "NIBPOptions";
        internal const string XTAG_PATIENT = "Patient";
        internal const string XTAG_AMPLITUDE = "Amplitude";
        internal const string XTAG_AXIS = "Axis";
        internal const string XTAG_DURATION = "Duration";
        internal const string XTAG_AFTYPE = "AFType";
        internal const string XTAG_AFSIZE = "AFSize";
        internal const string XTAG_AFLEAD = "AFLead";
        internal const string XTAG_STDEVIATION = "STDeviation";
        internal const string XTAG_HEARTRATE = "HeartRate";
        internal const string XTAG_INDEFINITE = "Indefinite";
        internal const string XTAG_RATE = "Rate";
        internal const string XTAG_RATE_OFF = "RateOFF";
        internal const string XTAG_WAVE = "Wave";
        internal const string XTAG_WIDTH = "Width";
        internal const string XTAG_TWAVEAMP = "TWaveAmp";
        internal const string XTAG_ARRHYTHMIA = "Arrhythmia";
        internal const string XTAG_ARRTYPE = "ArrType";
        internal const string XTAG_TYPE = "Type";
        internal const string XTAG_POLYVT = "PolyVT";
        internal const string XTAG_NOPVC = "NoOfPVC";
        internal const string XTAG_ATRWIDTH = "AtrWidth";
        internal const string XTAG_ATRAMPL = "AtrAmpl";
        internal const string XTAG_ATRPOL = "AtrPol";
        internal const string XTAG_VENTWIDTH = "VentWidth";
        internal const string XTAG_VENTAMPL = "VentAmpl";
        internal const string XTAG_VENTPOL = "VentPol";
        internal const string XTAG_EnvelopShift = "EnvelopShift";
        internal const string XTAG_RATIO = "Ratio";
        // The respiration lead, read back only as 0 or 1.
        internal const string XTAG_RPLEVEL = "RPLead";
        internal const string XTAG_TEMPERATURE = "Temperature";
        internal const string XTAG_BRAND = "Brand";
        internal const string XTAG_TRANSMISSION = "Transmission";
        internal const string XTAG_RESPIRATION = "Respiration";
        internal const string XTAG_AMBLIGHT = "AmbLight";
        internal const string XTAG_PERFUSION = "Perfusion";
        internal const string XTAG_SPO2 = "SPo2";
        internal const string XTAG_BASELINE = "BaseLine";
        internal const string XTAG_IBPCHANNELS = "IBPChannels";
        internal const string XTAG_SYSPRES = "SysPres";
        internal const string XTAG_DIAPRES = "DiaPres";
        internal const string XTAG_PULVOL = "PulVol";
        internal const string XTAG_PRESET = "Preset";

        /// <summary>
        /// Win32 ShowWindow's SW_SHOWDEFAULT (10); the autosequence tags below it are the
        /// instrument's factory entries.
        /// </summary>
        internal const int SW_SHOWDEFAULT = 10;

        /// <summary>
        /// Step duration that stands for "indefinite" in an autosequence row: the largest 16-bit
        /// value, far above the 300 s a step can be set to.
        /// </summary>
        internal const string MAX_DURATION = "65535";

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;

        // Instrument connection, set by ConnectWithDevice.
        private FTDIDevice _ftdiDevice;
        private ConfigurationUtilityModel _wirelessUtility;
        private bool _fProSimConnected;
        private bool _ISProSim8;
        private bool _isWireless;
        private int _delayTime = 50;
        // The instrument's ScanForProSim entry ("serial|link|model|"), for reconnecting to it.
        private string _strInstrumentInfo = string.Empty;
        // "USB" or "ZIGBEE": which connection icon the Autosequence and Presets tabs show.
        private string UsbZigbeeIcon = string.Empty;
        private TabPage SelectedTabPage;
        private FMessage fmsg = null;
        /// <summary>
        /// Static, so one process handle is shared by every instance of the form.
        /// </summary>
        private static System.Diagnostics.Process ProcAnsur;
        private bool IsSendingPasFile;

        // Test results file, its operator and test ID lists, and the printing state.
        private System.IO.StringReader myReader;
        private string Filepath = string.Empty;
        private string PrintHeader = string.Empty;
        private string strStatus = string.Empty;
        private bool IsStatus;
        /// <summary>
        /// Keyed by string with an ArrayList per key; Add throws ArgumentException for a key
        /// already present, whereas the indexer replaces that key's list.
        /// </summary>
        private Dictionary<string, System.Collections.ArrayList> operators = new Dictionary<string, System.Collections.ArrayList>();
        private System.Collections.ArrayList selectedTestIndex = new System.Collections.ArrayList();
        private string OperatorSel = string.Empty;
        private string OperatorSel1 = string.Empty;
        private bool normal_op;
        private int CurrSel;
        private bool TID_sel;
        private bool OPIDselect;
        /// <summary>
        /// Both arrays use TID_ECG (200) as their length, so they hold indices 0 to 199; storing a
        /// 201st test ID throws IndexOutOfRangeException. Their entries start null.
        /// </summary>
        private string[] TID_Item = new string[TID_ECG];
        private string[] TID_Item_Checked = new string[TID_ECG];
        private int TIDcount1;
        private int intSequence;
        private bool boolOperator;
        private bool boolGotoStart;
        private bool boolStartData;
        private bool mfPrintHeader;
        private bool _boolView;
        private bool _boolStartDrawLine;
        private bool _blnPrintTestStarted;
        private int _intTestIndex;
        private CoolPrintPreview.CoolPrintPreviewDialog _cppdPrintDialog;
        private bool _boolProgress;

        #endregion

        public MainScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Imported from user32; returns false when Windows does not bring the window with the
        /// given handle to the foreground.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #region Objects

        /// <summary>
        /// Mirrors the Win32 RECT: four 32-bit fields in this order, which sequential layout keeps
        /// when marshaled; width is Right - Left, so Left 10 and Right 110 give 100.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Marshals inline as ANSI: a 4-byte Index, then fixed 18- and 51-byte character buffers,
        /// 76 bytes in all with alignment padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct TestStruct
        {
            public int Index;

            /// <summary>
            /// ByValTStr reserves the last character for the terminating null, so Id keeps at most
            /// 17 characters and longer strings are truncated; Name likewise keeps at most 50.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string Id;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string Name;
        };

        #endregion

    }

    /// <summary>
    /// Serializable through ISerializable, so formatters that honor it call GetObjectData to write
    /// and the (info, ctxt) constructor to read; both use the same six key names, which must stay
    /// in step.
    /// </summary>
    [Serializable]
    public struct RCurve : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Several XML attribute names (Name, Curve, MinimumRatio) differ from the field names,
        /// while the ISerializable keys use the field names.
        /// </summary>
        [XmlAttribute("Name")]
        public string RCurveName;
        [XmlAttribute("DesiredResolution")]
        public int DesiredRes;
        [XmlAttribute("MiniSpO2")]
        public Int32 MiniSpO2;
        [XmlAttribute("MaxSpO2")]
        public Int32 MaxSpO2;
        [XmlAttribute("Curve")]
        public List<Int32> Ratio;
        [XmlAttribute("MinimumRatio")]
        public Int32 MinRatio;

        /// <summary>
        /// Count only sets Ratio's initial capacity; the list starts empty. Defaults: resolution 2,
        /// SpO2 range 30 to 100, minimum ratio 0. The parameterless struct constructor instead
        /// leaves Ratio null and every number 0.
        /// </summary>
        public RCurve(Int32 Count)
        {
            RCurveName = string.Empty;
            DesiredRes = 2;
            MiniSpO2 = 30;
            MaxSpO2 = 100;
            Ratio = new List<int>(Count);
            MinRatio = 0;
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        public RCurve(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            // Each GetValue throws SerializationException if its key is absent, so data written
            // without one of these six names cannot be read back.
            RCurveName = (string)info.GetValue("RCurveName", typeof(string));
            DesiredRes = (Int32)info.GetValue("DesiredRes", typeof(Int32));
            MiniSpO2 = (Int32)info.GetValue("MiniSpO2", typeof(Int32));
            MaxSpO2 = (Int32)info.GetValue("MaxSpO2", typeof(Int32));
            // Ratio comes back as the deserialized list object, or null if null was written.
            Ratio = (List<Int32>)info.GetValue("Ratio", typeof(List<Int32>));
            MinRatio = (Int32)info.GetValue("MinRatio", typeof(Int32));
        }

        /// <summary>
        /// Serialization Function
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            // Writes the same keys the deserialization constructor reads; an exception from any
            // AddValue is swallowed, leaving only the values added before it.
            try
            {
                info.AddValue("RCurveName", this.RCurveName);
                info.AddValue("DesiredRes", this.DesiredRes);
                info.AddValue("MiniSpO2", this.MiniSpO2);
                info.AddValue("MaxSpO2", this.MaxSpO2);
                info.AddValue("Ratio", this.Ratio);
                info.AddValue("MinRatio", this.MinRatio);
            }
            catch (Exception ex) { }
        }
    }
}
