/*
 * Implements the host's plug-in interface for a vital signs simulator. Initialize checks the
 * license, creates a PlugInSetup and loads its settings from the registry, then reads the XML
 * template file that setup names into a tree of test elements. ReadConfigFile walks the top-level
 * TestElement nodes, ParseConfigElement builds a TestGroup or TestSingle for each one and recurses
 * into nested TestElement nodes, and ReadElementData fills in each element's name, info,
 * configuration and limits. The host then gets copies of these templates through CreateTest and
 * CreateStandard, and icons by test ID through get_Icon. Dispose terminates the tree from the
 * leaves up and releases the setup.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using ansurCore;
using AnsurTypeLib;


namespace AnsurProSimPlugIn
{
    [Serializable()]
    [ProgId("AnsurProSimPlugIn.ProSimPlugIn")]
    [ComVisible(true)]
    public partial class ProSimPlugIn : AnsurTypeLib.IPlugIn, IDisposable
    {
        const string DEMO_MODE = " (DEMO)";
        const string STR_DOT = ".";

        /// <summary>
        /// Root container of the template tests. It stays null until Initialize has read the config
        /// file, and also when ReadConfigFile fails. CreateTest and CreateStandard search it by ID.
        /// </summary>
        private AnsurTypeLib.ITestContainer _itcTests;
        /// <summary>
        /// Initialize only ever stores a PlugInSetup here, and Dispose relies on that when it casts
        /// the value back.
        /// </summary>
        private AnsurTypeLib.ISetup _isSetup;
        /// <summary>
        /// Bit flags returned through Flags. Initialize sets bit 1 for a demo license, and nothing
        /// in this class clears it again.
        /// </summary>
        private int _intFlags;
        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose call does not terminate the tree again.
        /// </summary>
        private bool _boolDispose;

        /// <summary>
        /// No control panel is offered. The setup and its dialog reach the host through Setup
        /// instead.
        /// </summary>
        ISetup IPlugIn.ControlPanel
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returning null means the plug-in supplies no device data object.
        /// </summary>
        IConfigData IPlugIn.CreateDUTData()
        {
            return null;
        }

        /// <summary>
        /// The host receives a clone of the template with the given ID, so it can change its copy
        /// without touching the tree read from the config file.
        /// </summary>
        ITestElement IPlugIn.CreateTest(int iTestID)
        {
            try
            {
                AnsurTypeLib.ITestElement img_ret = null;
                AnsurTypeLib.ITestElement itempl = null;

                // If Initialize has not filled _itcTests, this call on a null reference throws,
                // and the catch below shows the message box and returns null.
                itempl = _itcTests.FindElement(iTestID);
                // An unknown ID leaves img_ret null, and null is returned.
                if (null != itempl)
                {
                    img_ret = itempl.Clone();
                }
                return img_ret;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }

        int IPlugIn.Flags
        {
            get
            {
                return _intFlags;
            }
        }

        /// <summary>
        /// "ProSim" is also the class name that ParseConfigElement passes to every element's
        /// Initialize, and the source name used when errors are raised.
        /// </summary>
        string IPlugIn.ID
        {
            get
            {
                return "ProSim";
            }
        }

        String IPlugIn.Name
        {
            get
            {
                // The name goes through the translation lookup so that it follows the host's
                // language.
                return GlobalClasses.Translate("20000::ProSim 6/8 Vital Signs Simulator");
            }
        }

        IMenu IPlugIn.PlugInMenu
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Null until Initialize has run.
        /// </summary>
        ISetup IPlugIn.Setup
        {
            get
            {
                return _isSetup;
            }
        }

        ITestContainer IPlugIn.Tests
        {
            get
            {
                return _itcTests;
            }
        }

        String IPlugIn.Version
        {
            get
            {
                String strRet = Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version.Major);
                strRet += STR_DOT + Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version.Minor);
                strRet += STR_DOT + Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version.Revision);
                return strRet;
            }
        }

        /// <summary>
        /// The icon is chosen by size first and then by test ID. The colour argument plays no part
        /// in the choice, and sizes other than the three handled here return null.
        /// </summary>
        stdole.StdPicture IPlugIn.get_Icon(int intTestID, EImageSize eisSize, EImageColors eicColors)
        {
            stdole.StdPicture img_ret = null;
            if (eisSize == EImageSize.IE16x16)
            {
                // IDs 100, 200, 500 and 700 share the group icon with any ID not listed. ID 0 gets
                // the plug-in's own icon.
                switch (intTestID)
                {
                    case 0:
                        // ProSim
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.ProSim16x16);
                        break;
                    case 100:
                    case 200:
                        // Electrocardiogram
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP16X16);
                        break;
                    case 210:
                        // NSR
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NSR16X16);
                        break;
                    case 220:
                        // Sim Performance
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.PERF16X16);
                        break;
                    case 230:
                        // RW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.RW16X16);
                        break;
                    case 240:
                        // QR SW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.QR16X16);
                        break;
                    case 250:
                        // TW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TW16X16);
                        break;
                    case 260:
                        // ARR
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.ARR16X16);
                        break;
                    case 300:
                        // Respiration
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.Resp16X16);
                        break;
                    case 400:
                        // T-Sensor
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TS16X16);
                        break;
                    case 500:
                        // IBP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP16X16);
                        break;
                    case 510:
                        // IBP DS
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPDS16X16);
                        break;
                    case 520:
                        // IBP SP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPSP16X16);
                        break;
                    case 530:
                        // IBP CC
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPCC16X16);
                        break;
                    case 540:
                        // IBP SG
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPSG16X16);
                        break;
                    case 600:
                        // COS CT
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.COS16X16);
                        break;
                    case 700:
                        // NIBP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP16X16);
                        break;
                    case 710:
                        // NIBP DS
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPDS16X16);
                        break;
                    case 720:
                        // NIBP LT
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPLT16X16);
                        break;
                    case 730:
                        // NIBP Pressure
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPPRT16X16);
                        break;
                    case 740:
                        // NIBP Pump Speed
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPPS16X16);
                        break;
                    case 750:
                        // NIBP Monitor Test
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPMT16X16);

                        break;
                    case 800:
                        // Pulse Ox
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.SpO216X16);
                        break;
                    default:
                            // TEGROUP16X16
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP16X16);
                        break;
                }
            }
            else if (eisSize == EImageSize.IE32x32)
            {
                // This branch maps the same IDs to their larger resources, with the same fallback
                // to the group icon for unlisted IDs.
                switch (intTestID)
                {
                    case 0:
                        // ProSim
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.ProSim32X32);
                        break;
                    case 100:
                    case 200:
                        // Electrocardiogram
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP32X16);
                        break;
                    case 210:
                        // NSR
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NSR32X16);
                        break;
                    case 220:
                        // Sim Performance
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.PERF32X16);
                        break;
                    case 230:
                        // RW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.RW32X16);
                        break;
                    case 240:
                        // QR SW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.QRSW32X16);
                        break;
                    case 250:
                        // TW
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TW32X16);
                        break;
                    case 260:
                        // ARR
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.ARR32X16);
                        break;
                    case 300:
                        // Respiration
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.RESP32X16);
                        break;
                    case 400:
                        // T-Sensor
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TS32X16);
                        break;
                    case 500:
                        // IBP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP32X16);
                        break;
                    case 510:
                        // IBP DS
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPDS32X16);
                        break;
                    case 520:
                        // IBP SP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPSS32X16);
                        break;
                    case 530:
                        // IBP CC
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPCC32X16);
                        break;
                    case 540:
                        // IBP SG
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.IBPSG32X16);
                        break;
                    case 600:
                        // COS CT
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.COS32X16);
                        break;
                    case 700:
                        // NIBP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP32X16);
                        break;
                    case 710:
                        // NIBP DS
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPDS32X16);
                        break;
                    case 720:
                        // NIBP LT
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPLT32X16);
                        break;
                    case 730:
                        // NIBP Pressure
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPPRT32X16);
                        break;
                    case 740:
                        // NIBP Pump Speed
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPPS32X16);
                        break;
                    case 750:
                        // NIBP Monitor Test
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.NIBPMT32X16);
                        break;
                    case 800:
                        // Pulse Ox
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.SPo232X16);
                        break;

                    default:
                        // TEGROUP
                        img_ret = PictureConverter.ImageToIPicture(ProSimResources.TEGROUP32X16);
                        break;
                }
            }
            else if (eisSize == EImageSize.IE48x48)
            {
                // At this size every test ID gets the plug-in's own icon, converted from the 32x32
                // resource.
                img_ret = PictureConverter.ImageToIPicture(ProSimResources.ProSim32X32);
            }

            return img_ret;
        }


        /// <summary>
        /// Initalized the plug-in. 
        /// </summary>
        void IPlugIn.Initialize(IProgress iprLog)
        {
            // The demo default is replaced at once by the license check result.
            EAnsurLicenseStatus eRet = EAnsurLicenseStatus.ealsDemo;
            eRet = GlobalClasses.ValidateLicense();

            // attempt to read feature of the license and validate plug-in
            try
            {
                string strRegPath = string.Empty;
                PlugInSetup psSetup = null;

                // Nothing here returns after the invalid-license error. So, if RaiseError returns,
                // setup and the config file read go ahead as they would for a valid license. The
                // flag bit is set only for a demo license.
                if (eRet == EAnsurLicenseStatus.ealsInvalid)
                {
                    string strCaption = "ProSimPlugIn";
                    object objNothing = null;
                    GlobalData.Error.RaiseError("ProSim", -2147179987, ref strCaption, EErrorLoggingFlags.erlfShowError, ref objNothing, ref objNothing, ref objNothing, ref objNothing, ref objNothing);
                }
                else if (eRet == EAnsurLicenseStatus.ealsDemo)
                    _intFlags = _intFlags | 1;


                // The setup must exist and be loaded from the registry before ReadConfigFile runs,
                // because the config file path comes from it.
                psSetup = new AnsurProSimPlugIn.PlugInSetup();
                _isSetup = psSetup;

                strRegPath = "Software\\Selmetra\\Ansur\\ProSim";
                // load registry
                try
                {
                    // Any registry failure is swallowed, so the config path and both indexes keep
                    // their initial values.
                    _isSetup.RegLoad(-2147483646, ref strRegPath); //Load from HKEY_LOCAL_MACHINE
                }
             
                catch { } // go on anyway 
         
                // A null result leaves _itcTests null, and CreateTest and CreateStandard then
                // return null.
                _itcTests = ReadConfigFile(ref psSetup);

                // The pointer is published only after the tree is built. An exception in any
                // earlier step leaves it unset.
                GlobalClasses.PlugInPointer = this;
            }
            catch
            {
                // An exception from any step above is reported with the same error code as an
                // invalid license. Initialize then returns with whatever state it had built so
                // far.
                string strCaption = "ProSimPlugIn";
                object objNothing = null;
                GlobalData.Error.RaiseError("ProSim", -2147179987, ref strCaption, EErrorLoggingFlags.erlfShowError, ref objNothing, ref objNothing, ref objNothing, ref objNothing, ref objNothing);
                return;
            }
        }


        /// <summary>
        /// read the XML configuration file from the standard directory
        /// </summary>
        /// <returns></returns>
        private ITestContainer ReadConfigFile(ref PlugInSetup psSetup)
        {
            AnsurTypeLib.ITestContainer itcRet = null;
            try
            {
                const string TAG_NAME = "TemplateData";
                const string TAG_ELEMENT = "TestElement";
                string strFileName = string.Empty;
                IXmlMetronFile imfXML = null;
                IXmlElement ixeEle = null;
                IXmlElement ixeXMLEle = null;
                AnsurTypeLib.ITestElement itelParsedEle = null;
                string strTagName = TAG_NAME;

                // The path is the config file value that RegLoad read from the registry, or the
                // setup's initial value if that read failed.
                strFileName = psSetup.ConfigFile;

                imfXML = GlobalData.XML.CreateMetronFile();
                try
                {
                    // A failed load is ignored. If the document search below then throws, the
                    // outer catch shows the message box and null is returned.
                    imfXML.Load(ref strFileName);
                }
                catch { } // go on anyway

                // Find the top level tag
                ixeEle = (AnsurTypeLib.IXmlElement)((AnsurTypeLib.IXmlDocument)imfXML).documentElement.FindFirst(ref strTagName, false);
                // Without a TemplateData element the error is shown and logged, and null is
                // returned, so the plug-in offers no tests.
                if (null == ixeEle)
                {
                    strTagName = "ProSimPlugIn";
                    object objNothing = null;
                    GlobalData.Error.RaiseError("ProSim", -2147179988, ref strTagName, EErrorLoggingFlags.erlfShowError | EErrorLoggingFlags.erlfLogError, ref objNothing, ref objNothing, ref objNothing, ref objNothing, ref objNothing);
                    return null;
                }

                // An empty TemplateData is reported but not treated as fatal. If RaiseError
                // returns, the loop below runs zero times and an empty container is returned.
                if (0 == ixeEle.childNodes.length)
                {
                    strTagName = "ProSimPlugIn";
                    object objNothing = null;
                    GlobalData.Error.RaiseError("ProSim", -2147179988, ref strTagName, EErrorLoggingFlags.erlfShowError | EErrorLoggingFlags.erlfLogError, ref objNothing, ref objNothing, ref objNothing, ref objNothing, ref objNothing);
                }

                strTagName = TAG_ELEMENT;
                // Each top-level test parsed below is added to this root as its child.
                itcRet = new CTestContainerClass();

                // Only element nodes tagged TestElement count; text and other tags are skipped.
                // For example, TemplateData holding one TestElement with ClassName "TestGroup" and
                // ID "200" gives one group at the root, containing whatever TestElement nodes that
                // element nests.
                for (int iRead = 0; iRead < ixeEle.childNodes.length; iRead++)
                {
                    // Parse the childNodes to find the tests
                    if (ixeEle.childNodes.get_item(iRead) is IXmlElement)
                    {
                        ixeXMLEle = (IXmlElement)ixeEle.childNodes.get_item(iRead);
                        if (string.Compare(ixeXMLEle.tagName, strTagName) == 0)
                        {
                            // Look for a Tests 
                            itelParsedEle = ParseConfigElement(ixeXMLEle);
                            // A child whose parsing failed comes back null and is left out, while
                            // its siblings still load.
                            if (null != itelParsedEle)
                            {
                                itcRet.Add(itelParsedEle, null, EElementChildRelation.eecrChildOf);
                            }
                        }
                    }
                }
                return itcRet;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }


        /// <summary>
        /// parse all xml data with TestGroup for tests and groups
        /// </summary>
        /// <param name="ixeEle"></param>
        /// <returns></returns>
        private ITestElement ParseConfigElement(IXmlElement ixeEle)
        {
            try
            {
                IXmlElement ixeChildEle = null;
                string strClassName = string.Empty;
                string strSubTest = string.Empty;
                string strAttrib = string.Empty;
                int intID = 0;
                AnsurTypeLib.ITestElement itelRet = null;

                strAttrib = "ClassName";
                strClassName = ixeEle.getAttribute(ref strAttrib);
                // Only these two class names create an element. Any other value leaves itelRet
                // null, so the Initialize call below throws, the catch returns null, and the node
                // is dropped together with its subtree.
                switch (strClassName)
                {
                    case "TestGroup":
                        itelRet = new TestGroup();
                        break;

                    case "TestSingle":
                        itelRet = new TestSingle();
                        break;
                }
                strAttrib = "ID";
                strSubTest = ixeEle.getAttribute(ref strAttrib);
                // A missing ID leaves intID at 0. A non-numeric ID makes Convert.ToInt32 throw,
                // which also drops the node.
                if (strSubTest.Length > 0)
                {
                    intID = Convert.ToInt32(strSubTest);
                }
                strClassName = "ProSim";
                // The same parsed ID is passed as both ID arguments. strClassName is reused here
                // to carry the plug-in name.
                itelRet.Initialize(ref strClassName, intID, intID);

                ReadElementData(itelRet, ixeEle);

                // is it a container
                if (itelRet is AnsurTypeLib.ITestContainer)
                {
                    AnsurTypeLib.ITestElement itelParsedEle = null;
                    // Nested TestElement children are parsed recursively and added to this
                    // element, so the XML nesting becomes the container nesting at any depth.
                    // Info, PlugInData and Limits children, already read by ReadElementData, do
                    // not match the tag and are skipped here.
                    for (int iRead = 0; iRead < ixeEle.childNodes.length; iRead++)
                    {
                        if (ixeEle.childNodes.get_item(iRead) is IXmlElement)
                        {
                            ixeChildEle = (IXmlElement)ixeEle.childNodes.get_item(iRead);

                            if (null != ixeChildEle)
                            {
                                // strClassName is reused again, this time as the tag name to
                                // match.
                                strClassName = "TestElement";
                                if (string.Compare(ixeChildEle.tagName, strClassName) == 0)
                                {
                                    itelParsedEle = ParseConfigElement(ixeChildEle);
                                    if (null != itelParsedEle && itelRet is AnsurTypeLib.ITestContainer)
                                    {
                                        ((AnsurTypeLib.ITestContainer)itelRet).Add(itelParsedEle, null, EElementChildRelation.eecrChildOf);
                                    }
                                }
                            }
                        }
                    }
                }
                return itelRet;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }


        /// <summary>
        /// get translation ID from the xml data and translate the ID
        /// </summary>
        /// <param name="ixeEle"></param>
        /// <returns></returns>
        private string ReadInfo(IXmlElement ixeEle)
        {
            try
            {
                string strInfo = string.Empty;
                // The LID attribute holds a translation key. A null element, or one without the
                // attribute, gives an empty name.
                if (null != ixeEle)
                {
                    strInfo = "LID";
                    strInfo = ixeEle.getAttribute(ref strInfo);
                    if (strInfo.Length > 0)
                    {
                        return GlobalClasses.Translate(strInfo);
                    }
                }
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return string.Empty;
        }


        /// <summary>
        /// Fills a template element from its XML: the name from the translated LID attribute,
        /// and from the child elements the host's own save uses, the description, test type,
        /// test parameter and procedure format (Info), the configuration with its test guide
        /// settings (PlugInData) and the standards (Limits). Other children are left to the
        /// caller.
        /// </summary>
        private void ReadElementData(ITestElement ite, IXmlElement ixeEle)
        {
            try
            {
                IXmlElement ixeChild = null;
                string strAttrib = string.Empty;
                // The name comes only from the element's own LID attribute, never from its
                // children.
                ite.Info.Name = ReadInfo(ixeEle);
                for (int iRead = 0; iRead < ixeEle.childNodes.length; iRead++)
                {
                    if (ixeEle.childNodes.get_item(iRead) is IXmlElement)
                    {
                        ixeChild = (IXmlElement)ixeEle.childNodes.get_item(iRead);
                        // Children are applied in document order, so if Info appears more than
                        // once, the last occurrence's values stay.
                        switch (ixeChild.tagName)
                        {
                            case "Info":
                                ite.Info.Description = ixeChild.Text;
                                strAttrib = "TestType";
                                ite.Info.TestType = ixeChild.getAttribute(ref strAttrib);
                                strAttrib = "TestParam";
                                ite.Info.TestParam = ixeChild.getAttribute(ref strAttrib);
                                // The procedure format is set only when the info object supports
                                // IElementInfo2; other info objects are left without it.
                                if (ite.Info is IElementInfo2)
                                {
                                    ((IElementInfo2)ite.Info).ProcedureFormat = (EProcedureFormat)GlobalClasses.XMLGetIntAttr(ixeChild, "ProcedureFormat", 0);
                                }
                                break;
                            case "PlugInData":
                                // An element without a configuration or limits object skips these
                                // children without error.
                                if (null != ite.Configuration)
                                {
                                    ite.Configuration.Load(ixeChild, null);
                                }
                                break;
                            case "Limits":
                                if (null != ite.Limits)
                                {
                                    ite.Limits.Load(ixeChild, null);
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// clear all test in any container
        /// </summary>
        /// <param name="itc"></param>
        private void ClearChildElements(AnsurTypeLib.ITestContainer itc)
        {
            try
            {
                // Depth first: each container's children are terminated before the container
                // itself. The container passed in is not terminated here, which is why Dispose
                // terminates the root separately. An exception stops the walk and leaves any later
                // siblings unterminated.
                foreach (AnsurTypeLib.ITestElement itel in itc)
                {
                    if (itel is AnsurTypeLib.ITestContainer)
                    {
                        //recursivly clear childs
                        ClearChildElements((AnsurTypeLib.ITestContainer)itel);
                    }
                    itel.Terminate();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// release all resources in this DLL
        /// </summary>
        /// <param name="boolDisposing"></param>
        private void Dispose(bool boolDisposing)
        {
            // This guard makes repeat calls do nothing.
            if (!this._boolDispose)
            {
                if (boolDisposing)
                {
                    // release the root container with all child
                    if (null != _itcTests)
                    {
                        // All children are terminated first, then the root, and the reference is
                        // cleared so that CreateTest and CreateStandard cannot reach the
                        // terminated tree.
                        this.ClearChildElements(_itcTests);
                        ((ansurCore.CTestContainer)_itcTests).Terminate();
                        _itcTests = null;
                    }
                    // The cast holds because Initialize only ever stores a PlugInSetup in
                    // _isSetup.
                    if (null != _isSetup)
                        ((IDisposable)(PlugInSetup)_isSetup).Dispose();

                }
            }
            // The flag is set even when boolDisposing is false, so any later call does nothing.
            _boolDispose = true;
        }


        /// <summary>
        /// create a copy of the first standard of a given test
        /// </summary>
        /// <param name="intTestID"></param>
        /// <param name="strAlphaName"></param>
        /// <param name="strCompName"></param>
        /// <returns></returns>
        public IStandard CreateStandard(int intTestID, string strAlphaName, string strCompName)
        {
            try
            {
                AnsurTypeLib.IStandard istdRet = null;
                AnsurTypeLib.ITestElement itElement = null;
                AnsurTypeLib.IStandard istdTmp = null;

                // As in CreateTest, a null _itcTests makes this call throw, and the catch returns
                // null.
                itElement = _itcTests.FindElement(intTestID);
                if (null != itElement && null != itElement.Limits && null != itElement.Limits.Standards)
                {
                    // Only the standard at index 0 is taken. The two names are passed through to
                    // get_item by reference.
                    if (itElement.Limits.Standards.Count > 0)
                    {
                        istdTmp = itElement.Limits.Standards.get_item(0, ref strAlphaName, ref strCompName);
                    }
                }
                if (null != istdTmp)
                {
                    // A clone is returned so the caller can change it without altering the
                    // template's limits. The result is null when the test is unknown or has no
                    // limits, no standards or an empty standards list.
                    istdRet = istdTmp.Clone();
                }
                return istdRet;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Calls Dispose(true) to release the tree and the setup. SuppressFinalize stops the
        /// garbage collector from running a finalizer for this object afterwards.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    } //class ProSimPlugIn
}
