/*
 * Declares the contracts and shared constant tables for the ProSim plug-in. A result view
 * implements IProSimResults: it is given a standards collection and limit data, and it is told
 * which standard levels to use. It then receives IResultData to display. Measurement data classes
 * expose a string key through ICollKey, and MeasurementKeys holds the key strings. Tests are
 * identified by the integer IDs in TestIDConstansts, which TestFunctionCodes re-exposes as an enum
 * for the ECG sub-tests. XMLTagConstants holds the element names of the property-page XML.
 */
using System;
using AnsurTypeLib;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// インターフェイスの宣言  
    /// </summary>
    /// <remarks>
    /// ProSim計測インスタンスは下記のインターフェイスを実装しなけばならない。
    /// </remarks>
    internal interface IProSimResults
    {
        /// <summary>
        /// Write-only: callers can hand the standards collection in, but the interface gives no way
        /// to read it back.
        /// </summary>
        IStandardColl TestStupStandards { set; }

        /// <summary>
        /// Also set-only, like TestStupStandards, so an implementation keeps its own copy of the
        /// limits if it needs them later.
        /// </summary>
        ILimitData Limits { set; }

        void Clear();

        /// <param name="strAName">A規格レベル名</param>
        /// <param name="strCName">C規格レベル名</param>
        /// <param name="boolCalc">true:検査計算済</param>
        void SelectStandard(string strAName, string strCName, bool boolCalc);

        void ShowResult(IResultData ird);

        /// <summary>
        /// Unlike the two properties above, this one has a getter, so callers can query the current
        /// enabled state.
        /// </summary>
        bool EnableResult { get; set; }
    }

    /// <summary>
    /// 計測データコレクションのキー用インターフェイス
    /// </summary>
    internal interface ICollKey
    {
        /// <summary>
        /// コレクションキー名
        /// </summary>
        /// <remarks>
        /// 個々の計測データ用クラスが実装するべきプロパティ
        /// </remarks>
        string Key
        {
            // Only a getter is required, so the key cannot be reassigned through this interface.
            get;
        }
    }

    /// <summary>
    /// 計測ID
    /// </summary>
    /// <remarks>
    /// 各計測のキー文字列
    /// </remarks>
    internal static class MeasurementKeys
    {
        // 各テスト共通
        internal const string MEASKEY_HERA = "HERA";
        /// <summary>
        /// Listed as common to every test, unlike the keys grouped under a single test below.
        /// </summary>
        internal const string MEASKEY_RATE = "RATE";

        // 体温
        internal const string MEASKEY_TEMP = "TEMP";
        
        // NIBP
        internal const string MEASKEY_SYST = "SYST";
        /// <summary>
        /// SYST and DIST form the NIBP pair; SYST1/DIST1 and SYST2/DIST2 further down are separate
        /// strings and do not match these.
        /// </summary>
        internal const string MEASKEY_DIST = "DIST";

        // IBP
        internal const string MEASKEY_PRES = "PRES";
        /// <summary>
        /// These IBP keys sit beside PRES under the IBP heading.
        /// </summary>
        internal const string MEASKEY_CAOP = "CAOP";
        internal const string MEASKEY_MAP  = "MAP";
        internal const string MEASKEY_LERA = "LERA";
        internal const string MEASKEY_WAVE = "WAVE";
        
        // SpO2
        internal const string MEASKEY_SPO2 = "SPO2";
        /// <summary>
        /// "HEARTRATE" and the common "RATE" are different strings, so a lookup by one never finds
        /// data stored under the other.
        /// </summary>
        internal const string MEASKEY_HEARTRATE = "HEARTRATE";
        /// <summary>
        /// The suffixed 1 and 2 keys are filed under the SpO2 heading even though their stems match
        /// the NIBP and IBP keys.
        /// </summary>
        internal const string MEASKEY_SYST1 = "SYST1";
        internal const string MEASKEY_DIST1 = "DIST1";
        internal const string MEASKEY_SYST2 = "SYST2";
        internal const string MEASKEY_DIST2 = "DIST2";
        internal const string MEASKEY_PRES1 = "PRES1";
        internal const string MEASKEY_PRES2 = "PRES2";
    }

    /// <summary>
    /// テスト ID
    /// </summary>
    /// <remarks>
    /// 検査内容を一意に区別するためのキー値
    /// </remarks>
    internal static class TestIDConstansts
    {
        /// <summary>
        /// IDs follow a hundreds scheme: a test family owns a multiple of 100, and its sub-tests
        /// step by 10 above it. For example, NIBP is 700 and its sub-tests run 710 to 750, so
        /// integer division by 100 gives 7 for every one of them.
        /// </summary>
        internal const int TID_AUS      = 100;  // 自動検査

        internal const int TID_ECG      = 200;  // ECGテスト
        internal const int TID_ECG_NSR  = 210;  // 定常波テスト
        internal const int TID_ECG_PWT  = 220;  // パワーラインテスト
        internal const int TID_ECG_RWD  = 230;  // 記録波形テスト
        internal const int TID_ECG_QRS  = 240;  // QRSプラステスト
        internal const int TID_ECG_TWR  = 250;  // T波リズムテスト
        internal const int TID_ECG_ARR  = 260;  // 不整脈テスト

        /// <summary>
        /// Respiration, temperature, cardiac output and SpO2 define only the family ID, with no
        /// sub-test IDs.
        /// </summary>
        internal const int TID_RST      = 300;  // 呼吸数

        internal const int TID_TST      = 400;  // 体温測定

        internal const int TID_IBP      = 500;  // IBPテスト
        internal const int TID_IBP_DST  = 510;  // 基本テスト
        internal const int TID_IBP_SPT  = 520;  // 特別テスト
        internal const int TID_IBP_CCT  = 530;  // 連続セットアップ
        internal const int TID_IBP_SGT  = 540;  // ステップゲージ

        internal const int TID_COS      = 600;  // Cardiac Output

        internal const int TID_NIBP     = 700;  // 非観血的血圧測定
        internal const int TID_NIBP_DST = 710;  // 基本テスト
        internal const int TID_NIBP_LKT = 720;  // リークテスト
        internal const int TID_NIBP_PRT = 730;  // 圧力テスト
        internal const int TID_NIBP_PST = 740;  // パルステスト
        internal const int TID_NIBP_MNT = 750;  // モーションテスト

        internal const int TID_SPO2     = 800;  // SpO2テスト
    }

    /// <summary>
    /// The ECG test IDs under the names ECGConfig switches on; the values are those of
    /// TestIDConstansts.
    /// </summary>
    internal enum TestFunctionCodes
    {
        /// <summary>
        /// Each member takes its value from the matching ECG sub-test constant, so a cast to int
        /// yields that ID; for example, (int)ECGAccuracy is 230.
        /// </summary>
        ECGFunction = TestIDConstansts.TID_ECG_NSR,
        ECGPerformance = TestIDConstansts.TID_ECG_PWT,
        ECGAccuracy = TestIDConstansts.TID_ECG_RWD,
        ECGTestPass = TestIDConstansts.TID_ECG_QRS,
        ECGTWaveAmplitude = TestIDConstansts.TID_ECG_TWR,
        /// <summary>
        /// Covers the six ECG sub-tests, 210 through 260; the ECG family ID 200 itself has no
        /// member.
        /// </summary>
        ECGArrRespons = TestIDConstansts.TID_ECG_ARR
    }

    /// <summary>
    /// XMLタグ
    /// </summary>
    /// <remarks>
    /// プロパティページ用XMLファイルのXMLタグは下記のようにする
    /// </remarks>
    internal static class XMLTagConstants
    {
        // <ECGOptions>
        internal const string XTAG_ECG = "ECGOptions";
        // <RTSOptions>
        internal const string XTAG_RTS = "RTSOptions";
        // <IBPOptions>
        internal const string XTAG_IBPO = "IBPOptions";
        // <NIBPOptions>
        internal const string XTAG_NIBP = "NIBPOptions";

        // <Patient>
        internal const string XTAG_PATIENT = "Patient";
        
        /// <summary>
        /// XML element names are case-sensitive, so each string must match the property-page file
        /// exactly.
        /// </summary>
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
        /// <summary>
        /// "Rate" and "RateOFF" are distinct element names, not a value and a flag within one
        /// element.
        /// </summary>
        internal const string XTAG_RATE_OFF = "RateOFF";
        internal const string XTAG_WAVE = "Wave";
        internal const string XTAG_WIDTH = "Width";
        internal const string XTAG_TWAVEAMP = "TWaveAmp";
        internal const string XTAG_TWAVERATE = "TWaveRate";
        internal const string XTAG_ARRHYTHMIA = "Arrhythmia";
        internal const string XTAG_ARRTYPE = "ArrType";
        internal const string XTAG_TYPE = "Type";
        internal const string XTAG_INSERTBEAT = "InsertBeat";
        internal const string XTAG_POLYVT = "PolyVT";
        internal const string XTAG_NOPVC = "NoOfPVC";
        internal const string XTAG_ATRWIDTH = "AtrWidth";
        internal const string XTAG_ATRAMPL = "AtrAmpl";
        internal const string XTAG_ATRPOL = "AtrPol";
        internal const string XTAG_VENTWIDTH = "VentWidth";
        internal const string XTAG_VENTAMPL = "VentAmpl";
        internal const string XTAG_VENTPOL = "VentPol";
        internal const string XTAG_ENVSHIFT = "EnvelopShift";
        internal const string XTAG_RATIO = "Ratio";
        internal const string XTAG_RPLEAD = "RPLead";

        internal const string XTAG_TEMPERATURE = "Temperature";
        /// <summary>
        /// The long names here and the short "InjTemp" and "BLTemp" further down are different tags
        /// and do not match each other.
        /// </summary>
        internal const string XTAG_BASETEMP = "BaselineTemperature";
        internal const string XTAG_INJECTTEMP = "InjectateTemperature";
        internal const string XTAG_BRAND = "Brand";
        internal const string XTAG_CURVE = "Curve";
        internal const string XTAG_TRANSMISSION = "Transmission";
        internal const string XTAG_CUSTTRANS = "CustTrans";
        internal const string XTAG_RESPIRATION = "Respiration";
        internal const string XTAG_AMBLIGHT = "AmbLight";

        internal const string XTAG_PERFUSION = "Perfusion";
        /// <summary>
        /// Spelled "SPo2" with that exact casing; "SPO2" or "SpO2" would not match this element.
        /// </summary>
        internal const string XTAG_SPO2  = "SPo2";
        internal const string XTAG_SPMET = "SpMet";
        internal const string XTAG_SPCO  = "SpCo";
        internal const string XTAG_SPHB  = "SpHb";
        
        internal const string XTAG_BASELINE   = "BaseLine";
        internal const string XTAG_IBPCHANNELS = "IBPChannels";
        internal const string XTAG_PMUNIT    = "PMUnit";
        /// <summary>
        /// The CH1 and CH2 suffixes split the systolic, diastolic and chamber settings by pressure
        /// channel.
        /// </summary>
        internal const string XTAG_SYSPRESCH1 = "SysPresCH1";
        internal const string XTAG_DIAPRESCH1 = "DiaPresCH1";
        internal const string XTAG_SYSPRESCH2 = "SysPresCH2";
        internal const string XTAG_DIAPRESCH2 = "DiaPresCH2";
        internal const string XTAG_CHAMBER_CH1  = "ChamberCH1";
        internal const string XTAG_CHAMBER_CH2  = "ChamberCH2";
        
        /// <summary>
        /// The unsuffixed forms below differ from the numbered Chamber1/Chamber2 sets that follow,
        /// and all are separate element names.
        /// </summary>
        internal const string XTAG_STEP =  "Step";
        internal const string XTAG_CHAMBER =  "Chamber";
        internal const string XTAG_SYSPRES =  "SysPres";
        internal const string XTAG_DIAPRES =  "DiaPres";

        /// <summary>
        /// Channel 1 adds Artifact and Pressure tags that the unsuffixed group does not have;
        /// channel 2 mirrors it.
        /// </summary>
        internal const string XTAG_CHAMBER1 = "Chamber1";
        internal const string XTAG_SYSPRES1 = "SysPres1";
        internal const string XTAG_DIAPRES1 = "DiaPres1";
        internal const string XTAG_ARTIFACT1 = "Artifact1";
        internal const string XTAG_PRESSURE1 = "Pressure1";

        internal const string XTAG_CHAMBER2 = "Chamber2";
        internal const string XTAG_SYSPRES2 = "SysPres2";
        internal const string XTAG_DIAPRES2 = "DiaPres2";
        internal const string XTAG_ARTIFACT2 = "Artifact2";
        internal const string XTAG_PRESSURE2 = "Pressure2";

        internal const string XTAG_VALVEINSERT = "ValveInsert";
        internal const string XTAG_PRESSUREINDEX = "PressureIndex";
        internal const string XTAG_VALVEINDEX = "ValveIndex";
        /// <summary>
        /// Short-form temperature tags, distinct strings from BaselineTemperature and
        /// InjectateTemperature above.
        /// </summary>
        internal const string XTAG_INJTEMP = "InjTemp";
        internal const string XTAG_BLTEMP = "BLTemp";

        internal const string XTAG_PULVOL = "PulVol";
        internal const string XTAG_PRESET = "Preset";
        internal const string XTAG_TARPRES = "TarPres";
        /// <summary>
        /// SystolePres and DiastolePres are separate tags from SysPres and DiaPres, so both
        /// spellings must be read on their own.
        /// </summary>
        internal const string XTAG_SYSTOLEPRESSURE = "SystolePres";
        internal const string XTAG_DIASTOLEPRESSURE = "DiastolePres";
        internal const string XTAG_PROSIMMODEL = "ProSimModel";
   }
}
