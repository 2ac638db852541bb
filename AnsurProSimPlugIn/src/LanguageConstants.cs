/*
 * Holds the plug-in's user-visible strings as constants, grouped by instrument section, each a
 * number and an English text joined by "::". GetHelpText and GetInfoText pass these whole strings,
 * number included, to GlobalClasses.Translate. GetHelpText maps a test ID to one help paragraph.
 * GetInfoText builds the numbered step list for a test, and for test 600 it reads the shared
 * static strCalCoeff, so that field has to be set before the call. Both helpers catch every
 * exception, show it in a message box and return an empty string or whatever array was built so
 * far, instead of rethrowing.
 */
#region Using directives.
using System;
using System.Text;
using System.Windows.Forms;

#endregion

namespace AnsurProSimPlugIn {
	/// <summary>
	/// For Local Language Constants
	/// </summary>
	internal class LanguageConstants	{

		// General
		internal const string LIDG_PLUGIN_NAME = "20000::ProSim 6/8 Vital Signs Simulator";
		/// <summary>
		/// These are the names of the two simulator models. The help texts further down say which
		/// tests one model cannot run, but those texts are informational only: nothing in this
		/// class checks the model.
		/// </summary>
		internal const string LIDG_ProSimMODEL520 = "20001::ProSim 6";
		internal const string LIDG_ProSimMODEL630 = "20002::ProSim 8";
		/// <summary>
		/// These are the option labels for patient size, axis and artifacts. Every constant here
		/// has the same shape, a five-digit number, "::" and then the English text. The helpers
		/// below pass that whole string to GlobalClasses.Translate and never split it themselves.
		/// </summary>
		internal const string LIDG_ADULT = "20201::Adult";
		internal const string LIDG_PEDIATRIC = "20202::Pediatric";
		internal const string LIDG_INTERMEDIATE = "20203::Intermediate";
		internal const string LIDG_HORIZONTAL = "20204::Horizontal";
		internal const string LIDG_VERTICAL = "20205::Vertical";
		internal const string LIDG_MUSCULAR = "20206::Muscular";
		internal const string LIDG_BASELINEWANDER = "20207::Baseline Wander";
		internal const string LIDG_RESPIRATION = "20208::Respiration";
		internal const string LIDG_OFF = "20209::Off";
		internal const string LIDG_ALLLEADS = "20210::All Leads";
		internal const string LIDG_SQUARE = "20211::Square";
		internal const string LIDG_SINE = "20212::Sine";
		internal const string LIDG_TRIANGLE = "20213::Triangle";
		internal const string LIDG_PULSE = "20214::Pulse";
		internal const string LIDG_SUPERVENTRICULAR = "20215::Supraventricular";
		internal const string LIDG_PREMATURE = "20216::Premature";
		internal const string LIDG_PREMATURE_IB = "20217::Premature: Insert Beat";
		internal const string LIDG_VENTRICULAR = "20218::Ventricular";
		internal const string LIDG_CONDUCTION = "20219::Conduction";
		internal const string LIDG_TVPACED = "20220::TV Paced";
		internal const string LIDG_ACLS = "20221::ACLS";

		// Arrhythmia

		internal const string LIDG_AFIB = "20222::Atrial Fibrillation";
		/// <summary>
		/// The numbered fibrillation variants use identifiers from the 2107x block, yet they sit
		/// among the 2022x entries. The order of this file therefore does not follow numeric order,
		/// so search by number, not by position, when looking for a free identifier.
		/// </summary>
		internal const string LIDG_AFIB2 = "21072::Atrial Fibrillation 2";
		internal const string LIDG_AFIB1 = "21070::Atrial Fibrillation 1";
		internal const string LIDG_AFLU = "20223::Atrial Flutter";
		internal const string LIDG_SINUSARR = "20224::Sinus Arrhythmia";
		internal const string LIDG_MISSEDBEAT80 = "20225::Missed beat at 80 bpm";
		internal const string LIDG_MISSEDBEAT120 = "20226::Missed beat at 120 bpm";
		internal const string LIDG_ATRIALTACH = "20227::Atrial Tach";
		internal const string LIDG_PAROXYSMAL_ATACH = "20228::Paroxysmal ATach";
		internal const string LIDG_NODAL_RHUTHM = "20229::Nodal Rhythm";
		internal const string LIDG_SUPRA_VTACH = "20230::Supra VTach";
		internal const string LIDG_COARSE = "20231::Coarse";
		internal const string LIDG_FINE = "20232::Fine";
		internal const string LIDG_ATRIALPAC = "20233::Atrial PAC";
		internal const string LIDG_NODALPNC = "20234::Nodal PNC";
		internal const string LIDG_PVC1LV = "20235::PVC1 Left Vent";
		internal const string LIDG_PVC1LVE = "20236::PVC1 LV Early";
		internal const string LIDG_PVC1LVRT = "20237::PVC1 LV R on T";
		internal const string LIDG_OVC2RV = "20238::PVC2 Right Vent";
		internal const string LIDG_PVC2RVE = "20239::PVC2 RV Early";
		internal const string LIDG_PVC3RT = "20240::PVC2 RV R on T";
		internal const string LIDG_MULTIFOCALPVC = "20241::Multi-focal PVCs";
		/// <summary>
		/// True and False here are display labels with numbers of their own, filed in the
		/// arrhythmia block. They are strings, not bool values.
		/// </summary>
		internal const string LIDG_TRUE = "20242::True";
		internal const string LIDG_FALSE = "20243::False";
		internal const string LIDG_PVCS = "20244::PVCs";
		internal const string LIDG_FREQMFV = "20245::Freq Multi-focal PVCs";
		internal const string LIDG_TRIGEMIN = "20246::Trigeminy";
		internal const string LIDG_BIGEMINY = "20247::Bigeminy";
		internal const string LIDG_RUNOPVC = "20248::Run of PVCs";
		internal const string LIDG_MONOVTACH = "20249::Mono VTach";
		internal const string LIDG_POLYVTACH = "20250::Poly VTach";
		internal const string LIDG_VENTFIB = "20251::Ventricular Fibrillation";
		internal const string LIDG_VENTFIB2 = "21073::Ventricular Fibrillation 2";
		internal const string LIDG_VENTFIB1 = "21071::Ventricular Fibrillation 1";
		internal const string LIDG_ASYS = "20252::Asystole";
		internal const string LIDG_1DEGREEAVBS = "20258::1st Degree AV Block";
		internal const string LIDG_2DEGREEAVBT1 = "20259::2nd Degree AV Block Type I, Wen";
		internal const string LIDG_2DEGREEAVBT2 = "20260::2nd Degree AV Block Type II";
		internal const string LIDG_3DEGREEAVB = "20261::3rd Degree AV Block";
		internal const string LIDG_RIGHTBBB = "20262::Right Bundle Branch Block";
		internal const string LIDG_LEFTBBB = "20263::Left Bundle Branch Block";
		internal const string LIDG_ATRIAL80 = "20264::Atrial 80 bpm";
		internal const string LIDG_ASYNC75 = "20265::Asynchronous 75 bpm";
		internal const string LIDG_DWFSB = "20266::Demand with frequent sinus beats";
		internal const string LIDG_DWOSB = "20267::Demand with occasional sinus beats";
		internal const string LIDG_AVS = "20268::Atrio-Ventricular Sequential";
		internal const string LIDG_NONC = "20269::Non-Capture";
		internal const string LIDG_NONF = "20270::Non-Function";
		internal const string LIDG_PUVTACH = "20271::Pulseless Ventricular Tach";
		internal const string LIDG_PEA = "20272::Pulseless Electrical Activities";
		internal const string LIDG_ICP = "20273::Ischemic Chest pain";
		internal const string LIDG_BRADY = "20274::Bradycardia";
		internal const string LIDG_UT = "20275::Unstable tachycardias";
		internal const string LIDG_ST = "20276::Stable tachycardias";
		internal const string LIDG_WCT = "20277::Wide complex tachycardias";
		internal const string LIDG_NCT = "20278::Narrow complex tachycardias";
		internal const string LIDG_TDPV = "20279::Torsade De Pointes/Polymorphic V-Tachs";
		internal const string LIDG_RMI = "20280::Range of myocardial infarctions (MI)";
		internal const string LIDG_MW = "20281::Mls with or w/o LBBB or RBBB";

		// ECG
		internal const string LIDG_RA = "20282::RA";
		/// <summary>
		/// The electrode labels for the limb and chest leads are short texts, but each still
		/// carries its own number in the same "number::text" form.
		/// </summary>
		internal const string LIDG_LL = "20283::LL";
		internal const string LIDG_LA = "20284::LA";
		internal const string LIDG_V1 = "20285::V1";
		internal const string LIDG_V2 = "20286::V2";
		internal const string LIDG_V3 = "20287::V3";
		internal const string LIDG_V4 = "20288::V4";
		internal const string LIDG_V5 = "20289::V5";
		internal const string LIDG_V6 = "20290::V6";

		// IBP
		internal const string LIDG_NORMAL = "20291::Normal";
		internal const string LIDG_VENTILATED = "20292::Ventilated";
		internal const string LIDG_ARTI = "20293::Arterial";
		internal const string LIDG_RADART = "20294::Radial Artery";
		internal const string LIDG_LV = "20295::Left Ventricle";
		internal const string LIDG_LEFTAT = "20296::Left Atrium";
		internal const string LIDG_RV = "20297::Right Ventricle";
		internal const string LIDG_PA = "20298::Pulmonary Artery";
		internal const string LIDG_PAW = "20299::PA Wedge";
		internal const string LIDG_RACVP = "20300::Right Atrium (CVP)";
		/// <summary>
		/// The two pressure unit labels sit in the IBP block. The NIBP and LIDG_HELP_IBP_SWANGANZ
		/// help texts also refer to the default pressure unit.
		/// </summary>
		internal const string LIDG_MMHG = "20303::mmHg";
		internal const string LIDG_KPA = "20304::kPa";
		internal const string LIDG_NEONA = "20305::Neonatal";
		internal const string LIDG_FI = "20306::Faulty Injectate";
		internal const string LIDG_LRS = "20307::LR Shunt";
		internal const string LIDG_CP = "20308::Calibrated Pulse";

		// NIBP
		internal const string LIDG_WA = "20309::Welch-Allyn";
		/// <summary>
		/// These are NIBP brand labels. The constants carry only display text, no numeric settings
		/// for any brand.
		/// </summary>
		internal const string LIDG_PM = "20310::Philips Medical";
		internal const string LIDG_GEM = "20311::GE Medical";
		internal const string LIDG_SPLA = "20312::Spacelabs";
		internal const string LIDG_CM = "20313::Colin Medical";
		internal const string LIDG_CRITI = "20314::Criticare";
		internal const string LIDG_CASM = "20315::CAS Medical";
		internal const string LIDG_SUNTECH = "20316::Suntech";
		internal const string LIDG_DATASCOPE = "20317::Datascope";

		// Arrhythmias
		internal const string LIDG_PAC = "20318::PAC";
		internal const string LIDG_PVC = "20319::PVC";
		/// <summary>
		/// Some finger-type labels here have the same English text as the SpO2 module entries
		/// further down: 20320 and 20365 both read as a light, thin finger, and 20323 and 20367 as
		/// a dark, thick one. They keep separate numbers, so they are separate entries, and
		/// changing one text does not change the other.
		/// </summary>
		internal const string LIDG_LTF = "20320::Light, Thin Finger";
		internal const string LIDG_MB = "20321::Missed Beat";
		internal const string LIDG_NF = "20322::Normal Finger";
		internal const string LIDG_DTF = "20323::Dark, Thick Finger";
		internal const string LIDG_IF = "20324::Infant Finger";

		// SPO2
		internal const string LIDG_NEL = "20325::Nellcor";
		/// <summary>
		/// These are pulse-oximeter brand labels, followed by the transmission and ambient-light
		/// choices.
		/// </summary>
		internal const string LIDG_MAS = "20326::Masimo";
		internal const string LIDG_MHA = "20327::Masimo High Accuracy";
		internal const string LIDG_MASRAINBOW = "20328::Masimo Rainbow";
		internal const string LIDG_NONIN = "20329::Nonin";
		internal const string LIDG_GE = "20330::GE";
		internal const string LIDG_PHILIPS = "20331::Philips";
		internal const string LIDG_NK = "20332::Nihon Khoden";
		internal const string LIDG_OHME = "20333::Ohmeda";
		internal const string LIDG_MINDRAY = "20334::Mindray";
		internal const string LIDG_BCI = "20335::BCI";
		internal const string LIDG_CRITICON = "20336::Criticon";
		internal const string LIDG_DATEX = "20337::Datex";
		internal const string LIDG_HPPMS = "20338::HP-PMS";
		/// <summary>
		/// This label and LIDG_SWANGANZ end with a dash and a space. Any text joined after them
		/// reads as a suffix, and trimming that trailing whitespace would run the words together.
		/// </summary>
		internal const string LIDG_INDOOR = "20339::Indoor – ";
		internal const string LIDG_INDOORDC = "20340::Indoor – DC";
		internal const string LIDG_SUNLIGHT = "20341::Sunlight (DC)";
		internal const string LIDG_TYPE = "20342::Type";

		// Arrhythmia Encoding
		internal const string LIDG_POLYVTACH_UNSTABLE = "20343::Poly VTach (Unstable)";
		internal const string LIDG_SINUSBRADYCARDIA = "20344::Sinus Bradycardia ";
		internal const string LIDG_2NDDEGAVBLOCKTYPE1 = "20345::2nd Degree AV Block Type I";
		internal const string LIDG_NARROWQRSTACH = "20346::Narrow QRS Tach";
		internal const string LIDG_WIDEQRSTACH = "20347::Wide QRS Tach";
		internal const string LIDG_SINUS = "20348::Sinus";
		internal const string LIDG_SVT = "20349::SVT";
		internal const string LIDG_NARROWQRSTACHSINUS = "20350::Narrow QRS Tach Sinus";
		internal const string LIDG_NARROWQRSTACHSVT = "20351::Narrow QRS Tach SVT";
		internal const string LIDG_WIDEQRSTACHSINUS = "20352::Wide QRS Tach Sinus";
		internal const string LIDG_WIDEQRSTACHSVT = "20353::Wide QRS Tach SVT";
		internal const string LIDG_MONOVTACH_UNSTABLE = "20354::Mono VTach (Unstable)";
		internal const string LIDG_TORSADEDEPOINTES = "20355::Torsade De Pointes";

		// Ventricular Rates
		internal const string LIDG_6PERMINUTE = "20356::6 per minute";
		/// <summary>
		/// These are PVC frequency labels, followed by PVC run lengths. The counts (6, 12 and 24
		/// per minute, a pair, runs of 5 and 11) exist only in the display text; nothing in this
		/// class derives a number from them.
		/// </summary>
		internal const string LIDG_12PERMINUTE = "20357::12 per minute";
		internal const string LIDG_24PERMINUTE = "20358::24 per minute";
		internal const string LIDG_PVCS_PAIR = "20359::Pair of PVCs";
		internal const string LIDG_PVCS_5 = "20360::Run of 5 PVCs";
		internal const string LIDG_PVCS_11 = "20361::Run of 11 PVCs";
		internal const string LIDG_CHANNEL = "20362::Channel";
		internal const string LIDG_BOTH = "20363::Both";
		internal const string LIDG_CUSTOM = "20364::Custom";

		// SPO2 module
		internal const string LIDG_LIGHTTHINFINGER = "20365::Light, Thin Finger";
		internal const string LIDG_MEDIUMFINGER = "20366::Medium Finger";
		internal const string LIDG_DARKTHICKFINGER = "20367::Dark, Thick Finger";
		internal const string LIDG_NEONATALFOOT = "20368::Neonatal Foot";

		// Respiration rate
		internal const string LIDG_APNEA = "20369::Apnea";
		internal const string LIDG_CONT_APNEA = "20370::Continuous Apnea";

		//Added: for CARDIAC OUTPUT test
		internal const string LIDG_VALVE = "20371::Valve";
		internal const string LIDG_INSERT = "20372::Insert";
		internal const string LIDG_PULLBACK = "20373::Pullback";
		internal const string LIDG_VALVE_AORTIC = "20374::Aortic";
		internal const string LIDG_VALVE_PULMONARY = "20375::Pulmonary";
		internal const string LIDG_VALVE_MITRAL = "20376::Mitral";



		// Parameters for Pressuring of Module
		internal const string LIDG_HEARTRATE = "20601::Heart Rate";
		/// <summary>
		/// Parameter names start a new numeric block at 20601, after a gap that follows the option
		/// labels. The per-channel pressure, systolic and diastolic names are separate entries, not
		/// a name combined with a channel number.
		/// </summary>
		internal const string LIDG_RATE = "20602::Rate";
		internal const string LIDG_TEMPERATURE = "20603::Temperature";
		internal const string LIDG_SYSTOLIC = "20604::Systolic";
		internal const string LIDG_DIASTOLIC = "20605::Diastolic";
		internal const string LIDG_PRESSURE = "20606::Pressure";
		internal const string LIDG_PRESSURE1 = "20607::Pressure of Channel 1";
		internal const string LIDG_PRESSURE2 = "20608::Pressure of Channel 2";
		internal const string LIDG_CARDIAC = "20609::Cardiac Output";
		internal const string LIDG_MAP = "20610::MAP";
		internal const string LIDG_LEAKRATE = "20611::Leak Rate";
		internal const string LIDG_WAVEFORM = "20612::Wave form";
		internal const string LIDG_SPO2 = "20613::SpO2";
		internal const string LIDG_SYS_CHANNEL1 = "20614::Systolic of channel 1";
		internal const string LIDG_DIA_CHANNEL1 = "20615::Diastolic of channel 1";
		internal const string LIDG_SYS_CHANNEL2 = "20616::Systolic of channel 2";
		internal const string LIDG_DIA_CHANNEL2 = "20617::Diastolic of channel 2";

		//Parameter Units
		internal const string LIDG_PERMIN = "20651::/min";
		internal const string LIDG_BPM = "20652::BPM";
		internal const string LIDG_MV = "20653::mV";
		/// <summary>
		/// LIDG_C and LIDG_CELSISUS have the same degree-Celsius text under different numbers. The
		/// degree sign is a non-ASCII character, so the source file's encoding has to preserve it,
		/// or the label changes.
		/// </summary>
		internal const string LIDG_C = "20654::°C";
		internal const string LIDG_LMIN = "20655::L/min";
		internal const string LIDG_MMHGMIN = "20656::mmHg/min";
		internal const string LIDG_HZ = "20657::Hz";
		internal const string LIDG_KHZ = "20658::kHz";
		internal const string LIDG_MS = "20659::ms";
		internal const string LIDG_BRPM = "20660::brpm";
		internal const string LIDG_OHM = "20661::Ohm";
		internal const string LIDG_CELSISUS = "20662::°C";
		internal const string LIDG_ML = "20663::mL";
		internal const string LIDG_GDL = "20664::g/dL";
		internal const string LIDG_SECONDS = "20665::s";

		// Help text
		internal const string LIDG_PREF_HELP_TXT = "20701::Select ProSim Model and IBP & NIBP settings you want to use. These settings will be used as default in the custom setup of test elements.";
		/// <summary>
		/// GetHelpText looks up these help paragraphs. Numbers 20702 through 20720 follow the order
		/// of test IDs 210 through 800 in that method's switch; for example, 20714 belongs to test
		/// 600. LIDG_PREF_HELP_TXT (20701) is not reached through that switch.
		/// </summary>
		internal const string LIDG_HELP_NORMAL_SINE = "20702::Select ProSim Model, Patient and related settings for the Normal Sinus Rhythm Test. Default ProSim Model is as selected in Preference window.";
		internal const string LIDG_HELP_PER_WAVE = "20703::Select Wave type and related settings for the Performance Wave Test.";
		internal const string LIDG_HELP_R_WAVE_DETECTION = "20704::Select Width, Rate, Amplitude and desired duration for the R Wave Detection Test. This test is not supported by the ProSim 6 model.";
		internal const string LIDG_HELP_QRS_DETECTION = "20705::Select Width, Rate, Amplitude and desired duration for the QRS Detection Test. This test is not supported by the ProSim 6 model.";
		internal const string LIDG_HELP_T_WAVE = "20706::Select Width, Rate, Amplitude and desired duration for the Tall T Wave Rejection Test. This test is not supported by the ProSim 6 model.";
		internal const string LIDG_HELP_ARRHYTHMIA = "20707::Select ProSim Model, Arrhythmia and related settings for the Arrhythmia Test. Default ProSim Model is as selected in Preference window. ACLS Arrhythmia is not support by the ProSim 6 model.";
		internal const string LIDG_HELP_RESP_SIMULATION = "20708::Select Wave, Rate, Baseline, Rastion, Respiration Lead, Amplitude and desired duration for the Respiration Simulation Test.";
		internal const string LIDG_HELP_TEMP_SIMULATION = "20709::Select Temperature and desired duration for the Temperature Simulation Test.";
		internal const string LIDG_HELP_IBP_DYNMIC = "20710::Select IBP Channels and related settings for the IBP Dynamic Simulation Test.";
		internal const string LIDG_HELP_IBP_STATIC = "20711::Select IBP Channels and related settings for the IBP Static Pressure Test. Default ProSim Model is as selected in Preference window.";
		internal const string LIDG_HELP_IBP_CARDIAC = "20712::Select Valve and related settings for the IBP Cardiac Catheterization Test. Default ProSim Model is as selected in Preference window.This test is not supported by the ProSim 6 model.";
		internal const string LIDG_HELP_IBP_SWANGANZ = "20713::Select Swan-Ganz Steps, IBP Channels and related settings for the IBP Swan-Ganz Test. Default Pressure unit is as selected in Preference window.";
		internal const string LIDG_HELP_CARDIAC_OUTPUT = "20714::Select Wave, Baseline Temperature, Injectate and desired duration for the Cardiac Output Simulation Test. Default ProSim Model is as selected in Preferences window.";
		internal const string LIDG_HELP_NIBP_DYNAMIC = "20715::Select ProSim Model, Patient, Selected Preset and related settings for the NIBP Dynamic Simulation Test. Default Pressure unit is as selected in Preference window.";
		internal const string LIDG_HELP_NIBP_LEAK = "20716::Select Target Pressure and desired duration for the NIBP Leak Test. Default Pressure unit is as selected in Preferences window.";
		internal const string LIDG_HELP_NIBP_PRESSURE_RELIEF = "20717::Select Target Pressure for the NIBP Pressure Relief Test.Default Pressure unit is as selected in Preference window.";
		internal const string LIDG_HELP_NIBP_PRESSURE_SOURCE = "20718::Select Target Pressure and desired duration for the NIBP Pressure Source Test. Default Pressure unit is as selected in Preferences window.";
		internal const string LIDG_HELP_NIBP_MANOMETER = "20719::Select duration for the NIBP Manometer Test. Default Pressure unit is as selected in Preferences window.";
		internal const string LIDG_HELP_SPO2 = "20720::Select ProSim Model, Brand and related settings for the SpO2 Simulation Test.";
		/// <summary>
		/// This entry uses the later 21074 number and reads as a pressure-limit warning, not as
		/// help for a test. GetHelpText never returns it.
		/// </summary>
		internal const string LIDG_HELP_IBP_DYNMIC1 = "21074::Systolic pressure in this chamber cannot be set higher than 30mmHg.  Resetting to 30mmHg and Diastolic to the default.";

		// Messages
		internal const string LIDG_MSG_TITLE = "20752::Ansur ProSim Plug-In Response";
		/// <summary>
		/// The '@' in this message and in LIDG_STEP_RUNNING is a placeholder. GetInfoText shows the
		/// pattern for filling such a marker: call Replace on the translated text. A caller that
		/// skips this step shows a literal '@'.
		/// </summary>
		internal const string LIDG_INSTRUMENT_NOT_FOUND = "20751::Please check that ProSim @ is connected and powered ON";
		internal const string LIDG_STATUS_RUNNING = "20753::Test in progress, please wait...";
		internal const string LIDG_STATUS_CONNECT = "20754::Connecting to ProSim, please wait...";
		internal const string LIDG_TERMINATE = "20755::This test is not supported by ProSim 6. Test will terminate after clicking OK button.";
		internal const string LIDG_TEST_NOT_SUPPORTED_BY_PROSIM6 = "20756::This test is not supported by ProSim 6";
		/// <summary>
		/// These two messages state the same ordering rule from each side: diastolic must not
		/// exceed systolic.
		/// </summary>
		internal const string LIDG_MESSAGE_DIASTOLENOTGREATER = "20757::Diastolic Pressure cannot be greater than Systolic pressure";
		internal const string LIDG_MESSAGE_SYSTOLENOTLESSER = "20758::Systolic Pressure cannot be lesser than Diastolic pressure";
		internal const string LIDG_STEP_RUNNING = "20759::Step @ in progress, please wait...";
		/// <summary>
		/// The five autosequence lines all end with "\n" except the last, and the item numbers are
		/// written inside the text. Joined in order, they give a heading and then one numbered
		/// condition per line, with no trailing newline.
		/// </summary>
		internal const string LIDG_AUTO_MSG1 = "20760::Test elements under Autosequence, for the below conditions are discarded.\n";
		internal const string LIDG_AUTO_MSG2 = "20761::   1. More than one ProSim test elements under the same test group.\n";
		internal const string LIDG_AUTO_MSG3 = "20762::   2. IBP Cardiac Catheterization and Swan-Ganz test.\n";
		internal const string LIDG_AUTO_MSG4 = "20763::   3. Cardiac Output Simulation test.\n";
		internal const string LIDG_AUTO_MSG5 = "20764::   4. NIBP Leak, Pressure Relief, Pressure Source and Manometer tests.";
		internal const string LIDG_MSG_TITLE_NF = "20770::Instrument not found";


		//Info Panel
		private const string LIDG_INFO_START = "20781::@. Click 'Start' to begin the test.";
		private const string LIDG_INFO_SEND = "20782::2. Sending commands to Instrument...";
		private const string LIDG_INFO_SIMULATION = "20783::3. Simulating waveform on the monitor.";
		private const string LIDG_INFO_STOP = "20784::@. Click 'Stop' to end the test.";
		private const string LIDG_INFO_ATTCH = "20785::1. Attach equipment to the ProSim 6/8.";
		private const string LIDG_INFO_WAIT = "20786::3. Wait for the pressure to be reached.";
		private const string LIDG_INFO_NOTE = "20787::4. Note what the pressure reading is on the equipment under test.";
		private const string LIDG_INFO_TYPE = "20788::6. Type in the pressure reading that was noted in step 4.";
		private const string LIDG_INFO_VENT = "20789::5. Wait for the system to vent.";
		/// <summary>
		/// The '@' here takes the calibration coefficient string, not a step number; this line is
		/// always step 4, as its text states.
		/// </summary>
		private const string LIDG_INFO_CALCOEFF = "20790::4. Calibration coefficient : @.";
		private const string LIDG_INFO_AUTO_SIMULATION = "20791::3. Simulating Autosequence in the instrument.";
		private const string LIDG_INFO_STOP_SIMULATION = "20792::4. Click on 'Stop' to stop the execution of the Autosequence.";

		/// <summary>
		/// This is the calibration coefficient text that GetInfoText substitutes into the fourth
		/// step for test 600. Being static, one value serves every caller until it is reassigned.
		/// It starts as string.Empty, so it must be assigned before GetInfoText(600) if that step
		/// is to show a coefficient.
		/// </summary>
		internal static string strCalCoeff = string.Empty;

		/// <summary>
		/// Maps a test ID to its translated help paragraph. The IDs group by hundreds per section,
		/// as the help texts show: 2xx ECG tests, 300 respiration, 400 temperature, 5xx IBP, 600
		/// cardiac output, 7xx NIBP, 800 SpO2. An unlisted ID such as 270 or 0 matches no case and
		/// returns an empty string.
		/// </summary>
		internal static string GetHelpText(int TestID) {
			// If GlobalClasses.Translate throws, the catch shows the message, source and stack
			// trace, then returns an empty string. A caller therefore gets the same result for a
			// failure as for an unknown ID.
			try {
				string strHelpText = string.Empty;
				switch (TestID) {
					case 210:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NORMAL_SINE);
						break;
					case 220:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_PER_WAVE);
						break;
					case 230:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_R_WAVE_DETECTION);
						break;
					case 240:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_QRS_DETECTION);
						break;
					case 250:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_T_WAVE);
						break;
					case 260:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_ARRHYTHMIA);
						break;
					case 300:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_RESP_SIMULATION);
						break;
					case 400:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_TEMP_SIMULATION);
						break;
					case 510:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_IBP_DYNMIC);
						break;
					case 520:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_IBP_STATIC);
						break;
					case 530:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_IBP_CARDIAC);
						break;
					case 540:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_IBP_SWANGANZ);
						break;
					case 600:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_CARDIAC_OUTPUT);
						break;
					case 710:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NIBP_DYNAMIC);
						break;
					case 720:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NIBP_LEAK);
						break;
					case 730:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NIBP_PRESSURE_RELIEF);
						break;
					case 740:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NIBP_PRESSURE_SOURCE);
						break;
					case 750:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_NIBP_MANOMETER);
						break;
					case 800:
						strHelpText = GlobalClasses.Translate(LanguageConstants.LIDG_HELP_SPO2);
						break;
				}
				return strHelpText;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
				return string.Empty;
			}
		}

		#region InstructionString
		/// <summary>
		/// Builds the ordered instruction steps for a test as an array, one element per numbered
		/// step. IDs 0 (autosequence), 710 and 720 have their own lists. Every other ID gets the
		/// generic list: four steps, or five for 600, which adds a calibration line. For example,
		/// with strCalCoeff set to "1.25", ID 600 yields Start (1), Sending (2), Simulating (3),
		/// the coefficient line with 1.25 in place of '@' (4) and Stop (5).
		/// </summary>
		internal static object[] GetInfoText(int intTestID) {
            // objIS stays null if an exception occurs before any array is assigned to it. In the
            // default branch the array is assigned before its elements are filled, so a failure
            // there returns an array whose later slots are still null.
            object[] objIS = null;
			try {
				string strInstText = string.Empty;
				switch (intTestID) {
					// In the autosequence list only the start step needs a number, because the
					// other three texts already begin with 2, 3 and 4.
					case 0:	// Autosequence
                        objIS = new Object[4] { GlobalClasses.Translate(LIDG_INFO_START).Replace('@', '1'),
							GlobalClasses.Translate(LIDG_INFO_SEND),
							GlobalClasses.Translate(LIDG_INFO_AUTO_SIMULATION),
							GlobalClasses.Translate(LIDG_INFO_STOP_SIMULATION)};
						break;

					case 710:	// NIBP Dynamic
                        // The NIBP Dynamic list has six steps. START becomes step 2 and STOP
                        // becomes step 5, so they fall in order between the fixed-number texts for
                        // attaching (1), waiting (3), noting the reading (4) and typing it in (6).
                        objIS = new Object[6] { GlobalClasses.Translate(LIDG_INFO_ATTCH),
							GlobalClasses.Translate(LIDG_INFO_START).Replace('@', '2'),
							GlobalClasses.Translate(LIDG_INFO_WAIT),
							GlobalClasses.Translate(LIDG_INFO_NOTE),
							GlobalClasses.Translate(LIDG_INFO_STOP).Replace('@', '5'),
							GlobalClasses.Translate(LIDG_INFO_TYPE)};
						break;

					case 720:	// NIBP Leak
                        // The NIBP Leak list reuses the first three NIBP Dynamic steps. STOP then
                        // becomes step 4, and the vent text follows with its fixed number 5.
                        objIS = new Object[5] { GlobalClasses.Translate(LIDG_INFO_ATTCH),
							GlobalClasses.Translate(LIDG_INFO_START).Replace('@', '2'),
							GlobalClasses.Translate(LIDG_INFO_WAIT),
							GlobalClasses.Translate(LIDG_INFO_STOP).Replace('@', '4'),
							GlobalClasses.Translate(LIDG_INFO_VENT)};
						break;

					// Every other ID takes this branch, including 730, 740, 750 and IDs that have
					// no help text. ID 600 needs one extra slot, so the array size is chosen
					// before any element is filled.
					default:
						if (intTestID == 600) {
                            objIS = new Object[5];
						} else {
                            objIS = new Object[4];
						}

                        // Replace(char, char) swaps every '@' in the translated text. A
                        // translation that holds the marker twice gets the digit in both places,
                        // and one that lost the marker shows no step number.
                        objIS[0] = GlobalClasses.Translate(LIDG_INFO_START).Replace('@', '1');
                        objIS[1] = GlobalClasses.Translate(LIDG_INFO_SEND);
                        objIS[2] = GlobalClasses.Translate(LIDG_INFO_SIMULATION);

						if (intTestID == 600) {
                            // The string overload of Replace is used here because the coefficient
                            // is a whole string, not one character. The replacement runs after
                            // translation, so the translated text must still contain '@'.
                            objIS[3] = GlobalClasses.Translate(LIDG_INFO_CALCOEFF).Replace("@", strCalCoeff); // this text has to be populated outside in the user form
                            objIS[4] = GlobalClasses.Translate(LIDG_INFO_STOP).Replace('@', '5');
						} else {
                            // Without the coefficient line, Stop moves up to step 4, matching the
                            // four-element array.
                            objIS[3] = GlobalClasses.Translate(LIDG_INFO_STOP).Replace('@', '4');
						}
						break;
				}
			} catch (Exception ex) {
				// The error is shown, not thrown, and objIS is still returned. Callers that index
				// into the result must therefore handle null or unfilled slots.
				MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
			}
            return objIS;
		}
		#endregion InstructionString
		///<summary>
		///Column constants for template results grid
		///</summary>
		internal const string LIDG_PTR_CONFIG = "20801::Configuration";
		/// <summary>
		/// These are column headers and outcome labels for the results grid. Pass and Fail are
		/// short cell values; Test passed and Test failed are sentence forms with separate numbers.
		/// </summary>
		internal const string LIDG_PTR_VALUE = "20802::Value";
		internal const string LIDG_PTR_RESULT = "20803::Result";
		internal const string LIDG_PTR_PRESET = "20804::Preset";
		internal const string LIDG_PTR_UNIT = "20805::Unit";
		internal const string LIDG_PTR_HILIMIT = "20806::High Limit";
		internal const string LIDG_PTR_LOLIMIT = "20807::Low Limit";
		internal const string LIDG_PTR_STANDARD = "20808::Standard";
		internal const string LIDG_TEST_PASS = "20809::Pass";
		internal const string LIDG_TEST_FAIL = "20810::Fail";
		internal const string LIDG_TESTPASS = "20811::Test passed";
		internal const string LIDG_TESTFAIL = "20812::Test failed";
		internal const string LIDG_TESTDESC = "20813::Description";
		internal const string LIDG_MEASUREMENT = "20814::Measurement";

		//Added for AnsurProSimPlugin
		internal const string LIDG_PATIENT = "20901::Patient";
		/// <summary>
		/// These are setting names shown for test-element configuration. They share one 209xx block
		/// with the cardiac output, NIBP and SpO2 setting names that follow.
		/// </summary>
		internal const string LIDG_AFLEAD = "20902::Artifact Lead";
		internal const string LIDG_AFSIZE = "20903::Artifact Size";
		internal const string LIDG_AFTYPE = "20904::Artifact Type";
		internal const string LIDG_AXIS = "20905::Axis";
		internal const string LIDG_STDEVIATION = "20906::ST Deviation";
		internal const string LIDG_AMPLITUDE = "20907::Amplitude";
		internal const string LIDG_TESTDURATION = "20908::Test Duration";
		internal const string LIDG_INDEFINITE = "20909::Indefinite";
		internal const string LIDG_WAVE = "20910::Wave";
		internal const string LIDG_WIDTH = "20911::Width";
		internal const string LIDG_TWAVEAMP = "20912::T Wave Amplitude";
		internal const string LIDG_ARRHYTHMIA = "20913::Arrhythmia";
		internal const string LIDG_ARRTYPE = "20914::Arrhythmia Type";
		internal const string LIDG_BASELINE = "20915::Baseline";
		internal const string LIDG_RATIO = "20916::Ratio";
		internal const string LIDG_RESPIRATIONLEAD = "20917::Respiration Lead";
		internal const string LIDG_IBPCHANNEL = "20918::IBP Channel";
		internal const string LIDG_ARTIFACT = "20919::Artifact";
		internal const string LIDG_CHAMBER = "20920::Chamber";
		internal const string LIDG_SYSPRESSURE = "20921::Systolic Pressure";
		internal const string LIDG_DIAPRESSURE = "20922::Diastolic Pressure";

		//Added for CardiacOutputSimulation
		internal const string LIDG_BASELINETEMP = "20923::Baseline Temperature";
		internal const string LIDG_INJECTATETEMP = "20924::Injectate Temperature";

		//Added NIBPDynamicSetting
		internal const string LIDG_SELECTEDPRESET = "20925::Selected Preset";
		internal const string LIDG_PULSEDVOLUME = "20926::Pulsed Volume";

		internal const string LIDG_TARGETTEMP = "20927::Target Temperature";
		internal const string LIDG_TARGETPRES = "20928::Target Pressure";
		internal const string LIDG_STEP = "20929::Step";
		internal const string LIDG_BRAND = "20930::Brand";
		internal const string LIDG_TRANSMISSION = "20931::Transmission";
		internal const string LIDG_AMBIENTLIGHT = "20932::Ambient Light";
		internal const string LIDG_PERFUSION = "20933::Perfusion";
		internal const string LIDG_SPO2SAT = "20934::SpO2 Saturation";
		internal const string LIDG_SPMET = "20935::SpMet";
		internal const string LIDG_SPCO = "20936::SpCo";
		internal const string LIDG_SPHB = "20937::SpHb";
		internal const string LIDG_ATMOSPHERE = "20938::Atmosphere";
		internal const string LIDG_INSERTED = "20939::Inserted";
		internal const string LIDG_INFLATED = "20940::Inflated";
		internal const string LIDG_DEFLATED = "20941::Defalted";
		internal const string LIDG_PULLEDBACK = "20942::Pulled back";
		internal const string LIDG_STATIC = "20943::Static";
		internal const string LIDG_SWANGANZ = "20944::Swan-Ganz - ";
		internal const string LIDG_NONE = "20945::None";


		///<summary>
		/// Pacemaker
		///</summary>
		internal const string LIDG_ATR_WIDTH = "20946::Atrial Width";
		/// <summary>
		/// The pacemaker settings come in atrial and ventricular sets of width, amplitude and
		/// polarity, followed by the On, Positive and Negative labels. The two curve entries take
		/// numbers from the later 2107x block.
		/// </summary>
		internal const string LIDG_ATR_AMPL = "20947::Atrial Amplitude";
		internal const string LIDG_ATR_SIGN = "20948::Atrial Polarity";
		internal const string LIDG_VENT_WIDTH = "20949::Vent Width";
		internal const string LIDG_VENT_AMPL = "20950::Vent Amplitude";
		internal const string LIDG_VENT_SIGN = "20951::Vent Polarity";
		internal const string LIDG_ON = "20952::On";
		internal const string LIDG_POSITIVE = "20953::Positive";
		internal const string LIDG_NEGATIVE = "20954::Negative";
		internal const string LIDG_CUSTOMCURVE = "21075::Custom R-Curve";
		internal const string LIDG_CURVEINDEX = "21076::Curve";

		#region Zero Pressure
		/// <summary>
		/// Constant - 'Zeroed the Pressure'
		/// This text will be appended with the ZeroFactor to form the complete message
		/// </summary>
		internal const string LIDG_ZERO_PRESSURE = "20955::Zeroed the Pressure. The pressure Zero factor = ";

		/// <summary>
		/// Ansur ProSim8
		/// </summary>
		internal const string LIDG_ZERO_PRESSURE_HEADER = "20956::Ansur ProSim8";

		/// <summary>
		/// When communcation error occur, this message will be prompted
		/// </summary>
		internal const string LIDG_ZERO_PRESSURE_COMM_ERR = "21064::Communication error : Wrong command sent to the instrument";
		#endregion
		#region METER Defect Fixes

		/// <summary>
		/// The envelope-shift label and its percent unit use 21065 and 21066, after the
		/// communication error at 21064, and LIDG_OTHER follows at 21069. Numbers 21067 and 21068
		/// do not appear in this file.
		/// </summary>
		internal const string LIDG_EnvelopShift = "21065::Envelop Shift";
		internal const string LIDG_PER = "21066::%";
		#endregion
		internal const string LIDG_OTHER = "21069::Other";
	}
}
