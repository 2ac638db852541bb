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
using ansurProSimVti;
using AnsurWifiUtility;
using SingleInstance;
using System.Runtime.CompilerServices;

namespace BraviVan
{
    internal partial class MainScreen : Form
    {
        internal static int _intCounter = 0;
        internal static int countTID = 0;
        private static Boolean fInit = false;
        private static Boolean fUpdate = false;

        #region Objects

        /// <summary>
        /// Four sequential ints, matching the Win32 RECT layout.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct TestStruct
        {
            public int Index;

            /// <summary>
            /// ByValTStr reserves room for the terminating null, so Id holds at most 17 single-byte
            /// Ansi characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string Id;

            /// <summary>
            /// Name holds at most 50 characters for the same reason.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 51)]
            public string Name;
        };

        #endregion

    }

    [Serializable]
    public struct RCurve : System.Runtime.Serialization.ISerializable
    {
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
        /// Count only sets list capacity, so Ratio starts empty. The SpO2 range defaults to 30 to
        /// 100. The default struct value leaves Ratio null.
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
            // Keys must match the names written in GetObjectData. GetValue throws
            // SerializationException when a key is absent, so renaming a key breaks reading
            // earlier saved curves.
            RCurveName = (string)info.GetValue("RCurveName", typeof(string));
            DesiredRes = (Int32)info.GetValue("DesiredRes", typeof(Int32));
            MiniSpO2 = (Int32)info.GetValue("MiniSpO2", typeof(Int32));
            MaxSpO2 = (Int32)info.GetValue("MaxSpO2", typeof(Int32));
            Ratio = (List<Int32>)info.GetValue("Ratio", typeof(List<Int32>));
            MinRatio = (Int32)info.GetValue("MinRatio", typeof(Int32));
        }

        /// <summary>
        /// Serialization Function
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            try
            {
                info.AddValue("RCurveName", this.RCurveName);
                info.AddValue("DesiredRes", this.DesiredRes);
                info.AddValue("MiniSpO2", this.MiniSpO2);
                info.AddValue("MaxSpO2", this.MaxSpO2);
                // The list is stored as a single object under one key, not element by element.
                info.AddValue("Ratio", this.Ratio);
                info.AddValue("MinRatio", this.MinRatio);
            }
            catch (Exception ex) { }
        }
    }
}
