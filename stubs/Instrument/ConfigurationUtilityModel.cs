// Stand-in for the wireless configuration utility (Ansur_Wifi_Utility.ConfigurationUtilityModel)
// with the members the driver library and the program call. It reaches the simulated ProSim
// instrument (SimInstrument.cs) over a WiFi link, which is there only when PROSIM_SIM_WIRELESS=1;
// otherwise ConnectWireless and ScanPort find nothing. With MonitorData on, what is sent and received
// goes to the log file named by SetLogPath (a relative name lies in the instrument's folder).
using System;
using System.Globalization;
using System.IO;
using ProSimSimulator;

namespace Ansur_Wifi_Utility
{
    public class ConfigurationUtilityModel
    {
        private const int DEFAULT_DELAY = 50;

        private SimLink _link;
        private string _strLogPath = "Ansur_Wifi_Utility.log";
        private bool _boolMonitorData;
        private bool _boolDontThrow;
        private bool _boolProcessKill;

        public ConfigurationUtilityModel()
        {
        }

        public ConfigurationUtilityModel(bool boolMonitorData)
        {
            _boolMonitorData = boolMonitorData;
        }

        public string SetLogPath
        {
            set { _strLogPath = value; }
        }

        public bool MonitorData
        {
            set { _boolMonitorData = value; }
        }

        public bool DontThrowExceptions
        {
            set { _boolDontThrow = value; }
        }

        /// <summary>Lets KillProcess end the link.</summary>
        public bool EnableProcessKill
        {
            set { _boolProcessKill = value; }
        }

        public bool IsWiFi
        {
            get { return _link != null; }
        }

        /// <summary>True while a wireless link (WiFi or Bluetooth) is open.</summary>
        public bool IsWireless
        {
            get { return IsWiFi || IsBT; }
        }

        public bool IsBT
        {
            get { return false; }
        }

        public bool ConnectWireless()
        {
            _link = SimInstrument.WirelessPresent ? new SimLink(SimInstrument.Current, "WIFI") : null;
            WriteLog(_link != null ? "  Connected" : "  No wireless instrument found");
            return _link != null;
        }

        public void DisconnectWireless()
        {
            _link = null;
        }

        /// <summary>Sends strCommand and tells whether the reply holds strExpected.</summary>
        public bool ScanPort(string strCommand, string strExpected, int intId1, int intId2, int intId3, int intId4, int intId5)
        {
            if (_link == null)
            {
                return false;
            }
            return SendCommand(strCommand, DEFAULT_DELAY).Contains(strExpected);
        }

        public string SendCommand(string strCommand)
        {
            return SendCommand(strCommand, DEFAULT_DELAY);
        }

        /// <summary>Sends one command line and returns the reply as it came, line end included.</summary>
        public string SendCommand(string strCommand, int intDelay)
        {
            return SendReceiveCommandProSim(strCommand + "\r\n", intDelay);
        }

        /// <summary>Sends strData as it stands (it may hold several lines) and returns the reply.</summary>
        public string SendReceiveCommandProSim(string strData, int intTimeout)
        {
            return SimInstrument.Latin1.GetString(Exchange(strData));
        }

        /// <summary>Sends one command line and returns the reply bytes.</summary>
        public byte[] GetBytes(string strCommand, int intTimeout)
        {
            return Exchange(strCommand + "\r\n");
        }

        /// <summary>Returns and drops what is still waiting from the instrument.</summary>
        public string ReceiveFlushData(int intDelay, string strCommand)
        {
            if (!Connected())
            {
                return string.Empty;
            }
            return SimInstrument.Latin1.GetString(_link.Read(int.MaxValue));
        }

        public void WriteLog(string strText)
        {
            if (!_boolMonitorData)
            {
                return;
            }
            try
            {
                string strPath = Path.IsPathRooted(_strLogPath) ? _strLogPath : Path.Combine(SimInstrument.Folder, _strLogPath);
                File.AppendAllText(strPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + strText + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>Ends the link, when EnableProcessKill allows it.</summary>
        public void KillProcess()
        {
            if (_boolProcessKill)
            {
                WriteLog("  Link ended");
                _link = null;
            }
        }

        private byte[] Exchange(string strData)
        {
            if (!Connected())
            {
                return new byte[0];
            }
            WriteLog("  Sent :: " + strData.TrimEnd());
            _link.Write(SimInstrument.Latin1.GetBytes(strData));
            byte[] bytReply = _link.Read(int.MaxValue);
            WriteLog("  Received :: " + SimInstrument.Latin1.GetString(bytReply).TrimEnd());
            return bytReply;
        }

        /// <summary>False when there is no link; throws instead unless DontThrowExceptions is set.</summary>
        private bool Connected()
        {
            if (_link == null && !_boolDontThrow)
            {
                Exception exp = new InvalidOperationException("Communication error");
                exp.Source = "Ansur-Wifi-Utility";
                throw exp;
            }
            return _link != null;
        }
    }
}
