using FTD2XX_NET;
using System;
using System.Collections.Generic;

namespace AnsurProSimVti
{
    /// <summary>
    /// The scan half of FTDIDevice: it finds the instruments behind the FTDI ports.
    /// </summary>
    public partial class FTDIDevice
    {
        /// <summary>
        /// Line ends the instrument takes, for callers that build raw command text.
        /// </summary>
        public const string CR = "\r";
        public const string LF = "\n";

        /// <summary>
        /// Lists the ProSim instruments found, never null. Each entry is "serial|link|model|firmware"
        /// (a radio's without the firmware): link C for a cable, Z for a radio; model is the digit
        /// after PROSIM in the IDENT reply, so 8 for a ProSim 8, and the firmware the reply's text
        /// after the comma, which the plug-in records from field 3 of the profile; with
        /// boolProSim8Only other models are left out. The entries fill
        /// _struiSerialNumbers by port index. When a radio dongle reports several instruments,
        /// each one is listed after the ports, and its node record gets the dongle's port index as
        /// field 5, which Connect(string) opens.
        /// </summary>
        public string[] ScanForProSim(bool boolProSim8Only)
        {
            List<string> lstProSims = new List<string>();
            try
            {
                uint uiCount = 0;
                this._ftdiDeviceCount = 0;
                this._ftStatus = this._ftdiDeviceClass.GetNumberOfDevices(ref uiCount);
                if (this._ftStatus == FTDI.FT_STATUS.FT_OK && uiCount > 0)
                {
                    this._ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[uiCount];
                    this._ftStatus = this._ftdiDeviceClass.GetDeviceList(this._ftdiDeviceList);
                    if (this._ftStatus == FTDI.FT_STATUS.FT_OK)
                    {
                        this._ftdiDeviceCount = uiCount;
                        List<string> lstSerials = new List<string>(new string[uiCount]);
                        for (uint ul = 0; ul < uiCount; ul++)
                        {
                            if (this._ftdiDeviceClass.OpenByIndex(ul) != FTDI.FT_STATUS.FT_OK)
                            {
                                continue;
                            }
                            string strModelType = string.Empty;
                            string strLink = "C";
                            bool boolFound = this.OpenChannel(115200) && this.IdentifyDevice(out strModelType);
                            if (!boolFound)
                            {
                                strLink = "Z";
                                boolFound = this.ConFigZigBee(out strModelType);
                            }
                            this._ftdiDeviceClass.Close();

                            if (boolFound && strModelType.Length > 6)
                            {
                                string strModel = strModelType.ToUpper().Substring(6, 1);
                                if (boolProSim8Only && strModel != "8")
                                {
                                    continue;
                                }
                                if (strLink == "Z" && this._strZigbeeData != null && this._strZigbeeData.Length > 1)
                                {
                                    for (int i = 0; i < this._strZigbeeData.Length; i++)
                                    {
                                        if (this._strZigbeeData[i].Split(new char[] { '\r' }).Length < 6)
                                        {
                                            this._strZigbeeData[i] += "\r" + ul.ToString();
                                        }
                                        string strNode = this._strZigbeeData[i].Split(new char[] { '\r' })[4] + "|Z|8|";
                                        lstSerials.Add(strNode);
                                        lstProSims.Add(strNode);
                                    }
                                }
                                else
                                {
                                    lstSerials[(int)ul] = this._ftdiDeviceList[ul].SerialNumber + "|" + strLink + "|" + strModel + "|"
                                        + (strModelType.Contains(",") ? strModelType.Split(',')[1].Trim() : string.Empty);
                                    lstProSims.Add(lstSerials[(int)ul]);
                                }
                            }
                        }
                        this._struiSerialNumbers = lstSerials.ToArray();
                    }
                }
            }
            catch (Exception)
            {
            }
            return lstProSims.ToArray();
        }
    }
}
