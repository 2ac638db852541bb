using System.Linq;

namespace BraviVan
{
	public static class ProSimMsg
	{
		/// <summary>
		/// characters \ / : * ? < > |
		/// </summary>
		public const string LIDG_FILENAME_INVALID = "22000::File name cannot contain any of the following characters : \\ / : * ? < > | ";

		/// <summary>
		/// RCurve Name Lidg key is Blank name
		/// </summary>
		public const string LIDG_BLANK_RCURVE_NAME = "22002::R-Curve name cannot be blank";
		/// <summary>
		///R-Curve Name Lidg Key is 
		/// </summary>
		public const string LIDG_RCURVE = "22003::R-Curve";

		/// <summary>
		/// IDS_STRING22004="Maximum SpO2% should be greater than Minimum SpO2%"
		/// </summary>
		public const string LIDG_MIN_SPO2_GREATER_THAN_MAX_SPO2 = "22004::Maximum SpO2% should be greater than Minimum SpO2%";

		/// <summary>
		/// IDS_STRING22005="No SpO2 accessory detected. Please connect it and try again."
		/// </summary>
		public const string LIDG_NO_SPO2_ACCESSORY = "22005::No SpO2 accessory detected. Please connect it and try again.";

		/// <summary>
		/// LIDG_NO_DEVICE
		/// </summary>
		public const string LIDG_NO_DEVICE = "22006::Please ensure the device is connected and Powered ON.";

		/// <summary>
		/// IDS_STRING22007="Instrument not found. Please check that ProSim 8 is connected and powered ON."
		/// </summary>
		public const string LIDG_PROSIM_NOT_FOUND = "22007::Instrument not found. Please check that ProSim 8 is connected and powered ON.";

		/// <summary>
		/// IDS_STRING22008="Do you want to save the R-Curve?"
		/// </summary>
		public const string LIDG_SAVE_R_CURVE = "22008::Do you want to save the R-Curve?";

		/// <summary>
		/// IDS_STRING22009="Save"
		/// </summary>
		public const string LIDG_SAVE = "22009::Save";

		/// <summary>
		/// IDS_STRING22010=" exists. Would you like to replace existing file?"
		/// </summary>
		public const string LIDG_FILE_EXISTS = "22010:: exists. Would you like to replace existing file?";

		/// <summary>
		/// IDS_STRING22011="File name"
		/// </summary>
		public const string LIDG_FNAME = "22011::File name";

		/// <summary>
		/// IDS_STRING22012="R-Curve sent successfully to ProSim 8"
		/// </summary>
		public const string LIDG_RCURVE_SUCCESS = "22012::R-Curve sent successfully to ProSim 8";

		/// <summary>
		/// IDS_STRING22014="Failed sending R-Curve to ProSim 8"
		/// </summary>
		public const string LIDG_RCURVE_FAILED = "22014::Failed sending R-Curve to ProSim 8";

		/// <summary>
		/// iDS_STRING22016="File location cannot be blank."
		/// </summary>
		public const string LIDG_BLANK_FILE_LOCATION = "22016::File location cannot be blank.";

		/// <summary>
		/// IDS_STRING22017="File name cannot be blank."
		/// </summary>
		public const string LIDG_BLANK_FILE_NAME = "22017::File name cannot be blank.";

		/// <summary>
		/// IDS_STRING22018=" already exists. Do you want to overwrite?"
		/// </summary>
		public const string LIDG_FILE_ALREADY_EXISTS = "22018:: already exists. Do you want to overwrite?";

		/// <summary>
		/// IDS_STRING22019="Overwrite"
		/// </summary>
		public const string LIDG_OVERWRITE = "22019::Overwrite";

		/// <summary>
		/// IDS_STRING22020="Failed to overwrite the file"
		/// </summary>
		public const string LIDG_FAILED_TO_OVERWRITE = "22020::Failed to overwrite the file";

		/// <summary>
		/// IDS_STRING22021="Test results are saved successfully in the path below. Click 'Print' to print the test results. "
		/// </summary>
		public const string LIDG_DATA_SAVED = "22021::Test results are saved successfully in the path below. Click 'Print' to print the test results.";

		/// <summary>
		/// IDS_STRING22022="Test results are not available in ProSim 8"
		/// </summary>
		public const string LIDG_DATA_IS_NOT_AVAIL = "22022::Test results are not available in ProSim 8";

		/// <summary>
		/// IDS_STRING22023="Are you sure you want to delete all test results in ProSim 8?"
		/// </summary>
		public const string LIDG_DELETE_ALL_TEST_RESULTS = "22023::Are you sure you want to delete all test results in ProSim 8?";

		/// <summary>
		/// IDS_STRING22024="Confirm Delete"
		/// </summary>
		public const string LIDG_CONFIRM_DELETE = "22024::Confirm Delete";

		/// <summary>
		/// IDS_STRING22025="Test results are successfully deleted from ProSim 8"
		/// </summary>
		public const string LIDG_DELETED_TEST_RESULTS = "22025::Test results are successfully deleted from ProSim 8";

		/// <summary>
		/// IDS_STRING22026="Failed to delete test results from ProSim 8 "
		/// </summary>
		public const string LIDG_FAILED_TEST_RESULTS = "22026::Failed to delete test results from ProSim 8";

		/// <summary>
		/// IDS_STRING22027="Failed to read R-Curve file"
		/// </summary>
		public const string LIDG_RCURVE_READ_FAILED = "22027::Failed to read R-Curve file";

		/// <summary>
		/// IDS_STRING22012="R-Curve sent successfully to Prosim 8"
		/// </summary>
		public const string LIDG_RCURVE_UPLOADED = "22012::R-Curve sent successfully to Prosim 8";

		/// <summary>
		/// IDS_STRING22029="Autosequences "
		/// </summary>
		public const string LIDG_DOWNLOADED_AUTOSEQ = "22029::Autosequences ";

		/// <summary>
		/// IDS_STRING22030="Failed to get autosequences "
		/// </summary>
		public const string LIDG_FAILED_AUTOSEQ = "22030::Failed to get autosequences ";

		/// <summary>
		/// IDS_STRING22082="Autosequence"
		/// </summary>
		public const string LIDG_AUTOSEQ = "22082::Autosequence";

		/// <summary>
		/// IDS_STRING22032="No autosequence is selected. Please select autosequences and try again."
		/// </summary>
		public const string LIDG__SELECT_AUTOSEQ = "22032::No autosequence is selected. Please select autosequences and try again.";


		/// <summary>
		/// LIDG_INSTRUMENT
		/// </summary>
		public const string LIDG_INSTRUMENT = "22033::Instrument";

		/// <summary>
		/// LIDG_FILENAME
		/// </summary>
		public const string LIDG_FILENAME = "22034::File To PC";

		/// <summary>
		/// LIDG_BLANK_NAME
		/// </summary>
		public const string LIDG_BLANK_NAME = "22035::Name cannot be blank";

		/// <summary>
		/// LIDG_NAME
		/// </summary>
		public const string LIDG_NAME = "22036::File From Instrument";

		/// <summary>
		/// LIDG_LOCATION 
		/// </summary>
		public const string LIDG_LOCATION = "22037::Location";

		/// <summary>
		/// LIDG_PROSIM68_NOT_FOUND
		/// </summary>
		public const string LIDG_PROSIM68_NOT_FOUND = "22038::Instrument not found. Please check that ProSim 8 is connected and powered ON.";

		/// <summary>
		/// LIDG_CONNECTING
		/// </summary>
		public const string LIDG_CONNECTING = "220392::Verify the Connection with ProSim 8";

		/// <summary>
		/// LIDG_DISCONNECTING
		/// </summary>
		public const string LIDG_DISCONNECTING = "220391::Disconnecting with ProSim 8, please wait...";

		/// <summary>
		/// LIDG_UPLOAD_SUCCESS
		/// </summary>
		public const string LIDG_UPLOAD_SUCCESS = "22012::R-Curve sent successfully to ProSim 8";

		/// <summary>
		/// LIDG_UPLOAD_SUCC
		/// </summary>
		public const string LIDG_UPLOAD_SUCC = "22067::Success";

		/// <summary>
		/// LIDG_RCURVE_UPLOAD_FAILED
		/// </summary>
		public const string LIDG_RCURVE_UPLOAD_FAILED = "22042::Failed to send R-Curve to ProSim 8";

		/// <summary>
		/// LIDG_RCURVE_UPLOAD_FAIL
		/// </summary>
		public const string LIDG_RCURVE_UPLOAD_FAIL = "22063::Failed";

		/// <summary>
		/// LIDG_PLUGIN_NOT_FOUND
		/// </summary>
		public const string LIDG_PLUGIN_NOT_FOUND = "22044::ProSim 6/8 Vital Signs Simulator Plug-In not found, please install and try again.";

		/// <summary>
		/// LIDG_AUTOSEQ_DELETE_SUCCESS
		/// </summary>
		public const string LIDG_AUTOSEQ_DELETE_SUCCESS = "22045::All custom autosequences are deleted successfully from ProSim 8";

		/// <summary>
		/// LIDG_AUTOSEQ_DELETE_SUC
		/// </summary>
		public const string LIDG_AUTOSEQ_DELETE_SUC = "22067::Success";

		/// <summary>
		/// LIDG_AUTOSEQ_UPLOAD_SUCCESS
		/// </summary>
		public const string LIDG_AUTOSEQ_UPLOAD_SUCCESS = "22047::Autosequence sent successfully to ProSim 8";

		/// <summary>
		/// LIDG_FAILED_AUTOSEQ_DOWNLOAD
		/// </summary>
		public const string LIDG_FAILED_AUTOSEQ_DOWNLOAD = "22048::Failed to get autosequence from ProSim 8";

		/// <summary>
		/// LIDG_AUTOSEQ_UPLOAD_FAILED
		/// </summary>
		public const string LIDG_AUTOSEQ_UPLOAD_FAILED = "22049::Failed to send autosequence to ProSim 8";

		/// <summary>
		/// LIDG_AUTOSEQ_UPLOAD_FAIL
		/// </summary>
		public const string LIDG_AUTOSEQ_UPLOAD_FAIL = "22063::Failed";

		/// <summary>
		/// LIDG_ND
		/// </summary>
		public const string LIDG_ND = "22052::No Data";

		/// <summary>
		/// LIDG_DELETE_AUTOSEQ
		/// </summary>
		public const string LIDG_DELETE_AUTOSEQ = "22053::Are you sure, you want to delete the selected custom autosequences from ProSim 8?";

		/// <summary>
		/// LIDG_DELETE_CONFIRM
		/// </summary>
		public const string LIDG_DELETE_CONFIRM = "22024::Confirm Delete";

		/// <summary>
		/// LIDG_MORE_AUTOSEQ
		/// </summary>
		public const string LIDG_MORE_AUTOSEQ = "22055::Please select only one autosequence for modification";

		/// <summary>
		/// LIDG_NO_AUTOSEQ_DELETE 
		/// </summary>
		public const string LIDG_NO_AUTOSEQ_DELETE = "22056::No autosequence is selected to delete";

		/// <summary>
		/// LIDG_NA_DELETE
		/// </summary>
		public const string LIDG_NA_DELETE = "22082::Autosequence";
		

		/// <summary>
		/// LIDG_NOAUTO_AVAIL_DELETE
		/// </summary>
		public const string LIDG_NOAUTO_AVAIL_DELETE = "22058::No autosequence is available to delete";

		/// <summary>
		/// LIDG_NA_AUTO_DELETE
		/// </summary>
		public const string LIDG_NA_AUTO_DELETE = "22082::Autosequence";


		/// <summary>
		/// LIDG_DELETE_ALL_AUTOSEQ
		/// </summary>
		public const string LIDG_DELETE_ALL_AUTOSEQ = "22060::Are you sure, you want to delete all custom autosequences from ProSim 8?";

		/// <summary>
		/// LIDG_DELETE_ALL_CONFIRM 
		/// </summary>
		public const string LIDG_DELETE_ALL_CONFIRM = "22024::Confirm Delete";

		/// <summary>
		/// LIDG_DELETE_FAILED
		/// </summary>
		public const string LIDG_DELETE_FAILED = "22062::Failed to delete autosequences from ProSim 8. Please try again";

		/// <summary>
		/// LIDG_DELETE_FAIL
		/// </summary>
		public const string LIDG_DELETE_FAIL = "22063::Failed";

		/// <summary>
		/// LIDG_PRESET_UPLOAD_FAILED 
		/// </summary>
		public const string LIDG_PRESET_UPLOAD_FAILED = "22064::Failed to send Preset to ProSim 8";


		/// <summary>
		/// LIDG_PRESET_UPLOAD_FAIL
		/// </summary>
		public const string LIDG_PRESET_UPLOAD_FAIL = "22063::Failed";

		/// <summary>
		///  LIDG_PRESET_UPLOAD_SUCCESS
		/// </summary>
		public const string LIDG_PRESET_UPLOAD_SUCCESS = "22066::Preset sent successfully to ProSim 8";

		/// <summary>
		/// LIDG_PRESET_UPLOAD_SUC
		/// </summary>
		public const string LIDG_PRESET_UPLOAD_SUC = "22067::Success";

		/// <summary>
		/// LIDG_MSG_PRESETS
		/// </summary>
		public const string LIDG_MSG_PRESETS = "22083::Presets";

		/// <summary>
		/// LIDG_NO_PRESET_SEL
		/// </summary>
		public const string LIDG_NO_PRESET_SEL = "22069::No preset is selected. Please select preset and try again.";

		/// <summary>
		/// LIDG_FAILED_PRESET_DOWNLOAD
		/// </summary>
		public const string LIDG_FAILED_PRESET_DOWNLOAD = "22426::Failed to get preset from ProSim 8";

		/// <summary>
		/// LIDG_RESTORE_PRESET
		/// </summary>
		public const string LIDG_RESTORE_PRESET = "22070::Are you sure, you want to restore the selected presets in ProSim 8?";

		/// <summary>
		/// LIDG_RESTORE_CONFIRM
		/// </summary>
		public const string LIDG_RESTORE_CONFIRM = "22024::Confirm Delete";

		/// <summary>
		/// LIDG_NO_PRESET_RESTORE
		/// </summary>
		public const string LIDG_NO_PRESET_RESTORE = "22072::No preset is selected to restore";

		/// <summary>
		/// LIDG_PRESET
		/// </summary>
		public const string LIDG_PRESET = "22073::Preset";

		/// <summary>
		/// LIDG_RESET_ALL_PRESET 
		/// </summary>
		public const string LIDG_RESET_ALL_PRESET = "22074::Are you sure, you want to reset all Presets in ProSim 8?";

		/// <summary>
		/// LIDG_CONFIRM_RESET
		/// </summary>
		public const string LIDG_CONFIRM_RESET = "22075::Confirm Reset";

		/// <summary>
		/// LIDG_PRESET_RESET_SUCCESS 
		/// </summary>
		public const string LIDG_PRESET_RESET_SUCCESS = "22076::Presets are reset successfully in ProSim 8";

		/// <summary>
		/// LIDG_RESET_SUC
		/// </summary>
		public const string LIDG_RESET_SUC = "22067::Success";

		/// <summary>
		/// LIDG_PRESET_RESET_FAILED
		/// </summary>
		public const string LIDG_PRESET_RESET_FAILED = "22078::Failed to reset Presets in ProSim 8. Please try again";

		/// <summary>
		/// LIDG_RESET_FAILED 
		/// </summary>
		public const string LIDG_RESET_FAILED = "22063::Failed";

		/// <summary>
		/// LIDG_DOWNLOAD_TEST_RESULT 
		/// </summary>
		public const string LIDG_DOWNLOAD_TEST_RESULT = "22158::Getting test results from ProSim 8, please wait...";

		/// <summary>
		/// LIDG_RCURVE_UPLOAD
		/// </summary>
		public const string LIDG_RCURVE_UPLOAD = "22159::Sending R-Curve to ProSim 8, please wait...";

		/// <summary>
		/// LIDG_DOWNLOAD_AUTOSEQ
		/// </summary>
		public const string LIDG_DOWNLOAD_AUTOSEQ = "22160::Getting autosequence from ProSim 8, please wait...";

		/// <summary>
		/// LIDG_UPLOAD_AUTOSEQ
		/// </summary>
		public const string LIDG_UPLOAD_AUTOSEQ = "22161::Sending autosequence to ProSim 8, please wait...";

		/// <summary>
		/// LIDG_AUTOSEQ_DELETE
		/// </summary>
		public const string LIDG_AUTOSEQ_DELETE = "22162::Deleting custom autosequences from ProSim 8, please wait...";

		/// <summary>
		/// LIDG_UPLOAD_PRESET
		/// </summary>
		public const string LIDG_UPLOAD_PRESET = "22163::Sending preset to ProSim 8, please wait...";

		/// <summary>
		/// LIDG_PRESET_RESTORE
		/// </summary>
		public const string LIDG_PRESET_RESTORE = "22164::Restoring presets in ProSim 8, please wait...";

		/// <summary>
		/// LIDG_DOWNLOAD_PRESET
		/// </summary>
		public const string LIDG_DOWNLOAD_PRESET = "22165::Getting presets from ProSim 8, please wait...";


		/// <summary>
		/// LIDG_PROSIM68_TEST_RESULTS
		/// </summary>
		public const string LIDG_PROSIM68_TEST_RESULTS = "22166::ProSim 8 Test Results";

		/// <summary>
		/// LIDG_PROSIM8_MINI_PLUGIN
		/// </summary>
		public const string LIDG_PROSIM8_MINI_PLUGIN = "22167::ProSim 8 Mini Plug-In";

		/// <summary>
		/// LIDG_PLUGIN
		/// </summary>
		public const string LIDG_PLUGIN ="22168::Plug-In";

		/// <summary>
		/// LIDG_ASK_FOR_AS_UPLOAD
		/// </summary>
		public const string LIDG_ASK_FOR_AS_UPLOAD = "22343::Do you want to send the modified autosequence to ProSim 8?";

		/// <summary>
		/// LIDG_ASK_FOR_PRESET_UPLOAD
		/// </summary>
		public const string LIDG_ASK_FOR_PRESET_UPLOAD = "22344::Do you want to send the modified preset to ProSim 8?";

	
		/// <summary>
		/// LIDG_BROWSE_RCURVE
		/// </summary>
		public const string LIDG_BROWSE_RCURVE = "22256::Browse for existing R-Curve file.";

		/// <summary>
		/// LIDG_UL_RCURVE_TO_PROSIM
		/// </summary>
		public const string LIDG_UL_RCURVE_TO_PROSIM = "22257::Send selected R-Curve to ProSim 8.";

		/// <summary>
		/// LIDG_DELETE_ALL_CUSTOM_AUTOSEQ
		/// </summary>
		public const string LIDG_DELETE_ALL_CUSTOM_AUTOSEQ = "22258::Deleting all custom autosequences, please wait...";

		/// <summary>
		/// LIDG_FILE_NOT_EXIST
		/// </summary>
		public const string LIDG_FILE_NOT_EXIST = "22259:: does not exits";

		/// <summary>
		/// LIDG_FILE
		/// </summary>
		public const string LIDG_FILE = "22260::File";

		/// <summary>
		/// LIDG_MV_TO_NEXT_STEP
		/// </summary>
		public const string LIDG_MV_TO_NEXT_STEP = "22319::Move to Next window.";

		/// <summary>
		/// LIDG_REPLACE_PRESET_LOC
		/// </summary>
		public const string LIDG_REPLACE_PRESET_LOC = "22360::Are you sure you want to replace '%' preset location in the device?";

		/// <summary>
		/// LIDG_NO_FOR_CHANGE
		/// </summary>
		public const string LIDG_NO_FOR_CHANGE = "22361:: Click 'No' button if you want to change the preset location.";


		/// <summary>
		/// LIDG_NO_TEST_RESULTS 
		/// </summary>
		public const string LIDG_NO_TEST_RESULTS = "22420::Test results are not available to delete";

		/// <summary>
		/// LIDG_MORE_PRESET_SEL
		/// </summary>
		public const string LIDG_MORE_PRESET_SEL = "22088::Please select only one preset for modification";

		/// <summary>
		/// LIDG_TID_NOTSEL
		/// </summary>
		public const string LIDG_TID_NOTSEL = "220882::Please select the Test ID";
		/// <summary>
		/// LIDG_PRINT_SPLIT 
		/// </summary>
		public const string LIDG_PRINT_SPLIT ="22433::Combined view";

		/// <summary>
		/// LIDG_PRINT_NORMAL 
		/// </summary>
		public const string LIDG_PRINT_NORMAL = "22434::Split view"; 

		/// <summary>
		/// LIDG_RCURVE_DEL
		/// </summary>
		public const string LIDG_RCURVE_DEL = "22435::Are you sure, you want to delete all custom R-Curves from ProSim 8?";

		/// <summary>
		/// LIDG_RCURVE_DELSUCC 
		/// </summary>
		public const string LIDG_RCURVE_DELSUCC = "22436::Custom R-Curves are deleted successfully";

		/// <summary>
		/// LIDG_RCURVE_DELFAIL
		/// </summary>
		public const string LIDG_RCURVE_DELFAIL = "22437::Failed to delete custom R-Curves";

		/// <summary>
		/// LIDG_RCURVE_DELTEXT
		/// </summary>
		public const string LIDG_RCURVE_DELTEXT = "22438::Click ‘Delete’ to delete all custom R-Curves on ProSim 8";

		/// <summary>
		/// LIDG_PREVIEW_COMBINE
		/// </summary>
		public const string LIDG_PREVIEW_COMBINE = "22440::Click on 'Combine view' to view all the results continuously";

		/// <summary>
		/// LIDG_PREVIEW_SPLIT
		/// </summary>
		public const string LIDG_PREVIEW_SPLIT = "22441::Click on 'Split view' to view all the results in separate page";

		/// <summary>
		/// LIDG_OPERATOR_UNSELECT
		/// </summary>
		public const string LIDG_OPERATOR_UNSELECT = "224417::No Operator ID is selected";

		/// <summary>
		/// LIDG_ONE_OPERATOR 
		/// </summary>
		public const string LIDG_ONE_OPERATOR = "224418::Test Report must contain minimum two Operator IDs";


		/// <summary>
		/// LIDG_UPLOAD_MULTIAUTOSEQ1
		/// </summary>
		public const string LIDG_UPLOAD_MULTIAUTOSEQ1 ="22440::Sending ";

		/// <summary>
		/// LIDG_UPLOAD_MULTIAUTOSEQ2
		/// </summary>
		public const string LIDG_UPLOAD_MULTIAUTOSEQ2="22441:: Autosequence to ProSim 8, please wait...";


		/// <summary>
		/// LIDG_UPLOAD_MULTIAUTOSEQ3
		/// </summary>
		public const string LIDG_UPLOAD_MULTIAUTOSEQ3="22442:: of ";

	}
}
