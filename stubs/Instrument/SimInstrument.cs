// Stand-in for the ProSim 8 instrument itself. The two stand-ins beside it, FTD2XX_NET.FTDI (the USB
// cable) and Ansur_Wifi_Utility.ConfigurationUtilityModel (the wireless link), both talk to one
// SimInstrument. It reads each command line it receives and answers from its own state: its identity
// (instrument.txt), the stored test results, autosequences, presets and R-curves kept in its folder,
// and the settings, pressure tests and autosequence it was told to run. Every line it gets is logged
// to commands.log in the folder.
//
// The folder is $PROSIM_SIM_DIR, or ~/.prosim-sim when that is not set. A wireless instrument is
// present only when PROSIM_SIM_WIRELESS=1; it is then reached over the wireless link and not over USB.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ProSimSimulator
{
    internal sealed class SimInstrument
    {
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        // What the instrument answers when it refuses a command.
        private const string ERR_UNKNOWN = "!01";   // no such command
        private const string ERR_VALUE = "!02";     // bad value, or no such item
        private const string ERR_NO_SPO2 = "!27";   // the SpO2 module is not installed
        private const string ACK = "*", GO_AHEAD = "%";

        private const string FACTORY_AUTOSEQ = "autoseq/factory";   // the built-in autosequences

        private const double RELIEF_RAMP = 100.0;   // mmHg per second while pumping up to the relief valve
        private const int PRESET_LOCATIONS = 10;    // preset locations 01-10, each with its factory preset until one is sent to it

        private static readonly Dictionary<string, SimInstrument> _instruments = new Dictionary<string, SimInstrument>();

        private static readonly string[] _identityDefaults =
        {
            "model=PROSIM8", "firmware=1.0.0", "serial=SIM00001", "calversion=1.0", "caldate=01-Jan-2024",
            "caltech=Simulator", "hardware=REV,A", "spo2=SPO2,1.0", "leak=0", "relief=300",
        };

        private readonly string _dir;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Func<string, string>> _commands = new Dictionary<string, Func<string, string>>();
        private readonly Dictionary<string, Func<string, List<string>, string>> _uploads = new Dictionary<string, Func<string, List<string>, string>>();
        private readonly Dictionary<string, string> _settings = new Dictionary<string, string>();
        private readonly HashSet<string> _bare = new HashSet<string>();

        // Pressure port: "" (vented), "PS" (static source), "PST" (leak test), "NIBPPOP" (relief test).
        private string _pressureMode = string.Empty;
        private int _pressureTarget, _leakDuration;
        // What the manometer read when it was last zeroed (PZERO); PRESSX reads from there.
        private double _zero;
        private DateTime _pressureStart;

        // Running autosequence.
        private List<int> _seqDurations;
        private int _seqStep;
        private bool _seqRunning, _seqPaused, _seqRepeat;
        private DateTime _seqStepStart;
        private double _seqPausedAt;

        internal static string Folder
        {
            get
            {
                string strDir = Environment.GetEnvironmentVariable("PROSIM_SIM_DIR");
                if (string.IsNullOrEmpty(strDir))
                {
                    strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".prosim-sim");
                }
                return Path.GetFullPath(strDir);
            }
        }

        internal static bool WirelessPresent
        {
            get { return Environment.GetEnvironmentVariable("PROSIM_SIM_WIRELESS") == "1"; }
        }

        /// <summary>The instrument whose state lives in the current folder.</summary>
        internal static SimInstrument Current
        {
            get
            {
                string strDir = Folder;
                lock (_instruments)
                {
                    SimInstrument si;
                    if (!_instruments.TryGetValue(strDir, out si))
                    {
                        si = new SimInstrument(strDir);
                        _instruments[strDir] = si;
                    }
                    return si;
                }
            }
        }

        private SimInstrument(string strDir)
        {
            _dir = strDir;
            Directory.CreateDirectory(_dir);
            if (!File.Exists(Path.Combine(_dir, "instrument.txt")))
            {
                File.WriteAllLines(Path.Combine(_dir, "instrument.txt"), _identityDefaults);
            }

            _commands["IDENT"] = a => Identity("model") + "," + Identity("firmware");
            _commands["CALINFO"] = a => string.Join(",", Identity("serial"), Identity("calversion"), Identity("caldate"), Identity("caltech"));
            _commands["PCAREV"] = a => Identity("hardware");
            _commands["REMOTE"] = a => "RMAIN";
            _commands["LOCAL"] = a => ACK;
            _commands["SPO2IDENT"] = a => HasSpO2 ? Identity("spo2") : ERR_NO_SPO2;

            _commands["PS"] = StartStaticPressure;
            _commands["PST"] = StartLeakTest;
            _commands["NIBPPOP"] = StartReliefTest;
            _commands["STVENT"] = a => { _pressureMode = string.Empty; return ACK; };
            _commands["LKSTAT"] = a => LeakStatus();
            _commands["POPSTAT"] = a => ReliefStatus();
            _commands["PRESSX"] = a => ((int)Math.Round(Pressure() - _zero)).ToString(CultureInfo.InvariantCulture);
            _commands["PZERO"] = a => (_zero = Pressure()).ToString("0.0", CultureInfo.InvariantCulture);

            _commands["RATIO"] = a => SpO2Setting("RATIO", a, 0, 25500, 25);
            _commands["SAT"] = a => SpO2Setting("SAT", a, 0, 100, 1);
            _commands["PERF"] = a => SpO2Setting("PERF", a, -1, -1, 0);
            _commands["TRANS"] = a => SpO2Setting("TRANS", a, -1, -1, 0);
            _commands["SPO2TYPE"] = a => SpO2Setting("SPO2TYPE", a, -1, -1, 0);
            _commands["SPO2UTYPE"] = a => SpO2Setting("SPO2UTYPE", a, 0, Files("rcurves").Length - 1, 1);

            _commands["AUTOSEQLIST"] = a => AutoSeqList();
            _commands["GETAUTOSEQ"] = a => AutoSeqByTag(a) == null ? ERR_VALUE : string.Join("\r\n", File.ReadAllLines(AutoSeqByTag(a))) + "\r\n" + ACK;
            _commands["AUTOSEQDEL"] = a => Delete(IsInt(a, 10, 99999) ? AutoSeqByTag(a) : null);
            _commands["AUTOSEQDELALL"] = a => DeleteAll("autoseq");
            _commands["AUTOSEQSTART"] = StartAutoSeq;
            _commands["AUTOSEQSTAT"] = a => AutoSeqStatus();
            _commands["AUTOSEQNEXT"] = a => MoveAutoSeq(1);
            _commands["AUTOSEQPREV"] = a => MoveAutoSeq(-1);
            _commands["AUTOSEQPAUSE"] = a => PauseAutoSeq(true);
            _commands["AUTOSEQCONTINUE"] = a => PauseAutoSeq(false);
            _commands["AUTOSEQSTOP"] = a => { _seqRunning = false; return ACK; };

            _commands["PRESETLIST"] = a => PresetList();
            _commands["GETPRESET"] = a => PresetFile(a) == null || !File.Exists(PresetFile(a)) ? ERR_VALUE : string.Join("\r\n", File.ReadAllLines(PresetFile(a))) + "\r\n" + ACK;
            _commands["PRESETDEL"] = a => Delete(PresetFile(a));
            _bare.Add("PRESETLIST");

            _commands["QURCURVES"] = a => Files("rcurves").Length.ToString(CultureInfo.InvariantCulture);
            _commands["QURCURVE"] = a => RCurveName(a);
            _commands["RCURVEDELALL"] = a => DeleteAll("rcurves");

            _commands["SAVEDUMP"] = a => SaveDump();
            _commands["SAVEDEL"] = a => { DeleteAll("results"); return null; };

            foreach (string strBare in new[] { "IDENT", "CALINFO", "PCAREV", "REMOTE", "LOCAL", "SPO2IDENT", "STVENT", "LKSTAT",
                "POPSTAT", "PRESSX", "PZERO", "AUTOSEQLIST", "AUTOSEQDELALL", "AUTOSEQSTAT", "AUTOSEQNEXT", "AUTOSEQPREV", "AUTOSEQPAUSE",
                "AUTOSEQCONTINUE", "AUTOSEQSTOP", "QURCURVES", "RCURVEDELALL", "SAVEDUMP", "SAVEDEL" })
            {
                _bare.Add(strBare);
            }

            // Uploads: the instrument answers "%", takes the lines up to a blank line, then "*".
            _uploads["AUTOSEQLOAD"] = (a, lines) => Store("autoseq", null, lines, "MFT_AUTOSEQUENCE,", 3, 50);
            _uploads["PRESETLOAD"] = (a, lines) => Store("presets", Path.GetFileNameWithoutExtension(PresetFile(a)), lines, "MFT_PRESET,", 2, 0);
            _uploads["RCURVELOAD"] = (a, lines) => lines.Count == 3 && lines[2].Split(',').Length == 101 &&
                lines[2].Split(',').All(s => IsInt(s, 0, 25500)) ? Store("rcurves", null, lines, "MFT_RCURVE,", 3, 20) : ERR_VALUE;
        }

        #region Lines in, replies out

        /// <summary>
        /// Answers one command line. Returns the reply without its line end, or null for none. An
        /// upload command starts a block on the link instead.
        /// </summary>
        internal string Execute(SimLink link, string strLine)
        {
            lock (_lock)
            {
                string strWord = strLine.Trim();
                string strArg = null;
                int intEq = strWord.IndexOf('=');
                if (intEq >= 0)
                {
                    strArg = strWord.Substring(intEq + 1).Trim();
                    strWord = strWord.Substring(0, intEq).Trim();
                }

                Func<string, List<string>, string> upload;
                if (_uploads.TryGetValue(strWord, out upload))
                {
                    if (strWord == "PRESETLOAD" && PresetFile(strArg) == null)
                    {
                        return ERR_VALUE;
                    }
                    link.BeginBlock(lines => { lock (_lock) { return upload(strArg, lines); } });
                    return GO_AHEAD;
                }

                Func<string, string> command;
                if (_commands.TryGetValue(strWord, out command))
                {
                    // A command that takes a value is refused without one, and the other way round.
                    if (_bare.Contains(strWord) != (strArg == null) || strArg == string.Empty)
                    {
                        return ERR_VALUE;
                    }
                    return command(strArg);
                }

                // Any other NAME=value is a setting: it is kept and acknowledged.
                if (strArg != null && strArg.Length > 0 && strWord.Length > 0 && strWord.All(c => char.IsUpper(c) || char.IsDigit(c)))
                {
                    _settings[strWord] = strArg;
                    return ACK;
                }
                return strArg != null && strWord.Length > 0 ? ERR_VALUE : ERR_UNKNOWN;
            }
        }

        internal void Log(string strLink, string strLine)
        {
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(_dir, "commands.log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + strLink + " " + strLine + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }

        internal string Serial
        {
            get { return Identity("serial"); }
        }

        #endregion

        #region Identity and folder

        private string Identity(string strKey)
        {
            foreach (string strLine in File.ReadAllLines(Path.Combine(_dir, "instrument.txt")))
            {
                if (strLine.StartsWith(strKey + "=", StringComparison.Ordinal))
                {
                    return strLine.Substring(strKey.Length + 1).Trim();
                }
            }
            return string.Empty;
        }

        private bool HasSpO2
        {
            get { return Identity("spo2").Length > 0; }
        }

        private string[] Files(string strSub)
        {
            string strPath = Path.Combine(_dir, strSub);
            if (!Directory.Exists(strPath))
            {
                return new string[0];
            }
            string[] strFiles = Directory.GetFiles(strPath, "*.txt");
            Array.Sort(strFiles, StringComparer.Ordinal);
            return strFiles;
        }

        /// <summary>
        /// Stores an uploaded block: header line, name line (at most intMaxName characters, no
        /// comma), then data lines. Slot files are named by the slot; others get the next number.
        /// </summary>
        private string Store(string strSub, string strSlot, List<string> lines, string strHeader, int intMinLines, int intMaxName)
        {
            if (lines.Count < intMinLines || !lines[0].StartsWith(strHeader, StringComparison.Ordinal) ||
                (intMaxName > 0 && (lines[1].Length == 0 || lines[1].Length > intMaxName || lines[1].Contains(","))))
            {
                return ERR_VALUE;
            }
            Directory.CreateDirectory(Path.Combine(_dir, strSub));
            if (strSlot == null)
            {
                string[] strFiles = Files(strSub);
                int intNext = strFiles.Length == 0 ? 1 : int.Parse(Path.GetFileNameWithoutExtension(strFiles[strFiles.Length - 1]), CultureInfo.InvariantCulture) + 1;
                strSlot = intNext.ToString("0000", CultureInfo.InvariantCulture);
            }
            File.WriteAllLines(Path.Combine(_dir, strSub, strSlot + ".txt"), lines);
            return ACK;
        }

        private string Delete(string strFile)
        {
            if (strFile == null)
            {
                return ERR_VALUE;
            }
            File.Delete(strFile);
            return ACK;
        }

        private string DeleteAll(string strSub)
        {
            foreach (string strFile in Files(strSub))
            {
                File.Delete(strFile);
            }
            return ACK;
        }

        private static bool IsInt(string strValue, int intMin, int intMax)
        {
            int intValue;
            return int.TryParse(strValue, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out intValue) &&
                intValue >= intMin && intValue <= intMax;
        }

        #endregion

        #region Test results

        /// <summary>
        /// Each results/*.txt file is one record: its non-blank lines, starting with U+FEFF and
        /// ending with CRLF, in UTF-16BE. "*" follows the last record.
        /// </summary>
        private string SaveDump()
        {
            StringBuilder sbDump = new StringBuilder();
            foreach (string strFile in Files("results"))
            {
                string[] strLines = File.ReadAllLines(strFile).Where(l => l.Trim().Length > 0).ToArray();
                byte[] bytRecord = Encoding.BigEndianUnicode.GetBytes("\uFEFF" + string.Join("\r\n", strLines) + "\r\n");
                sbDump.Append(Latin1.GetString(bytRecord));
            }
            return sbDump.Append(ACK).ToString();
        }

        #endregion

        #region SpO2 and R-curves

        /// <summary>
        /// An SpO2 setting needs the module. With intStep above 0 the value must be an integer in
        /// range and a multiple of intStep.
        /// </summary>
        private string SpO2Setting(string strName, string strValue, int intMin, int intMax, int intStep)
        {
            if (!HasSpO2)
            {
                return ERR_NO_SPO2;
            }
            if (intStep > 0 && (!IsInt(strValue, intMin, intMax) || int.Parse(strValue, CultureInfo.InvariantCulture) % intStep != 0))
            {
                return ERR_VALUE;
            }
            _settings[strName] = strValue;
            return ACK;
        }

        private string RCurveName(string strIndex)
        {
            string[] strFiles = Files("rcurves");
            if (!IsInt(strIndex, 0, strFiles.Length - 1))
            {
                return ERR_VALUE;
            }
            return File.ReadAllLines(strFiles[int.Parse(strIndex, CultureInfo.InvariantCulture)])[1];
        }

        #endregion

        #region Pressure port

        private string StartStaticPressure(string strValue)
        {
            if (!IsInt(strValue, 0, 400))
            {
                return ERR_VALUE;
            }
            SetPressure("PS", int.Parse(strValue, CultureInfo.InvariantCulture), 0);
            return ACK;
        }

        /// <summary>PST=target,duration: pump to target, then hold for duration seconds.</summary>
        private string StartLeakTest(string strValue)
        {
            string[] strParts = strValue.Split(',');
            if (strParts.Length != 2 || !IsInt(strParts[0], 1, 400) || !IsInt(strParts[1], 1, 3600))
            {
                return ERR_VALUE;
            }
            SetPressure("PST", int.Parse(strParts[0], CultureInfo.InvariantCulture), int.Parse(strParts[1], CultureInfo.InvariantCulture));
            return ACK;
        }

        /// <summary>NIBPPOP=target: pump towards target until the relief valve opens.</summary>
        private string StartReliefTest(string strValue)
        {
            if (!IsInt(strValue, 1, 400))
            {
                return ERR_VALUE;
            }
            SetPressure("NIBPPOP", int.Parse(strValue, CultureInfo.InvariantCulture), 0);
            return ACK;
        }

        private void SetPressure(string strMode, int intTarget, int intDuration)
        {
            _pressureMode = strMode;
            _pressureTarget = intTarget;
            _leakDuration = intDuration;
            _pressureStart = DateTime.Now;
        }

        private double Elapsed
        {
            get { return (DateTime.Now - _pressureStart).TotalSeconds; }
        }

        private double ReliefPeak
        {
            get { return Math.Min(_pressureTarget, double.Parse(Identity("relief"), CultureInfo.InvariantCulture)); }
        }

        /// <summary>What the manometer reads now, in mmHg.</summary>
        private double Pressure()
        {
            switch (_pressureMode)
            {
                case "PS":
                    return _pressureTarget;
                case "PST":
                    return _pressureTarget - double.Parse(Identity("leak"), CultureInfo.InvariantCulture) * Math.Min(Elapsed, _leakDuration) / 60.0;
                case "NIBPPOP":
                    return Math.Min(Elapsed * RELIEF_RAMP, ReliefPeak);
            }
            return 0;
        }

        /// <summary>"ON,seconds left" while holding; "DONE:target,duration,end pressure,leak mmHg/min".</summary>
        private string LeakStatus()
        {
            if (_pressureMode != "PST")
            {
                return "OFF";
            }
            if (Elapsed < _leakDuration)
            {
                return "ON," + Math.Ceiling(_leakDuration - Elapsed).ToString(CultureInfo.InvariantCulture);
            }
            double dblEnd = Pressure();
            return "DONE:" + _pressureTarget + "," + _leakDuration + "," + Math.Round(dblEnd).ToString(CultureInfo.InvariantCulture) + "," +
                ((_pressureTarget - dblEnd) * 60.0 / _leakDuration).ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>"ON,pressure" while pumping; "DONE:relief pressure,target" once the valve opened.</summary>
        private string ReliefStatus()
        {
            if (_pressureMode != "NIBPPOP")
            {
                return "OFF";
            }
            if (Pressure() < ReliefPeak)
            {
                return "ON," + Math.Round(Pressure()).ToString(CultureInfo.InvariantCulture);
            }
            return "DONE:" + ReliefPeak.ToString(CultureInfo.InvariantCulture) + "," + _pressureTarget;
        }

        #endregion

        #region Presets

        /// <summary>presets/NN.txt holds what was sent to location NN; null for no such location.</summary>
        private string PresetFile(string strLocation)
        {
            if (!IsInt(strLocation, 1, PRESET_LOCATIONS))
            {
                return null;
            }
            return Path.Combine(_dir, "presets", int.Parse(strLocation, CultureInfo.InvariantCulture).ToString("00", CultureInfo.InvariantCulture) + ".txt");
        }

        /// <summary>"location,name,FACTORY|CUSTOM" for each location, then "*".</summary>
        private string PresetList()
        {
            StringBuilder sbList = new StringBuilder();
            for (int i = 1; i <= PRESET_LOCATIONS; i++)
            {
                string strLocation = i.ToString("00", CultureInfo.InvariantCulture);
                sbList.Append(strLocation).Append(",Preset ").Append(i).Append(File.Exists(PresetFile(strLocation)) ? ",CUSTOM" : ",FACTORY").Append("\r\n");
            }
            return sbList.Append(ACK).ToString();
        }

        #endregion

        #region Autosequences

        /// <summary>
        /// Stored autosequences in order: the built-in ones (autoseq/factory, never deleted) take
        /// tags 0-9, the user's (autoseq) start at 10.
        /// </summary>
        private string AutoSeqByTag(string strTag)
        {
            string[] strFactory = Files(FACTORY_AUTOSEQ), strFiles = Files("autoseq");
            if (IsInt(strTag, 0, Math.Min(10, strFactory.Length) - 1))
            {
                return strFactory[int.Parse(strTag, CultureInfo.InvariantCulture)];
            }
            if (!IsInt(strTag, 10, 10 + strFiles.Length - 1))
            {
                return null;
            }
            return strFiles[int.Parse(strTag, CultureInfo.InvariantCulture) - 10];
        }

        private string AutoSeqList()
        {
            StringBuilder sbList = new StringBuilder();
            string[] strFactory = Files(FACTORY_AUTOSEQ), strFiles = Files("autoseq");
            for (int i = 0; i < Math.Min(10, strFactory.Length); i++)
            {
                sbList.Append(i.ToString("00000", CultureInfo.InvariantCulture)).Append(',').Append(File.ReadAllLines(strFactory[i])[1]).Append("\r\n");
            }
            for (int i = 0; i < strFiles.Length; i++)
            {
                sbList.Append((10 + i).ToString("00000", CultureInfo.InvariantCulture)).Append(',').Append(File.ReadAllLines(strFiles[i])[1]).Append("\r\n");
            }
            return sbList.Append(ACK).ToString();
        }

        /// <summary>
        /// Each step row's second last field is its duration in seconds (the last is its name); a
        /// duration that is not a positive number keeps the step running until it is moved on.
        /// </summary>
        private string StartAutoSeq(string strTag)
        {
            string strFile = AutoSeqByTag(strTag);
            if (strFile == null)
            {
                return ERR_VALUE;
            }
            string[] strLines = File.ReadAllLines(strFile);
            _seqDurations = new List<int>();
            for (int i = 2; i < strLines.Length; i++)
            {
                string[] strFields = strLines[i].Split(',');
                if (strFields.Length > 2)
                {
                    int intSeconds;
                    _seqDurations.Add(int.TryParse(strFields[strFields.Length - 2], out intSeconds) && intSeconds > 0 ? intSeconds : 0);
                }
            }
            if (_seqDurations.Count == 0)
            {
                return ERR_VALUE;
            }
            _seqRepeat = strLines.Contains("REPEAT");
            _seqRunning = true;
            _seqPaused = false;
            _seqStep = 1;
            _seqStepStart = DateTime.Now;
            return ACK;
        }

        /// <summary>Moves the running sequence on by the steps whose time is up.</summary>
        private void AdvanceAutoSeq()
        {
            while (_seqRunning && !_seqPaused && _seqDurations[_seqStep - 1] > 0 &&
                   (DateTime.Now - _seqStepStart).TotalSeconds >= _seqDurations[_seqStep - 1])
            {
                _seqStepStart = _seqStepStart.AddSeconds(_seqDurations[_seqStep - 1]);
                GoToStep(_seqStep + 1);
            }
        }

        private void GoToStep(int intStep)
        {
            if (intStep > _seqDurations.Count)
            {
                if (!_seqRepeat)
                {
                    // Run past its last step: the status then names the step after it.
                    _seqRunning = false;
                    _seqStep = intStep;
                    return;
                }
                intStep = 1;
            }
            _seqStep = Math.Max(1, intStep);
        }

        /// <summary>"step,RUNNING|PAUSED|STOPPED,seconds left in the step".</summary>
        private string AutoSeqStatus()
        {
            if (_seqDurations == null)
            {
                return "0,STOPPED,0";
            }
            AdvanceAutoSeq();
            if (!_seqRunning)
            {
                return _seqStep + ",STOPPED,0";
            }
            double dblDone = _seqPaused ? _seqPausedAt : (DateTime.Now - _seqStepStart).TotalSeconds;
            int intLeft = _seqDurations[_seqStep - 1] > 0 ? (int)Math.Ceiling(_seqDurations[_seqStep - 1] - dblDone) : 0;
            return _seqStep + (_seqPaused ? ",PAUSED," : ",RUNNING,") + intLeft;
        }

        private string MoveAutoSeq(int intBy)
        {
            if (_seqDurations != null)
            {
                AdvanceAutoSeq();
            }
            if (!_seqRunning)
            {
                return ERR_VALUE;
            }
            GoToStep(_seqStep + intBy);
            _seqStepStart = DateTime.Now;
            _seqPausedAt = 0;
            return ACK;
        }

        private string PauseAutoSeq(bool boolPause)
        {
            if (_seqDurations != null)
            {
                AdvanceAutoSeq();
            }
            if (!_seqRunning)
            {
                return ERR_VALUE;
            }
            if (boolPause && !_seqPaused)
            {
                _seqPausedAt = (DateTime.Now - _seqStepStart).TotalSeconds;
            }
            else if (!boolPause && _seqPaused)
            {
                _seqStepStart = DateTime.Now.AddSeconds(-_seqPausedAt);
            }
            _seqPaused = boolPause;
            return ACK;
        }

        #endregion
    }
}
