// Stand-in for the FTDI USB driver wrapper (FTD2XX_NET.FTDI) with the members the driver library
// calls. The only device it finds is the simulated ProSim instrument (SimInstrument.cs), and only
// while that instrument is not on the wireless link. The instrument hears what is written only once
// the port runs at the instrument's 115200 baud.
using System;
using ProSimSimulator;

namespace FTD2XX_NET
{
    /// <summary>
    /// Keeps at most one link to the simulated instrument, opened by OpenByIndex(0) and dropped by
    /// Close, and until then each call but the device count and list gives FT_DEVICE_NOT_OPENED.
    /// Unlike FTD2XX_NET, it loads no native driver.
    /// </summary>
    public class FTDI
    {
        private const uint INSTRUMENT_BAUD = 115200;

        private SimLink _link;
        private uint _uiBaudRate;

        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4,
            FT_INVALID_PARAMETER = 6,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_RTS_CTS = 0x0100;
        }

        private static bool InstrumentOnUsb
        {
            get { return !SimInstrument.WirelessPresent; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint uiDevices)
        {
            uiDevices = InstrumentOnUsb ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devices)
        {
            uint uiDevices = 0;
            GetNumberOfDevices(ref uiDevices);
            if (devices == null || devices.Length < uiDevices)
            {
                return FT_STATUS.FT_INVALID_PARAMETER;
            }
            if (uiDevices > 0)
            {
                // Only SerialNumber and Description are filled, with a fixed description, while
                // FTD2XX_NET also fills the node's flags, type, ID, location and handle.
                devices[0] = new FT_DEVICE_INFO_NODE();
                devices[0].SerialNumber = SimInstrument.Current.Serial;
                devices[0].Description = "ProSim 8";
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint uiIndex)
        {
            if (!InstrumentOnUsb || uiIndex != 0)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            _link = new SimLink(SimInstrument.Current, "USB");
            _uiBaudRate = 9600;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (_link == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            _link = null;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBaudRate(uint uiBaudRate)
        {
            _uiBaudRate = uiBaudRate;
            return _link == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The data bits, stop bits and parity are ignored here, whereas FTD2XX_NET applies them to
        /// the device.
        /// </summary>
        public FT_STATUS SetDataCharacteristics(byte bytDataBits, byte bytStopBits, byte bytParity)
        {
            return _link == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The flow control and XON/XOFF characters are ignored here, whereas FTD2XX_NET applies
        /// them to the device.
        /// </summary>
        public FT_STATUS SetFlowControl(ushort usFlowControl, byte bytXon, byte bytXoff)
        {
            return _link == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Both timeouts are ignored here, whereas FTD2XX_NET sets them on the device.
        /// </summary>
        public FT_STATUS SetTimeouts(uint uiReadTimeout, uint uiWriteTimeout)
        {
            return _link == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(string strData, int intLength, ref uint uiWritten)
        {
            uiWritten = 0;
            if (_link == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            if (intLength < 0 || intLength > strData.Length)
            {
                return FT_STATUS.FT_INVALID_PARAMETER;
            }
            // At any other rate the bytes are dropped but still counted as written, whereas
            // FTD2XX_NET sends them at whatever rate is set.
            if (_uiBaudRate == INSTRUMENT_BAUD)
            {
                _link.Write(SimInstrument.Latin1.GetBytes(strData.Substring(0, intLength)));
            }
            uiWritten = (uint)intLength;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint uiAvailable)
        {
            uiAvailable = 0;
            if (_link == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            uiAvailable = (uint)_link.Available;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(out string strData, uint uiCount, ref uint uiRead)
        {
            strData = string.Empty;
            uiRead = 0;
            if (_link == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            byte[] bytData = _link.Read((int)uiCount);
            strData = SimInstrument.Latin1.GetString(bytData);
            uiRead = (uint)bytData.Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] bytBuffer, uint uiCount, ref uint uiRead)
        {
            uiRead = 0;
            if (_link == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            byte[] bytData = _link.Read((int)Math.Min(uiCount, (uint)bytBuffer.Length));
            Array.Copy(bytData, bytBuffer, bytData.Length);
            uiRead = (uint)bytData.Length;
            return FT_STATUS.FT_OK;
        }
    }
}
