/*
 * Talks to devices through FTDI USB serial adapters. A device is reached either over a wired link,
 * or through a ZigBee radio adapter that must first be configured and paired using AT commands.
 * Connect(bool) scans for devices, lets the user pick one when several are found, and passes the
 * chosen pipe-separated descriptor to Connect(string). Connect(string) opens the adapter by index,
 * configures the line with OpenChannel and, for ZigBee, runs ReConfigureZigbee and PairTheDevice.
 * After that, SendReceiveCommand and SendData exchange text commands, and ReadData polls the
 * receive queue until it sees a line ending, hits its retry limit or is aborted. The FTDI handle,
 * the scanned descriptor list, the ZigBee node records and the abort and timeout flags are
 * instance state shared by all these calls, so an adapter must be opened before anything is sent
 * or read.
 */
using FTD2XX_NET;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public partial class FTDIDevice : IDisposable
    {
        /// <summary>
        /// Driver wrapper used for every open, configure, read, write and close; Dispose sets it to
        /// null.
        /// </summary>
        private FTDI _ftdiDeviceClass;

        /// <summary>
        /// Status of the last driver call; callers test it right after OpenByIndex, and the ZigBee
        /// reader returns empty on any non-OK value.
        /// </summary>
        private FTDI.FT_STATUS _ftStatus;

        /// <summary>
        /// Descriptor of the connected device, empty while nothing is connected; a "Z" in it makes
        /// DisConnect unpair and makes ReadData wait longer for replies.
        /// </summary>
        private string _strConnectedProSimSerial = string.Empty;

        /// <summary>
        /// FTDI index of the open adapter, kept as a decimal string; both Connect paths set it.
        /// </summary>
        private string _strOpenBySerialNumber = string.Empty;

        /// <summary>
        /// Last PAIR command built by PairTheDevice from the source address halves.
        /// </summary>
        private string _strPairCommand = string.Empty;

        /// <summary>
        /// High half of this radio's address as returned by ATSH, with carriage returns removed;
        /// used in the PAIR command.
        /// </summary>
        private string _strSrcHAdd = string.Empty;

        /// <summary>
        /// Low half returned by ATSL, cleaned the same way as the high half.
        /// </summary>
        private string _strSrcLAdd = string.Empty;

        /// <summary>
        /// Set by the timer callback when the due time passes, or by ReadZigBeeData once a reply is
        /// complete; it ends the ZigBee read loop.
        /// </summary>
        private bool _boolTimeOut;

        /// <summary>
        /// Set by Abort; each read loop checks it and returns whatever it has collected so far.
        /// </summary>
        private bool _boolAbort;

        /// <summary>
        /// Guards Dispose so that cleanup runs only once.
        /// </summary>
        private bool _boolDispose;

        /// <summary>
        /// Number of scanned adapters; loops use it as the upper bound when indexing
        /// _struiSerialNumbers.
        /// </summary>
        UInt32 _ftdiDeviceCount;

        FTDI.FT_DEVICE_INFO_NODE[] _ftdiDeviceList;

        /// <summary>
        /// Scanned descriptors indexed by FTDI device index, pipe-separated, with the serial in
        /// field 0 and "Z" in field 1 for radio adapters; null slots are skipped.
        /// </summary>
        string[] _struiSerialNumbers;

        /// <summary>
        /// Node-discovery records stored when ATND lists more than one node. Fields within a record
        /// are separated by '\r': fields 1 and 2 are the destination halves, field 4 the serial,
        /// and field 5 is opened as the FTDI index. Cleared after a successful connect.
        /// </summary>
        private string[] _strZigbeeData;

        /// <summary>
        /// One-shot timer that drives _boolTimeOut during ZigBee reads.
        /// </summary>
        private System.Threading.Timer _trTimer;
        /// <summary>
        /// Set to true while the selection dialog is open; it stays true if the dialog closes
        /// without a connect choice.
        /// </summary>
        private bool _boolIsProSimCancel;
        /// <summary>
        /// Ensures a hidden-mode Connect(string) scans only once.
        /// </summary>
        private bool _boolAlreadyScanned;
        private bool _boolHiddenMode;
        /// <summary>
        /// Log writer; it is created only if monitoring is enabled when the constructor runs, so
        /// every use checks the monitoring flag first.
        /// </summary>
        private LOGData lgData;

        /// <summary>
        /// Reports whether the last Connect(bool) ended with the selection dialog dismissed without
        /// a choice.
        /// </summary>
        public bool IsCanceled
        {
            get { return this._boolIsProSimCancel; }
        }
        /// <summary>
        /// Creates the driver wrapper and, when monitoring is on, opens a log and writes its
        /// header. Any exception is swallowed, so a failure here can leave the wrapper or the log
        /// null.
        /// </summary>
        public FTDIDevice()
        {
            try
            {
                this._ftdiDeviceCount = 0;
              
                this._ftdiDeviceClass = new FTDI();

                this._strConnectedProSimSerial = string.Empty;

                if (GlobalDataClass.__boolMonitorData)
                {
                    lgData = new LOGData();
                    GenerateLogHeader(lgData);
                }

                      
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes three banner lines: the test date, the executive version and the plug-in version.
        /// Inside a PlugIns folder the plug-in version is this application's ProductVersion,
        /// labelled Mini; elsewhere it is the second entry from GetAnsurVersion, labelled Main.
        /// </summary>
        private void GenerateLogHeader(LOGData lgData)
        {
            // ToShortDateString follows the current culture, so the date format in the log varies
            // by machine.
            DateTime Dtime = DateTime.Now;
            string[] sVers = GetAnsurVersion();
            string path = Application.StartupPath;

            if(path.Contains("PlugIns"))
            {
                string sLine = "-----------------------------------------------------------";
                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                            "Tested date-", Dtime.ToShortDateString(), sLine));

                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                        "Ansur Executive version-", sVers[0], sLine));

                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                           "ProSim8 Mini Plug-In version-",
                                           Application.ProductVersion, sLine));


            }
            else
            {

                string sLine = "-----------------------------------------------------------";
                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                            "Tested date-", Dtime.ToShortDateString(), sLine));

                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                        "Ansur Executive version-", sVers[0], sLine));

                lgData.WriteHeader(string.Format(@"{0} {1} {2} {3}", sLine,
                                           "ProSim8 Main Plug-In version-",
                                           sVers[1], sLine));

            }
        }

        /// <summary>
        /// Returns file versions formatted as major.minor.private, leaving out the build part.
        /// Entry 0 is the executive. Entry 1 is the plug-in DLL, filled only when not running from
        /// a PlugIns folder; otherwise it stays null.
        /// </summary>
        public string[] GetAnsurVersion()
        {
            string path = System.Windows.Forms.Application.StartupPath;
            string sPath = string.Empty;
            string[] sVer = new string[2];
            if(path.Contains("PlugIns"))
            {
                // Climbs two folders: for X\Y\PlugIns\ProSim the split gives four parts, length
                // becomes 2, and sPath is "X\Y\", where the executable is looked up.
                string[] arr = path.Split('\\');
                int length = arr.Length;
                length -= 2;
                for (int i = 0; i < length; i++)
                {
                    sPath += arr[i] + "\\";
                }
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(sPath + "\\Ansur.exe");
                sVer[0] = string.Format(@"{0}.{1}.{2}", versionInfo.FileMajorPart, versionInfo.FileMinorPart, 
                                                                        versionInfo.FilePrivatePart);

            }
            else
            {
                // From the executive's folder, the plug-in DLL is looked up under PlugIns\ProSim.
                FileVersionInfo versionInfoPro = FileVersionInfo.GetVersionInfo(path +
                                         @"\\PlugIns\\ProSim\\AnsurProSimPlugIn.dll");

                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(path + @"\ansur.exe");
                sVer[0] = string.Format(@"{0}.{1}.{2}", versionInfo.FileMajorPart, versionInfo.FileMinorPart,
                                                                        versionInfo.FilePrivatePart);
                sVer[1] = string.Format(@"{0}.{1}.{2}", versionInfoPro.FileMajorPart, versionInfoPro.FileMinorPart,
                                                                        versionInfoPro.FilePrivatePart);
            }
            return sVer;
        }

        /// <summary>
        /// Sends UNPAIR at 115200 baud through the radio adapter whose descriptor equals sSerialNo
        /// exactly, then closes it. The loop stops after the first match whether or not the open
        /// succeeded, and any exception ends the method silently.
        /// </summary>
        public void UnPairZigBee(string sSerialNo)
        {
            try
            {
                for (uint ul = 0; ul < this._ftdiDeviceCount; ul++)
                {
                    if (this._struiSerialNumbers[ul] != null)
                    {
                        // Field 1 must be "Z" and the whole descriptor must match.
                        if (this._struiSerialNumbers[ul].Split(new char[] { '|' })[1] == "Z" && this._struiSerialNumbers[ul] == sSerialNo)
                        {
                            this._ftStatus = this._ftdiDeviceClass.OpenByIndex(ul);
                            if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                            {
                                if (OpenChannel(115200))
                                {
                                    // The reply is ignored, but the command still gets
                                    // SendReceiveCommand's retries.
                                    this.SendReceiveCommand("UNPAIR", 1);

                                }
                                
                                this._ftdiDeviceClass.Close();
                            }

                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
                
            }
        }
        /// <summary>
        /// Like UnPairZigBee, but unpairs every radio adapter whose descriptor differs from
        /// sSerialNo, with no early exit. An empty argument therefore unpairs them all. Connect
        /// uses it to release other radios before binding the target.
        /// </summary>
        public void UnPairZigBeeExcept(string sSerialNo)
        {
            try
            {
                for (uint ul = 0; ul < this._ftdiDeviceCount; ul++)
                {
                    if (this._struiSerialNumbers[ul] != null)
                    {
                        if (this._struiSerialNumbers[ul].Split(new char[] { '|' })[1] == "Z" && this._struiSerialNumbers[ul] != sSerialNo)
                        {
                            this._ftStatus = this._ftdiDeviceClass.OpenByIndex(ul);
                            if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                            {
                                if (OpenChannel(115200))
                                {
                                    this.SendReceiveCommand("UNPAIR", 1);

                                }
                                // Each adapter is closed before the next one is opened with the
                                // same wrapper.
                                this._ftdiDeviceClass.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// Empty until PairTheDevice has built a PAIR command.
        /// </summary>
        public string PairCommand
        {
            get 
            {
                try
                {
                    return this._strPairCommand;
                }
                catch (Exception)
                {
                    
                   
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// FTDI index of the open adapter as a string; empty before any connect.
        /// </summary>
        public string OpenBySerialNumber
        {
            get
            {
                try
                {
                    return this._strOpenBySerialNumber;
                }
                catch (Exception)
                {


                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens the adapter at the index in field 4 of the descriptor and configures it at 115200.
        /// For a ZigBee descriptor, field 5 is sent as-is up to three times, 500 ms apart, until a
        /// reply contains "*". Returns true once the channel is configured, whether or not "*"
        /// arrived. Returns false if the open fails, closing the device only when channel setup
        /// failed.
        /// </summary>
        public bool TryToConnect(string strProSimInfo)
        {
            try
            {

                this._ftStatus = this._ftdiDeviceClass.OpenByIndex(Convert.ToUInt32(strProSimInfo.Split(new char[] { '|' })[4]));
                if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    if (OpenChannel(115200))
                    {
                        
                        if (strProSimInfo.Split(new char[] { '|' })[1] == "Z")
                        {
                             for (int i = 0; i < 3; i++)
                              
                              {
                                  string sData = this.SendReceiveZBCommand(strProSimInfo.Split(new char[] { '|' })[5]);
                                  if (sData.Contains("*"))
                                  {
                                      break;
                                  }

                                  Thread.Sleep(500);
                              
                              }

                        }
                        return true;
                    }

                    this._ftdiDeviceClass.Close();
                }
            }
            catch (Exception)
            {
                
                
            }
            return false;
        }
       
        /// <summary>
        /// Connects to a descriptor. A "Z" descriptor with more than one stored node record opens
        /// that record's FTDI index, reconfigures the radio and pairs it. Anything else is matched
        /// exactly against the scanned list and opened at 115200 as a wired link. On success the
        /// descriptor becomes the connected serial and the node records are dropped.
        /// </summary>
        public bool Connect(string strSerialNo)
        {
            try
            {
                bool isPresent = false;
                this._strConnectedProSimSerial = string.Empty;
                // Other radios are unpaired first, so only the target adapter stays bound.
                this.UnPairZigBeeExcept(strSerialNo);
                // In hidden mode, the lists are filled by a single scan here (passing true) before
                // matching.
                if ((!_boolAlreadyScanned) && (_boolHiddenMode))
                {
                    ScanForProSim(true);
                    _boolAlreadyScanned = true;
                }

                // With one or no node record, a "Z" descriptor falls through to the exact-match
                // branch like a wired one.
                if (strSerialNo.Contains("Z") && (this._strZigbeeData != null && this._strZigbeeData.Length > 1))
                {
                    isPresent = true;
                }

                if (isPresent)
                {
                    for (uint ul = 0; ul < this._struiSerialNumbers.Length; ul++)
                    {
                        // Stored entries hold only the first three fields plus a trailing '|', so
                        // the descriptor is cut to that form; e.g. "S1|Z|P8|3|..." matches the
                        // entry "S1|Z|P8|".
                        if (this._struiSerialNumbers[ul] == strSerialNo.Split(new char[] { '|' })[0] +
                                                             "|" + strSerialNo.Split(new char[] { '|' })[1] +
                                                                "|" + strSerialNo.Split(new char[] { '|' })[2] + "|" && (this._strZigbeeData != null && this._strZigbeeData.Length > 0))
                        {
                            for (int i = 0; i < this._strZigbeeData.Length; i++)
                            {
                                
                                // A record belongs to this descriptor when its field 4 appears
                                // anywhere in the descriptor.
                                if (strSerialNo.Contains(this._strZigbeeData[i].Split(new char[] { '\r' })[4]))
                                {
                                    this._ftStatus = this._ftdiDeviceClass.OpenByIndex(
                                                    (uint)Convert.ToInt32(this._strZigbeeData[i].Split(new char[] { '\r' })[5]));
                                    
                                    if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                                    {
                                        // Refreshes the source address halves that the PAIR
                                        // command needs.
                                        this.ReConfigureZigbee();
                                        this._strOpenBySerialNumber = this._strZigbeeData[i].Split(new char[] { '\r' })[5];
                                        string strModelType = "PROSIM8";
                                        // Fields 1 and 2 of the record are the destination high
                                        // and low halves.
                                        if (this.PairTheDevice(this._strZigbeeData[i].Split(new char[] { '\r' })[1],
                                            this._strZigbeeData[i].Split(new char[] { '\r' })[2], ref strModelType))
                                        {
                                            this._strConnectedProSimSerial = strSerialNo;
                                            this._strZigbeeData = null;
                                            return true;
                                        }
                                        
                                        // A pairing failure ends the search at the first matching
                                        // record.
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {

                    // Wired path: the loop index is the FTDI index, and the descriptor must match
                    // exactly.
                    for (uint ul = 0; ul < this._ftdiDeviceCount; ul++)
                    {
                        if (this._struiSerialNumbers[ul] == strSerialNo)
                        {
                            this._ftStatus = this._ftdiDeviceClass.OpenByIndex(ul);
                            if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                            {
                                if (OpenChannel(115200))
                                {
                                    this._strOpenBySerialNumber = ul.ToString();
                                    this._strConnectedProSimSerial = strSerialNo;
                                    this._strZigbeeData = null;
                                    return true;
                                }

                                this._ftdiDeviceClass.Close();
                            }

                            // A matching entry that cannot be opened ends the search with false.
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
                
            }
            return false;
        }

        /// <summary>
        /// Configures the open device: the given baud, 8 data bits, 1 stop bit, no parity, RTS/CTS
        /// flow, a 5000 ms read timeout and a 500 ms write timeout. The &amp;&amp; chain stops at
        /// the first call that fails and returns false. Radio setup calls this at 9600 and then
        /// 115200 to find the radio's current rate.
        /// </summary>
        private bool OpenChannel(uint uiBaudRate)
        {
            try
            {
                if ((this._ftdiDeviceClass.SetBaudRate(uiBaudRate) ==
                    FTDI.FT_STATUS.FT_OK) &&
                    (this._ftdiDeviceClass.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8,
                        FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE) ==
                        FTDI.FT_STATUS.FT_OK) &&
                    (this._ftdiDeviceClass.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 0, 0) ==
                        FTDI.FT_STATUS.FT_OK) &&
                    (this._ftdiDeviceClass.SetTimeouts(5000, 500) == FTDI.FT_STATUS.FT_OK))
                {
                  
                    return true;
                }
            }
            catch (Exception)
            {
                
                
            }
            return false;

        }

        /// <summary>
        /// Sends the identify command and accepts the device when the reply starts with "PROSIM" in
        /// any letter case. The raw reply is left in strModelType even when it is rejected.
        /// </summary>
        private bool IdentifyDevice(out string strModelType)
        {
            strModelType = string.Empty;
            try
            {
                strModelType = this.SendReceiveCommand(ProSimCommands.COM_TX_IDENT, 1);
                if (strModelType.ToUpper().StartsWith("PROSIM"))
                {
                    return true;
                }
            }
            catch (Exception)
            {

                
            }
            return false;
        }
        /// <summary>
        /// Unpairs a connected ZigBee device, closes the handle, clears the connected serial and
        /// disposes the log when monitoring is on. All errors are swallowed.
        /// </summary>
        public void DisConnect()
        {
            try
            {
                if (this._ftdiDeviceClass != null)
                {
                    if (this._strConnectedProSimSerial.Length > 0)
                    {
                        if (this._strConnectedProSimSerial.Split(new char[] { '|' })[1] == "Z")
                        {
                            this.UnPairZigBee(this._strConnectedProSimSerial);
                        }
                    }

                    this._ftdiDeviceClass.Close();
                    this._strConnectedProSimSerial = string.Empty;

                    if (GlobalDataClass.__boolMonitorData)
                    {
                        lgData.Dispose();
                    }


                }
            }
            catch (Exception)
            {
                
                
            }
        }
        /// <summary>
        /// Sends one text command and returns its reply. A missing line ending is appended first,
        /// which is why the CORUN check compares against the "\r\n" form. Up to three write/read
        /// rounds run; the loop ends on abort, or when a reply is non-empty and does not start with
        /// "!". Otherwise the last reply, "!" included, is returned.
        /// </summary>
        public string SendReceiveCommand(string strCommand, int intRecLength)
        {
            try
            {
                uint uiNumBytesWritten = 0;
                string strReadData = string.Empty;

                if (!strCommand.EndsWith(Environment.NewLine))
                {
                    strCommand += Environment.NewLine;
                }

                // This command is preceded by a 3 s wait that keeps pumping window messages.
                if (strCommand == "CORUN=TRUE\r\n")
                {
                    Stopwatch stopWatch = new Stopwatch();
                    stopWatch.Start();
                    while (stopWatch.Elapsed < TimeSpan.FromSeconds(3))
                    {
                        Application.DoEvents();
                    }
                    stopWatch.Stop();

                    if (GlobalDataClass.__boolMonitorData)
                    {
                        lgData.WriteLog(@"<---- DELAY OF 3s");
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    if (GlobalDataClass.__boolMonitorData)
                    {
                        lgData.WriteLog(ProSimCommands.LOG_FILE_WRITE + strCommand);
                    }

                    this._ftdiDeviceClass.Write(strCommand, strCommand.Length, ref uiNumBytesWritten);

                    // Commands containing these keys get fixed pauses before the read: 100 ms, 2
                    // s, 700 ms and 3 s respectively. A command containing several keys gets the
                    // sum of their pauses.
                    if (strCommand.Contains(@"AUTOSEQ"))
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    //DESAT/SPO2 Specifics
                    if (strCommand.Contains(@"STVENT") || strCommand.Contains(@"STHOME"))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }

                    if (strCommand.Contains(@"LOCAL"))
                    {
                        System.Threading.Thread.Sleep(700);
                    }

                    if (strCommand.Contains(@"SPO2UTYPE"))
                    {
                        System.Threading.Thread.Sleep(3000);
                    }

                    strReadData = this.ReadData(intRecLength);
                    // A reply starting with "!" and an empty reply both trigger another round.
                    if ((!strReadData.StartsWith(@"!") && strReadData != string.Empty) ||
                        this._boolAbort)
                    {
                        break;
                    }
                }

                return strReadData;
            }
            catch (Exception)
            {
                
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the string as given, without adding a line ending or reading a reply. Returns
        /// true only when the driver reports every character written.
        /// </summary>
        public bool SendData(string strCommand)
        {
           
            try
            {
                uint uiNumBytesWritten = 0;
                if (GlobalDataClass.__boolMonitorData)
                {
                    lgData.WriteLog(ProSimCommands.LOG_FILE_WRITE + strCommand);
                   
                }
                this._ftdiDeviceClass.Write(strCommand, strCommand.Length, ref uiNumBytesWritten);
                if (uiNumBytesWritten == strCommand.Length)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                
                
            }
            return false;
        }
        /// <summary>
        /// Polls the receive queue every 100 ms and appends what arrives. It stops on a trailing
        /// line ending, on abort, or after too many empty polls in a row. The limit is 6 polls
        /// (about 0.6 s of silence), or 20 (about 2 s) when the connected descriptor contains "Z";
        /// any data resets the count. Window messages are pumped while waiting.
        /// </summary>
        private string ReadData(int intRecLength)
        {
            try
            {
                uint uiNumBytesAvail = 0;
                string strReadData = string.Empty;
                uint uiNumBytesRead = 0;

                this._ftStatus = FTDI.FT_STATUS.FT_OK;
                string strData = string.Empty;
                int intRetryCount = 0;
                
                int intMaxRetry = 6;
                if (this._strConnectedProSimSerial.Contains("Z"))
                {
                    intMaxRetry = 20;
                }

                do
                {
                    
                    uiNumBytesAvail = 0;
                    this._ftStatus = this._ftdiDeviceClass.GetRxBytesAvailable(ref uiNumBytesAvail);
                    if (uiNumBytesAvail > 0)
                    {
                        strData = string.Empty;
                        this._ftStatus = this._ftdiDeviceClass.Read(out strData, uiNumBytesAvail, ref uiNumBytesRead);
                        // Handlers run by DoEvents can reach Dispose, which nulls the handle, so
                        // reading stops if that happens.
                        if (this._ftdiDeviceClass == null)
                        {
                            break;
                        }
                        if (GlobalDataClass.__boolMonitorData)
                        {
                            lgData.WriteLog(ProSimCommands.LOG_FILE_READ + "@" + strData);
                        }
                        strReadData += strData;
                        intRetryCount = 0;
                    }
                    else
                    {
                        intRetryCount++;
                    }

                    if (strReadData.EndsWith(Environment.NewLine) || this._boolAbort)
                    {
                        break;
                    }
                  
                    Application.DoEvents();
                    Thread.Sleep(100);
                } while (intRetryCount < intMaxRetry && !this._boolAbort);

                //Reads the last bit of data if any
                uiNumBytesAvail = 0;
                // After the loop, one more read collects bytes that arrived after the last poll.
                if (this._ftdiDeviceClass != null)
                {
                    this._ftStatus = this._ftdiDeviceClass.GetRxBytesAvailable(ref uiNumBytesAvail);
                }
                if (uiNumBytesAvail > 0)
                {
                    strData = string.Empty;
                    this._ftStatus = this._ftdiDeviceClass.Read(out strData, uiNumBytesAvail, ref uiNumBytesRead);
                    if (GlobalDataClass.__boolMonitorData)
                    {
                        lgData.WriteLog(ProSimCommands.LOG_FILE_READ + "@" + strData);
                    }
                    strReadData += strData;
                }

                return strReadData;
            }
            catch (Exception)
            {
                
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads whatever bytes are queued right now without waiting, logging them as ASCII when
        /// monitoring is on.
        /// </summary>
        public byte[] ReadData(out uint numBytesRead)
        {
            byte[] sData = new byte[0];
            numBytesRead = 0;
            try
            {
                uint uiNumBytesAvail = 0;

                this._ftdiDeviceClass.GetRxBytesAvailable(ref uiNumBytesAvail);
                // The buffer is sized to the queued count, so an empty queue yields a zero-length
                // array.
                sData = new byte[uiNumBytesAvail];
                if (uiNumBytesAvail > 0)
                {
                    this._ftdiDeviceClass.Read(sData, uiNumBytesAvail, ref numBytesRead);
                    if (GlobalDataClass.__boolMonitorData)
                    {
                        string sReadData = string.Empty;
                        sReadData = Encoding.ASCII.GetString(sData);

                        lgData.WriteLog(ProSimCommands.LOG_FILE_READ + 
                                            @"@ " + sReadData);
                    }
                }
                
                return sData;
            }
            catch (Exception)
            {
                
                
            }
            return sData; ;
        }

        /// <summary>
        /// The same non-blocking read returned as a string; there is no exception handling, so
        /// errors reach the caller.
        /// </summary>
        public string ReadDataInString(out uint uiNumBytesRead)
        {
            string sData = string.Empty;
            uint uiNumBytesAvail = 0;
            uiNumBytesRead = 0;
            this._ftdiDeviceClass.GetRxBytesAvailable(ref uiNumBytesAvail);

            if (uiNumBytesAvail > 0)
            {
                this._ftdiDeviceClass.Read(out sData, uiNumBytesAvail, ref uiNumBytesRead);
                if (GlobalDataClass.__boolMonitorData)
                {
                    lgData.WriteLog(ProSimCommands.LOG_FILE_READ + "@" + sData);
                }
            }
            return sData;
        }

        /// <summary>
        /// One-shot timer: it fires after intDueTime ms and has no period. The flag is cleared
        /// first so a stale true cannot end the next read at once.
        /// </summary>
        private void StartTimer(int intDueTime)
        {
            try
            {
                this._boolTimeOut = false;
                this._trTimer = new System.Threading.Timer(new TimerCallback(Timer_Elapsed));
                this._trTimer.Change(intDueTime, Timeout.Infinite);
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// Also called from the timer's own callback.
        /// </summary>
        private void StopTimer()
        {
            try
            {
                if (this._trTimer != null)
                {
                    this._trTimer.Dispose();
                    this._trTimer = null;

                }
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and sets the flag that ReadZigBeeData's loop polls.
        /// </summary>
        private void Timer_Elapsed(object sender)
        {
            try
            {
                this._boolTimeOut = true;
                this.StopTimer();
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// The first call with disposing true stops the timer, disconnects and drops the wrapper;
        /// later calls do nothing.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (!this._boolDispose)
            {
                if (boolDisposing)
                {
                    this.StopTimer();
                    this.DisConnect();
                    this._ftdiDeviceClass = null;
                }
            }
            this._boolDispose = true;
        }

        /// <summary>
        /// Sends a raw command with no line ending added, then reads with ReadZigBeeData. Repeats
        /// up to three times while the reply starts with "!"; an empty reply also ends the retries.
        /// </summary>
        private string SendReceiveZBCommand(string strCommand)
        {
            try
            {
                uint uiNumBytesWritten = 0;
                string sData = string.Empty;
                if (GlobalDataClass.__boolMonitorData)
                {
                    lgData.WriteLog(ProSimCommands.LOG_FILE_READ + strCommand);
                }
                for (int i = 0; i < 3; i++)
                {
                    this._ftdiDeviceClass.Write(strCommand, strCommand.Length, ref uiNumBytesWritten);
                    sData = this.ReadZigBeeData(strCommand);
                    if(!sData.StartsWith("!"))
                    {
                        break;
                    }
                }
                return sData;
            }
            catch (Exception)
            {               
            }
            return string.Empty;
        }

        /// <summary>
        /// Collects a radio reply for up to 3 s. For most commands, the first "\r" completes the
        /// reply. For ATND, only a reply that is exactly "\r" ends early, so a discovery that lists
        /// nodes keeps collecting until the timer fires. Any driver error returns empty; abort
        /// returns what was read so far.
        /// </summary>
        private string ReadZigBeeData(string strCommand)
        {
            try
            {
                uint uiNumBytesAvail = 0;
                string sData = string.Empty;
                uint uiNumBytesRead = 0;
                this._ftStatus = FTDI.FT_STATUS.FT_OK;
                string strReadData = string.Empty;
                this.StartTimer(3000);

                do
                {
                    this._ftStatus = this._ftdiDeviceClass.GetRxBytesAvailable(ref uiNumBytesAvail);
                    if (this._ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        return string.Empty;
                    }

                    if (uiNumBytesAvail > 0)
                    {
                        this._ftStatus = this._ftdiDeviceClass.Read(out sData, uiNumBytesAvail, ref uiNumBytesRead);

                        if (GlobalDataClass.__boolMonitorData)
                        {
                            lgData.WriteLog(ProSimCommands.LOG_FILE_READ + "@" + sData);
                        }

                        if (this._ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            return string.Empty;
                        }
                        strReadData += sData;
                    }

                    Application.DoEvents();
                    if (this._boolAbort)
                    {
                        break;
                    }

                    if (!strCommand.Contains("ATND"))
                    {
                        if (strReadData.Contains("\r"))
                        {
                            this._boolTimeOut = true;
                        }
                    }
                    else
                    {
                        if (strReadData == "\r")
                        {
                            this._boolTimeOut = true;
                        }
                    }
                } while (!this._boolTimeOut);


                this.StopTimer();
                return strReadData;
            }
            catch (Exception)
            {
                
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the radio's rate by sending "+++" at 9600 and then 115200 and expecting OK. It
        /// then sends the setup commands in order, each needing OK, reads the source halves and
        /// runs node discovery. If discovery lists more than one node, the records are stored and
        /// it returns true without pairing; otherwise it pairs with the first node that is not a
        /// local adapter.
        /// </summary>
        private bool ConFigZigBee(out string strModelType)
        {
            strModelType = string.Empty;
            try
            {
                bool boolValFound = false;
                string sData = string.Empty;
                if (this.OpenChannel(9600))
                {
                    sData = this.SendReceiveZBCommand("+++");
                    if (sData.Contains("OK"))
                    {
                        boolValFound = true;
                    }

                }

                if (!boolValFound)
                {
                    if (this.OpenChannel(115200))
                    {
                        sData = this.SendReceiveZBCommand("+++");
                        if (sData.Contains("OK"))
                        {
                            boolValFound = true;
                        }
                    }
                }

                if (boolValFound)
                {
                    string sDestHAdd = string.Empty;
                    string sDestLAdd = string.Empty;
                    string sDestSerial = string.Empty;
                    // The chain stops at the first reply that lacks OK, returning false.
                    sData = this.SendReceiveZBCommand("ATBD7\r");
                    if (sData.Contains("OK"))
                    {
                        sData = this.SendReceiveZBCommand("ATIDFBC\r");
                        if (sData.Contains("OK"))
                        {
                            sData = this.SendReceiveZBCommand("ATMYFFFF\r");
                            if (sData.Contains("OK"))
                            {
                                // The ATSH and ATSL replies are the address values; once "\r" is
                                // stripped, an empty value stops the setup.
                                this._strSrcHAdd = this.SendReceiveZBCommand("ATSH\r");
                                this._strSrcHAdd = this._strSrcHAdd.Replace("\r", "");
                                if (this._strSrcHAdd.Length > 0)
                                {
                                    this._strSrcLAdd = this.SendReceiveZBCommand("ATSL\r");
                                    this._strSrcLAdd = this._strSrcLAdd.Replace("\r", "");
                                    if (this._strSrcLAdd.Length > 0)
                                    {
                                        bool boolFound = false;
                                        bool boolIsMore = false;
                                        sData = this.SendReceiveZBCommand("ATND\r");
                                        // A blank line "\r\r", and a "\r" that follows it, both
                                        // become "%". Records then split on '%' and fields on
                                        // '\r'.
                                        sData = sData.Replace("\r\r", "%");
                                        sData = sData.Replace("%\r", "%");
                                        if (sData.Length > 1)
                                        {
                                            boolIsMore = false;
                                            string[] sValues = sData.Split(new char[] { '\r' });
                                            //Get the fifith pair hardware address which is the ProSim hardware address
                                            int i = 4;
                                            // Checks fields 4, 10, 16 and so on across the whole
                                            // reply, skipping any serial that matches field 0 of a
                                            // scanned local adapter. The first other serial
                                            // supplies the halves three and two fields earlier.
                                            // E.g. with twelve fields, a local sValues[4] and a
                                            // foreign sValues[10] give sDestHAdd = sValues[7] and
                                            // sDestLAdd = sValues[8].
                                            while (!boolIsMore)
                                            {
                                                if (sValues != null && sValues.GetUpperBound(0) >= i)
                                                {
                                                    sDestSerial = sValues[i];
                                                    boolFound = false;
                                                    if (sDestSerial.Length > 0)
                                                    {
                                                        for (int j = 0; j < (int)this._ftdiDeviceCount; j++)
                                                        {
                                                            if (this._struiSerialNumbers[j] != null)
                                                            {
                                                                if (this._struiSerialNumbers[j].Split(new char[] { '|' })[0] == sDestSerial)
                                                                {
                                                                    boolFound = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (boolFound)
                                                        {

                                                            i = i + 6;
                                                        }
                                                        else
                                                        {
                                                            //SourceHardwareAddress
                                                            //SourceLowHardwareAddress
                                                            // DestinationHardwareAddress
                                                            //DestinationLowHardwareAddress
                                                            //DestinationSerial

                                                            sDestHAdd = sValues[i-3];
                                                            sDestHAdd = sDestHAdd.Replace("\r", "");
                                                            sDestLAdd = sValues[i-2];
                                                            sDestLAdd = sDestLAdd.Replace("\r", "");
                                                            boolIsMore = true;                                                            
                                                        }
                                                    }
                                                    else
                                                    {
                                                        i = i + 6;
                                                    }
                                                }
                                                else
                                                {
                                                    boolIsMore = true;
                                                }
                                            }
                                           
                                            // A trailing "%" adds one empty piece: "A%B%" gives
                                            // three pieces, so both records are copied (the last
                                            // piece is skipped). A single "A%" gives two pieces
                                            // and goes on to pairing.
                                            if (sData.Split(new char[] { '%' }).Length > 2)
                                            {
                                                // Records that are already stored are kept; new ones
                                                // are copied only into an empty list.
                                                if (this._strZigbeeData == null)
                                                {
                                                    for (int x = 0; x < sData.Split(new char[] { '%' }).Length - 1; x++)
                                                    {
                                                        Array.Resize(ref this._strZigbeeData, x + 1);
                                                        this._strZigbeeData[x] = sData.Split(new char[] { '%' })[x];
                                                    }
                                                }
                                                strModelType = "PROSIM8";
                                                return true;
                                            }

                                            if (this.PairTheDevice(sDestHAdd, sDestLAdd, ref strModelType))
                                            {

                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sets the radio's destination to the given halves, applies the change, leaves command
        /// mode, then sends PAIR up to three times until a reply contains "*". Finally it
        /// identifies the device. Each AT step must answer OK, and empty halves fail at once.
        /// Returns true only if identification accepts the device, whose reply is left in
        /// strModelType.
        /// </summary>
        private bool PairTheDevice(string strDestHAdd, string strDestLAdd, ref string strModelType)
        {
            try
            {
                string sData = string.Empty;
                if (strDestHAdd.Length > 0 && strDestLAdd.Length > 0)
                {
                    //Set the destination address
                    sData = this.SendReceiveZBCommand("ATDH" + strDestHAdd + "\r");
                    if (sData.Contains("OK"))
                    {
                        sData = this.SendReceiveZBCommand("ATDL" + strDestLAdd + "\r");
                        if (sData.Contains("OK"))
                        {
                            sData = this.SendReceiveZBCommand("ATAC\r");
                            if (sData.Contains("OK"))
                            {
                                
                                // The result is ignored; the channel is switched to 115200 before
                                // ATCN is sent.
                                this.OpenChannel(115200);
                                sData = this.SendReceiveZBCommand("ATCN\r");
                                if (sData.Contains("OK"))
                                {
                                    for (int i = 0; i < 3; i++)
                                    {
                                        // Built as "PAIR = high,low\r" from this radio's own
                                        // halves.
                                        this._strPairCommand = "PAIR = " + this._strSrcHAdd + "," + this._strSrcLAdd + "\r";
                                        sData = this.SendReceiveZBCommand(this._strPairCommand);
                                        if (sData.Contains("*"))
                                        {
                                            break;
                                        }
                                        
                                    }
                                    // Three tries without "*" fail without identifying the device.
                                    if (sData.Contains("*"))
                                    {
                                        if (this.IdentifyDevice(out strModelType))
                                        {
                                           
                                            return true;
                                        }
                                      
                                    }
                                    
                                    
                                }
                                
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
            return false;
        }

        /// <summary>
        /// Runs cleanup once and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Makes the read loops stop and closes the log; the connection itself stays open.
        /// </summary>
        internal void Abort()
        {
            _boolAbort = true;
            if (GlobalDataClass.__boolMonitorData)
            {
                if (lgData != null)
                {
                    lgData.Dispose();
                }

            }
        }
        /// <summary>
        /// Scans and chooses a device: one result is used directly, several open the selection
        /// dialog, and none returns false. When no descriptor ends up chosen, every radio is
        /// unpaired and false is returned.
        /// </summary>
        public bool Connect(bool boolProSim8Only)
        {
            string[] strProSimIFs;
            string sSNo = string.Empty;
            _boolIsProSimCancel = false;
            strProSimIFs = ScanForProSim(boolProSim8Only);
            // GetUpperBound(0) is 0 for one entry and -1 for an empty array.
            if (strProSimIFs.GetUpperBound(0) == 0)
            {
                sSNo = strProSimIFs[0];
            }
            else if (strProSimIFs.GetUpperBound(0) > 0)
            {
                SelectProSim frmProSim = new SelectProSim();
                frmProSim.UpdateSerialNumbers(strProSimIFs);
                this._boolIsProSimCancel = true;
                frmProSim.ShowDialog();

                if (frmProSim.IsConnect)
                {
                    this._boolIsProSimCancel = false;
                    sSNo = frmProSim.SelectedProSimSerialNumber;
                }
                frmProSim.Dispose();
                frmProSim = null;
            }
            else
            {
                return false;
            }

            if (sSNo.Length > 0)
            {

                if (this.Connect(sSNo))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.UnPairZigBeeExcept(string.Empty);
            }
            return false;
        }
        /// <summary>
        /// Descriptor of the connected device; empty when disconnected.
        /// </summary>
        public string GetTheSerialNumber
        {
            get 
            {
                return this._strConnectedProSimSerial;
            }
        }
        /// <summary>
        /// Turns on the one-time scan inside Connect(string).
        /// </summary>
        public bool HiddenMode  
        {

            set { _boolHiddenMode = value; }
            get { return _boolHiddenMode; }
        }

        /// <summary>
        /// Runs the same rate probe and setup commands as ConFigZigBee but only refreshes the
        /// source halves. It reports no result, so Connect pairs even after a failed step: the
        /// halves then keep their earlier values, or are empty if ATSH or ATSL returned nothing.
        /// </summary>
        private void ReConfigureZigbee()
        {
            bool boolValFound = false;
            string sData = string.Empty;
            if (this.OpenChannel(9600))
            {
                
                sData = this.SendReceiveZBCommand("+++");
                if (sData.Contains("OK"))
                {
                    boolValFound = true;
                }

            }

            if (!boolValFound)
            {
                if (this.OpenChannel(115200))
                {
                 
                    sData = this.SendReceiveZBCommand("+++");
                    if (sData.Contains("OK"))
                    {
                        boolValFound = true;
                    }
                }
            }

            if (boolValFound)
            {
                string sDestHAdd = string.Empty;
                string sDestLAdd = string.Empty;
                string sDestSerial = string.Empty;
                sData = this.SendReceiveZBCommand("ATBD7\r");
                if (sData.Contains("OK"))
                {
                    sData = this.SendReceiveZBCommand("ATIDFBC\r");
                    if (sData.Contains("OK"))
                    {
                        sData = this.SendReceiveZBCommand("ATMYFFFF\r");
                        if (sData.Contains("OK"))
                        {
                            this._strSrcHAdd = this.SendReceiveZBCommand("ATSH\r");
                            this._strSrcHAdd = this._strSrcHAdd.Replace("\r", "");
                            if (this._strSrcHAdd.Length > 0)
                            {
                                this._strSrcLAdd = this.SendReceiveZBCommand("ATSL\r");
                                this._strSrcLAdd = this._strSrcLAdd.Replace("\r", "");
                            }
                        }
                    }
                }
            }        
        }
    }
}
