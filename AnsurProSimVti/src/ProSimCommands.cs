/*
 * Holds the text of the serial commands the plugin sends to the simulator, grouped by function in
 * regions, plus two prefixes for log lines of serial traffic. Entries ending in '=' are prefixes
 * to which a value is appended; the rest are complete as they stand. All are static fields, not
 * constants, so they can be reassigned at runtime.
 */
namespace AnsurProSimVti
{
    class ProSimCommands
    {
        /// <summary>
        /// Has no '=', so it is sent with nothing appended.
        /// </summary>
        internal static string COM_TX_IDENT = "IDENT"; // Indentify
        internal static string COM_TX_LOCAL = "LOCAL", COM_TX_REMOTE = "REMOTE", COM_TX_EXIT = "EXIT";

        internal static string COM_TX_SN = "SN";
        #region QRS/NSR
        /// <summary>
        /// Each of these needs its value appended directly after the '='.
        /// </summary>
        internal static string COM_TX_ECGRUN = "ECGRUN=", COM_TX_NSRA = "NSRA=",
                                        COM_TX_NSRP = "NSRP=", COM_TX_NSRAX = "NSRAX=",
                                        COM_TX_STDEV = "STDEV=", COM_TX_ECGAMPL = "ECGAMPL=",
                                        COM_TX_EART = "EART=", COM_TX_EARTSZ = "EARTSZ=",
                                        COM_TX_EARTLD = "EARTLD=", COM_TX_SPWAVE = "SPWAVE=";
        #endregion QRS/NSR

        #region Paced Failure Waveform
        internal static string COM_TX_PREWAVE = "PREWAVE=", COM_TX_VNTWAVE = "VNTWAVE=",
                                        COM_TX_CNDWAVE = "CNDWAVE=", COM_TX_TVPPOL = "TVPPOL=",
                                        COM_TX_TVPAMPL = "TVPAMPL=", COM_TX_TVPWID = "TVPWID=",
                                        COM_TX_TVPWAVE = "TVPWAVE=";
        #endregion Paced Failure Waveform

        #region Regular Wide QRS
        internal static string COM_TX_ACLSWAVE = "ACLSWAVE=", COM_TX_AFIB = "AFIB=",
                                        COM_TX_VFIB = "VFIB=", COM_TX_MONOVTACH = "MONOVTACH=",
                                        COM_TX_POLYVTACH = "POLYVTACH=";
        #endregion Regular Wide QRS

        #region QRS Detection
        internal static string COM_TX_PULSE = "PULSE=", COM_TX_SQUARE = "SQUARE=",
                                        COM_TX_SINE = "SINE=", COM_TX_TRI = "TRI=";
        #endregion QRS Detection

        #region Tachy T Detection
        internal static string COM_TX_RDET = "RDET=", COM_TX_QRS = "QRS=",
                                        COM_TX_TALLT = "TALLT=";
        #endregion Tachy T Detection

        #region Resp
        internal static string COM_TX_RESPRUN = "RESPRUN=", COM_TX_RESPWAVE = "RESPWAVE=",
                                        COM_TX_RESPRATE = "RESPRATE=", COM_TX_RESPRATION = "RESPRATION=",
                                        COM_TX_RESPAMPL = "RESPAMPL=", COM_TX_RESPBASE = "RESPBASE=",
                                        COM_TX_RESPLEAD = "RESPLEAD=", COM_TX_RESPAPNEA = "RESPAPNEA=";
        #endregion Resp

        #region IBP
        /// <summary>
        /// TEMP= sits in this group alongside the pressure prefixes.
        /// </summary>
        internal static string COM_TX_IBPS = "IBPS=", COM_TX_IBPW = "IBPW=",
                                        COM_TX_IBPP = "IBPP=", COM_TX_IBPARTP = "IBPARTP=",
                                        COM_TX_IBPARTM = "IBPARTM=", COM_TX_TEMP = "TEMP=";
        #endregion IBP
		
		#region Cardiac Output
        internal static string COM_TX_COBASE = "COBASE=", COM_TX_COINJ = "COINJ=",COM_TX_COWAVE = "COWAVE=", 
                                        COM_TX_CORUN = "CORUN=";
        #endregion Cardiac Output

        #region NIBP
        /// <summary>
        /// This group mixes value-taking prefixes with PRESS, LKSTAT, PRESSX and POPSTAT, which
        /// carry no '=' and take no value.
        /// </summary>
        internal static string COM_TX_NIBPRUN = "NIBPRUN=", COM_TX_NIBPP = "NIBPP=",
                                        COM_TX_NIBPV = "NIBPV=", COM_TX_NIBPPOP = "NIBPPOP=", 
                                        COM_TX_PST = "PST=", COM_TX_PS = "PS=",
                                        COM_TX_PRESS = "PRESS", COM_TX_LKSTAT = "LKSTAT", COM_TX_PRESSX = "PRESSX",
                                        COM_TX_POPSTAT = "POPSTAT";
        #endregion NIBP

        #region SPO2 / (5180)
        internal static string COM_TX_SAT = "SAT=", COM_TX_PERF = "PERF=",
                                        COM_TX_TRANS = "TRANS=";

        #endregion SPO2 / (5180)
        #region NIBP / SpO2
        /// <summary>
        /// STVENT has no '=', unlike its neighbours in this group.
        /// </summary>
        internal static string COM_TX_AMBM = "AMBM=", COM_TX_AMBS = "AMBS=", COM_TX_AMBF = "AMBF=",
                                        COM_TX_RESPM = "RESPM=", COM_TX_RESPS = "RESPS=", COM_TX_STVENT = "STVENT";
        
        #endregion NIBP / RESP
        internal static string COM_TX_RCRV = "RCRV=";

        #region Challenge Comamnds
        /// <summary>
        /// None of these carry '=', so each is sent as a bare command.
        /// </summary>
        internal static string COM_TX_AUTOPREV = "AUTOSEQPREV", COM_TX_AUTONEXT = "AUTOSEQNEXT", COM_TX_AUTOCONT = "AUTOSEQCONTINUE", COM_TX_AUTOPAUSE = "AUTOSEQPAUSE", COM_TX_AUTOSTOP = "AUTOSEQSTOP";
        #endregion Challenge Commands
        #region Auto Sequence Commands
        /// <summary>
        /// AUTOSEQSTART= and GETAUTOSEQ= take a value, while AUTOSEQSTAT and AUTOSEQLIST are sent
        /// bare.
        /// </summary>
        internal static string COM_TX_AUTOSTART = "AUTOSEQSTART=", COM_TX_AUTOSTAT = "AUTOSEQSTAT", COM_TX_AUTOLIST = "AUTOSEQLIST", COM_TX_GETAUTOSEQ = "GETAUTOSEQ=";
        #endregion Auto Sequence Commands

        #region Log Commands
        /// <summary>
        /// Both log prefixes begin with two spaces and end with ' :: ', so the serial text follows
        /// directly after them.
        /// </summary>
        internal static string LOG_FILE_WRITE = "  Write Serial Data :: ";
        internal static string LOG_FILE_READ = "  Read Serial Data :: ";
        #endregion
    }
}
