/*
 * Holds one test's result: a keyed collection of MeasurementData items, an overall status, an
 * optional comment and an optional service record. CreateMeasurements builds the measurement set
 * for a test ID from the element's configuration and limits. StoreData then fills in measured
 * values from a '|'-separated string, and UpdateStatus folds each measurement's verdict into the
 * overall status. Load and Save move the same state to and from a ResultItem XML element, and
 * PrintReport turns it into a report table sized from the page width. Most methods catch
 * exceptions and show them in a message box rather than passing them on to the caller.
 */
using System;
using AnsurTypeLib;
using System.Windows.Forms;
namespace AnsurProSimPlugIn
{
    //! IResultData Interface

    /*!
        This interface controls result data for indivisual tests.   This interface also presents 
         functionalities for import and export results to files and Printing results to a document who 
         implements IAnsurReport.
     */
    [Serializable]
    internal class ResultData:IResultData, IDisposable
    {

        #region IDisposable members
        /// <summary>
        /// Explicit IDisposable entry point. It always takes the managed path, so the measurement
        /// collection is disposed and dropped.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that finalization is not needed for this instance once
            // disposal has run.
            GC.SuppressFinalize(this);
        }
        #endregion
        /*! Flag to allow dialog if required. */
        bool IResultData.HasDialog
        {
            // True only when a non-empty comment is held, whether it was set through set_Comment
            // or read in by Load.
            get { return (_strComment.Length > 0); }
        }

        /*! Count of Measurements in Collection */
        int IResultData.MeasurementCount
        {
            get
            {
                // The collection stays null until Load or CreateMeasurements runs, and again after
                // Dispose, so the count reads 0 in those states.
                if (_ccMeasurements != null)
                    return _ccMeasurements.Count;
                return 0;
            }
        }

        /*! Measurement Type Identity of Current Test.*/
        int IResultData.MTIID
        {
            get { return _intMTIID; }
        }

        /// <summary>
        /// Always returns null. A record built by CreateServiceRecord is kept in _isrService and
        /// only reaches the outside through Save.
        /// </summary>
        IServiceRecord IResultData.ServiceRecord
        {
            get { return null; }
        }
        /// <summary>
        /// Measurements keyed by each item's Key. The order of iteration sets the report row order,
        /// the XML child order and the field order that StoreData expects.
        /// </summary>
        public CustomCollection<MeasurementData> _ccMeasurements;

        /* ! Current status of results for Current test */
        EResultStatus IResultData.Status
        {
            get { return _ersStatus; }
        }


        //! Purpose To allow dialog for user managable Result data.
        /*! 
            \remarks
                Implementation will vary from test to test.It allow comment interface, specific results values changes
                such as phase for phase test, possible addition of more controls.
         
             \return 
                Reference to IDialog interface object.
         */
        IDialog IResultData.CreateDialog()
        {
            // The dialog is set up with a single "Comment" control and then initialised with this
            // result object, so it can read and write the comment through the interface.
            Dialog ctlDialog = new Dialog();

            ctlDialog.CreateSetupCtl("Comment");
            ((IDialog)ctlDialog).Initialize(this);
            return ctlDialog;
        }

        //! Comment Property 

        /*!
            Free form comment fetaure of result data.
            \return User comment string

        */
        string IResultData.get_Comment()
        {
            return _strComment;
        }


        /*! Recall measurement data fro given key.*/
        IMeasurement IResultData.get_Measurement(object vKey)
        {
            try
            {
                // Only 16- and 32-bit integer keys are treated as positions. Any other key type,
                // including a 64-bit integer, is looked up by its string form, so a long value 1
                // is looked up as the key "1".
                if (vKey is Int16 || vKey is Int32)
                {
                    // Positions are 1-based for callers. Key 1 maps to index 0, and key 0 gives
                    // index -1.
                    int intIndex = Convert.ToInt32(vKey) - 1;

                    return _ccMeasurements[intIndex];
                }
                // String keys match the Key given to each MeasurementData by Initialize, for
                // example "SYST1" or "RATE".
                return _ccMeasurements[vKey.ToString()];
            }
            catch (Exception err)
            {
                // A missing key, an out-of-range position or a null collection ends up here. The
                // error is shown and the method falls through to return null.
                MessageBox.Show(err.Message + Environment.NewLine + err.Source + Environment.NewLine + err.StackTrace);
            }
            return null;
        }


        //! Method to load XML node into object.

        /*! 
            Load XML data into object which represenst result 
            data for current Test.
            \par ------Depricated generation of setup files------
            <table border= '0px, 0px, px 0px, 0px' >
             <tr>
                <td> **Element:** </td><td>  ResultItem</b> </td>
            </tr>
            <tr>
                <td> **Attribute:** </td><td>  MTI - Measurement Type ID </td>
            </tr>

             </table> 
             \par 
            <table border ='0px 0px px 0px 0px' >
                <tr>
                    <td> **Sub Elements** on individual *MeasurementData* objects. </td>
                </tr>
            </table>
        */

        void IResultData.Load(IXmlElement ixeIn, IProgress iprLog)
        {
            try
            {
                int intLine = 0;
                IXmlNodeList ixnList = null;
                IXmlElement ixeTemp = null;
                IMeasurement imdTemp = null;
                string strText = String.Empty, strTag = String.Empty;
                // Any element other than ResultItem is ignored, and all current state is left
                // untouched.
                if (ixeIn.tagName != "ResultItem")
                    return;

                strTag = "MTI";
                // The MTI attribute is optional. When it is absent or empty, the MTI held before
                // the call is kept.
                strText = ixeIn.getAttribute(ref strTag);
                if (strText.Length > 0)
                {
                    // Convert.ToInt32 throws on non-numeric text. The catch below then ends the
                    // load before the children are read.
                    _intMTIID = Convert.ToInt32(strText);
                }

                ixnList = ixeIn.childNodes;
                // The collection is replaced before the children are read, so loading discards any
                // measurements built or loaded earlier. A ResultItem with no Measurement children
                // leaves it empty.
                _ccMeasurements = new CustomCollection<MeasurementData>();

                for (int i = 0; i < ixnList.length; i++)
                {
                    ixeTemp = (IXmlElement)ixnList.get_item(i);

                    // Children are handled in document order, and tags other than Comment, Status
                    // and Measurement are skipped. A repeated Comment or Status overwrites the
                    // earlier one.
                    switch (ixeTemp.tagName)
                    {
                        case "Comment":
                            _strComment = ixeTemp.Text;
                            break;
                        case "Status":
                            // The status goes through a local copy that the helper updates by
                            // reference, then is written back to the field. The helper also fills
                            // _strFailedStd by reference.
                            EResultStatus ersTemp = _ersStatus;
                            GlobalData.XML.XmlLoadStatus(ixeTemp, ref ersTemp, ref _strFailedStd);
                            _ersStatus = ersTemp;

                            break;
                        case "Measurement":
                            // Each Measurement child is read by a fresh MeasurementData and stored
                            // under the Key that its own Load produces.
                            imdTemp = new MeasurementData();
                            imdTemp.Load(ixeTemp, iprLog);
                            if (imdTemp != null)
                                _ccMeasurements.Add(imdTemp.Key, (MeasurementData)imdTemp);
                            break;
                    }

                }
                if (intLine != 0)
                    iprLog.CloseLog(intLine);

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
        }


        //! Print results for current test to a Report document.

        /*!
            \param iarReport  IAnsurReport interface implementing object.
            \param itsSetup   ITestSetup interface object which represents the rootlevel setup object for the 
                              Measurement.

         */
        void IResultData.PrintReport(IAnsurReport iarReport, ITestSetup itsSetup)
        {
            try
            {
                string strFrmt = null, strHdr = null, strBdy = null;

                // Only reports of type estRepReport get a table. Every other report type, and a
                // null report, is left unchanged.
                if ((iarReport != null) && (iarReport.ReportType == EAnsurReportType.estRepReport))
                {
                    // The format and header must be built before the body, and all three strings
                    // are passed to AddTable together.
                    CreateTableFormat(iarReport, ref strFrmt, ref strHdr);
                    strBdy = CreateTableBody(iarReport);

                    // An empty body means no measurements, or a failure inside CreateTableBody, so
                    // no table is added, not even a header-only one.
                    if (strBdy.Length > 0)
                    {

                        // Normal text style, no outer border and a pen width of 1 are set just
                        // before the table, so they apply to it.
                        iarReport.Style = EAnsurReportTextStyle.estReportNormalTxt;
                        iarReport.TableBorder = 0;
                        iarReport.TablePen = 1;
                        iarReport.AddTable(ref strFrmt, ref strHdr, ref strBdy, 0, 0, false);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
            return;
        }

        //! Create table body for Report.
        
        /*!
            Create table body from collection of measurement items.

            \par 
                Each tab key represents a columnwise push while | is used to represent
                new line.  

            \param iarReport IAnsurReport interface implementing object.

            \return String of tab character separated measuremnt values

        :meta private:
        */
        private string CreateTableBody(IAnsurReport iarReport)
        {
            try
            {
                string strBody = string.Empty;

                if (iarReport != null)
                {
                    // Rows are joined in collection order, with each MeasurementData producing its
                    // own row text. A null collection throws here and the method returns an empty
                    // string through the catch.
                    foreach (MeasurementData iind in this._ccMeasurements)
                    {
                        strBody += iind.CreateReportBody(iarReport);
                    }
                }

                return strBody;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + Environment.NewLine + err.Source + Environment.NewLine + err.StackTrace);
            }

            // Reached only after an exception. The empty result makes PrintReport skip the table.
            return string.Empty;
        }

        //! Report Table Format Creator
        /*!          
         \param iarReport IAnsurReport interface implemented object
         \param strFrmt  (out) String represents the Format descriptor of the table.
         \param strHdr   (out) String represent the Header data for the table.
        */
        private void CreateTableFormat(IAnsurReport iarReport, ref string strFrmt, ref string strHdr)
        {
            try
            {
                int intWidth = 0, intCol1 = 0, intColNo = 0;
                bool boolXY = false;
                // Only the first measurement decides whether the result is waveform-valued.
                // CreateMeasurements makes that so for tests 260 and 740, which hold a single
                // measurement each.
                if ((_ccMeasurements != null) && (_ccMeasurements.Count > 0) && (_ccMeasurements[0].ValueType == EResultValueType.estWavevalue))
                    boolXY = true;

                {
                    // The page width left after a fixed 2240 is split into six equal columns using
                    // integer division. For example, a width of 9440 gives (9440 - 2240) / 6 =
                    // 1200.
                    intWidth = (iarReport.get_PageWidth(EAnsurReportTextStyle.estReportNormalTxt) - 2240) / 6;
                    string strPreset = GlobalClasses.PrintTranslate(iarReport, "20804::Preset");
                    string strUnit = GlobalClasses.PrintTranslate(iarReport, "20805::Unit");
                    // _intTestID is set only by CreateMeasurements, so after a plain Load it is 0
                    // and the default branch keeps both headings. Tests 260, 300, 740 and 800
                    // blank the Preset and Unit headings, and the second group blanks only Preset.
                    switch (_intTestID)
                    {

                        case 260:
                        case 300:
                        case 740:
                        case 800:
                            strPreset = string.Empty;
                            strUnit = string.Empty;
                            break;
                        case 530:
                        case 540:
                        case 600:
                        case 720:
                        case 730:
                        case 750:
                            strPreset = string.Empty;
                            break;
                        default:
                            break;
                    }
                    // The header is RTF-style text: each column starts with '|' and an italic-bold
                    // group. The last group is left open so that the limit columns can be appended
                    // before it is closed.
                    strHdr = "|{\\i\\b " + GlobalClasses.PrintTranslate(iarReport, "20803::Result") + "}" +
                              "|{\\i\\b " + strPreset + "}" +
                              "|{\\i\\b " + GlobalClasses.PrintTranslate(iarReport, "20802::Value") + "}" +
                              "|{\\i\\b " + strUnit;

                    // Bit 0x2 of IncludeFlag turns on the High Limit, Low Limit and Standard
                    // headings. They are still left out for compliance reports and for waveform
                    // results.
                    if (Convert.ToBoolean(iarReport.IncludeFlag & 0x2) &&
                        iarReport.ReportType != EAnsurReportType.estReportComply &&
                        !boolXY)
                    {
                        strHdr += "}|{\\i\\b " + GlobalClasses.PrintTranslate(iarReport, "20806::High Limit") + "}" +
                                    "|{\\i\\b " + GlobalClasses.PrintTranslate(iarReport, "20807::Low Limit") + "}" +
                                    "|{\\i\\b " + GlobalClasses.PrintTranslate(iarReport, "20808::Standard");
                    }
                    /*
                     *  Applicable Format Symbols:-
                     * 
                     *  >  ->   Align Right
                     *  <  ->   Align Left
                     *  +  ->   Auto Width
                     *  |  ->   Column Seperator
                     *  
                     *  
                     *  TXXXXXXXXXXX>+++++|<+;
                     *  *          *        *
                     *  CC         W        W CC
                     *  
                     *  CC   ->   Column control data
                     *  4    ->   Align Left, Atutomatic Width , Column Seperator 
                     * 
                     *  W    ->   Width Data
                     *  Total Fixed Width = T-C  [ T= 56 Cols >> 560 or Sum(W) = 560 ] 
                     * 
                     */
                    strHdr += "};";
                    // Recomputes the width taken by the first column plus the six equal columns.
                    // It differs from the page width only by the remainder lost in the integer
                    // division above.
                    intCol1 = 2240 + 6 * intWidth;
                    if (intCol1 > 0)
                    {
                        // The last column takes that remainder. With a page width of 9445,
                        // intWidth is 1200, intCol1 is 9440 and intColNo is 5. If intCol1 were not
                        // positive, intColNo would stay 0.
                        intColNo = iarReport.get_PageWidth(EAnsurReportTextStyle.estReportNormalTxt) - intCol1;
                    }
                    // Widths shift 200 units from the first auto column to the second, so their
                    // sum stays 2 × intWidth. With intWidth 1200 this gives
                    // "|<2240|>+1000|>+1400|>+1200|>+1200|>+1200|>+1200|<+!5".
                    strFrmt = "|<" + 2240 + "|>+" + (intWidth - 200) + "|>+" + (intWidth + 200) + "|>+" + intWidth + "|>+" + intWidth + "|>+" + intWidth + "|>+" + intWidth + "|<+!" + intColNo;
                    // Wraps the column list in a 560-wide left margin and a 560-wide right margin,
                    // and ends it with ';'. The full example reads
                    // "<+560|<2240|>+1000|>+1400|>+1200|>+1200|>+1200|>+1200|<+!5|<+560;".
                    strFrmt = "<+" + 560 + strFrmt + "|<+" + 560 + ";";
                }
                return;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + Environment.NewLine + err.Source + Environment.NewLine + err.StackTrace);
            }
        }


        //! Save Result Data to XML documnet

        /*! Save result data in element object.
            \remarks  
                Result data can not be saved in absence of completed test measurement.
                Test statues of ERT_Skip and ERT_NoResult flags overvrites saving of measurement data.
        
                \par ------Depricated generation of setup files------
                 <table>
                    <tr>
                        <td>**Element** :</td><td>  <b>ResultItem </b></td>
                    </tr>
                    <tr>
                        <td>**Attribute** :</td><td> <b>MTI</b>  - Measurement Type ID </td>
                    </tr>
                </table>
                \par 
                <table border= '0px 0px px 0px 0px'>   
                    <tr>
                        <td>**Sub Element** :</td><td>  Element Saves in member *MeaturementsData* object.</td>
                    </tr>
                </table>
            \param ixdOwner parent XML document.
            \return reference to ixeOut interface wrapping element in saved  status.
 
        */

        IXmlElement IResultData.Save(IXmlDocument ixdOwner)
        {
            try
            {
                IXmlElement ixeOut = null;
                IXmlElement ixeStatus = null;
                string strTag;

                object vAttrib;
                string strAttrib;
                ixeOut = null;
                ixeStatus = null;

                strTag = "ResultItem";
                // The same tag name is checked by Load, so a saved element can be read back by it.
                ixeOut = ixdOwner.createElement(ref strTag);
                // An MTI of 0 or less is not written. Load then keeps whatever MTI the object
                // already had.
                if (_intMTIID > 0)
                {
                    vAttrib = _intMTIID;
                    strAttrib = GlobalData.Utilities.TrimStr(ref vAttrib);
                    strTag = "MTI";
                    ixeOut.setAttribute(ref strTag, ref strAttrib);
                }

                /*
                 *  Resutl item structre:-
                 *  ResultData
                 *      ResultItem
                 *          Status
                 *          Comment
                 *          MesurementItem
                 *              MeasurementItem
                 */
                strTag = string.Empty;


                // Written first, so the status child comes before the comment, the service record
                // and the measurements. Any failed-standard text is saved from _strFailedStd by
                // reference.
                ixeStatus = GlobalData.XML.XmlSaveStatus(ixdOwner, _ersStatus,ref _strFailedStd);
                if (ixeStatus != null)
                    ixeOut.appendChild((IXmlNode)ixeStatus);

                // An empty comment produces no Comment element. After a reload the comment is then
                // empty and HasDialog is false.
                if (this._strComment.Length != 0)
                {
                    strTag = "Comment";
                    ixeOut.AppendTextElement(ref strTag, ref _strComment);
                }
                // A service record exists only after CreateServiceRecord has run with its option
                // bit set. Its element is appended when its own Save returns one.
                if (_isrService != null)
                {
                    ixeStatus = _isrService.Save(ixdOwner);
                    if (ixeStatus != null)
                        ixeOut.appendChild((IXmlNode)ixeStatus);
                }
                
                // Skipped and no-result outcomes save only the header data. A later Load then
                // rebuilds an empty measurement collection.
                if(_ersStatus != EResultStatus.ERT_Skipped && _ersStatus != EResultStatus.ERT_NoResult)
                    // If test skipped or result not availble no need to sotre measuremnt data.
                    foreach (MeasurementData imdTemp in _ccMeasurements)
                    {
                        ixeStatus = ((IMeasurement)imdTemp).Save(ixdOwner);
                        if (ixeStatus != null)
                            ixeOut.appendChild((IXmlNode)ixeStatus);
                    }

                // The element is returned to the caller but is not attached to the document here;
                // attaching it is left to the caller.
                return ixeOut;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }

            // Reached only after an exception, so callers must handle a null element.
            return null;
        }


        //! Primitive Method to update comment field in result data.
        /*!
            \param ref strValue User comment string.

        */
        void IResultData.set_Comment(ref string strValue)
        {
            _strComment = strValue;
        }
        /*! Internal  Method to Create Serivce  Record Interface ob.
         *  \param iefFilter IElementfilter interface object.
         */
        void CreateServiceRecord(IElementFilter iefFilter)
        {
            try
            {
                string strStatus = string.Empty, strValue = string.Empty;

                // Bit 0x1 of the filter's ServiceRecordOptions gates the whole record. A no-result
                // status never creates one, and an existing _isrService is then kept.
                if (((iefFilter.ServiceRecordOptions & 0x1) != 0) && (_ersStatus != EResultStatus.ERT_NoResult))
                {
                    if (_ersStatus != EResultStatus.ERT_Skipped)
                    {
                        if (_ccMeasurements != null)
                        {
                            foreach (MeasurementData imdTemp in _ccMeasurements)
                            {
                                // Any measurement with ERT_FailNoSkip sets the status to "F".
                                // Nothing clears it, so one failure marks the whole record.
                                if (imdTemp.Status == EResultStatus.ERT_FailNoSkip)
                                    strStatus = "F";

                                // Non-empty values are appended with a leading '/'. Values 120 and
                                // 80 give "/120/80", and a null value converts to an empty string
                                // and is skipped.
                                if (Convert.ToString(imdTemp.Value).Length > 0)
                                    strValue = strValue + "/" + Convert.ToString(imdTemp.Value);
                            }
                        }
                    }
                    else
                    {
                        // A skipped test records "NA" with an empty value string.
                        strStatus = "NA";
                    }
                    // A new record replaces any earlier one, so the most recent call decides what
                    // Save writes.
                    _isrService = (IServiceRecord)new ansurCore.CServiceRecordClass();
                    _isrService.Initialize(iefFilter, ref strStatus, ref strValue);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
        }
        #region Implemenation private and interanl member

        /// <summary>
        /// _strComment backs the comment accessors and HasDialog. _strFailedStd is filled by the
        /// status loader and passed back to the status saver.
        /// </summary>
        private string _strComment = string.Empty, _strUnit = string.Empty, _strFailedStd = string.Empty;

        internal void CreateMeasurements(ITestElement iteEle, string sDesc)
        {
            try
            {
                // Starts a fresh collection each time. A test ID that matches no case below leaves
                // it empty.
                _ccMeasurements = new CustomCollection<MeasurementData>();
                MeasurementData imdTemp = new MeasurementData();
                // Keeps the test ID for CreateTableFormat, which uses it to decide which header
                // columns to blank.
                _intTestID = iteEle.TestID;
                object vConfig = null;
                string strUnit = string.Empty;
                // Each case adds the measurements for one test, each with a key, a translated
                // label, a unit, a value type and a preset taken from the element's configuration
                // where one exists.
                switch (_intTestID)
                {

                    // Two measurements, SpO2 then heart rate. Each preset is set after Initialize
                    // from the same configuration object.
                    case 800:       // ResTempSpo2 Cardiac
                        imdTemp.Initialize("SPO2", GlobalClasses.Translate("20613::SpO2"), GlobalClasses.Translate("21066::%"), EResultValueType.estConst, imdTemp.PresetValue);
                        // The configuration object is fetched again for each property rather than
                        // held in a local.
                        imdTemp.PresetValue = ((ResTempSpo2CardiacConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).SpO2Property;
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        imdTemp = new MeasurementData();
                        imdTemp.Initialize("HEARTRATE", GlobalClasses.Translate("20601::Heart Rate"), GlobalClasses.Translate("20652::BPM"), EResultValueType.estConst, imdTemp.PresetValue);
                        imdTemp.PresetValue = ((ResTempSpo2CardiacConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).HeartRateProperty;
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);

                        break;
                    case 210:       // ECG Heart Rate
                        // Here the preset is read before Initialize and is passed into it.
                        imdTemp.PresetValue = ((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).HeartRateProperty;
                        imdTemp.Initialize("HERA", GlobalClasses.Translate("20601::Heart Rate"), GlobalClasses.Translate("20652::BPM"), EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 220:       // ECG Rate
                    case 230:       // ECG Rate V3
                    case 240:       // ECG Rate VFib
                    case 250:       // ECG Rate VTach
                        // UpdateUnits may rewrite strUnit by reference from the limit data, so the
                        // measurement takes the unit the limits use rather than always BPM.
                        strUnit = GlobalClasses.Translate("20652::BPM");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        imdTemp.Initialize("RATE", GlobalClasses.Translate("20602::Rate"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);

                        // Test 220 picks its preset by wave shape. For a sine or sawtooth wave
                        // with PerfRateProperty 1, the list "0.125,2.0,2.5" gives "2.0". An index
                        // outside a list throws, and the catch leaves the collection empty.
                        if (_intTestID == 220)
                        {
                            switch (((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).PerfWaveProperty)
                            {
                                case /*Sine Wave*/0: case /*SawTooth*/2:
                                    // The preset is the string taken from the list, not a number.
                                    imdTemp.PresetValue = "0.125,2.0,2.5".Split(',')[((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).PerfRateProperty];
                                    break;
                                case /*Square Wave*/1:
                                    imdTemp.PresetValue = "0.05,0.5,1,2,5,10,25,30,40,50,60,100,150".Split(',')[((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).PerfRateProperty];
                                    break;
                                case /*Triangular Wave*/3:
                                    imdTemp.PresetValue = "30,60".Split(',')[((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).PerfRateProperty];
                                    break;
                            }
                        }
                        else
                        {
                            // Tests 230 and 240 index the six-rate list, so RateProperty 3 gives
                            // "120". Test 250 always uses "80".
                            if (_intTestID != 250)
                                imdTemp.PresetValue = "30,60,80,120,200,250".Split(',')[((ECGConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).RateProperty];
                            else
                                imdTemp.PresetValue = "80";
                        }
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;
                    case 260:       // ECG Wave
                        // Waveform measurements take the caller's description as their label and
                        // have no unit. The estWavevalue type is what CreateTableFormat checks on
                        // the first item.
                        imdTemp.Initialize("WAVE", sDesc, string.Empty, EResultValueType.estWavevalue, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;
                    case 300:       // Respiration Rate
                        imdTemp.Initialize("RATE", sDesc, GlobalClasses.Translate("20660::brpm"), EResultValueType.estConst, imdTemp.PresetValue);
                        // The rate preset is filled only when RatePropertyOFF is false; otherwise
                        // the preset set by Initialize stays.
                        if (!((ResTempSpo2CardiacConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).RatePropertyOFF)
                            imdTemp.PresetValue = ((ResTempSpo2CardiacConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).RateProperty;
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 400:       // Temprature
                        // Scale: 0.5 0C per increment
                        imdTemp.Initialize("TEMP", GlobalClasses.Translate("20603::Temperature"), GlobalClasses.Translate("20654::°C"), EResultValueType.estConst, imdTemp.PresetValue);
                        // Each temperature step adds 0.5 to a base of 30, so TemperatureProperty
                        // 14 gives 30 + 7 = 37.
                        imdTemp.PresetValue = (30 + (float)((ResTempSpo2CardiacConfig)((ConfigurationData)iteEle.Configuration).GetInitializedObject()).TemperatureProperty * 0.5);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 510:       // BP Simulator
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        // A null configuration object skips the whole case, leaving the collection
                        // empty.
                        vConfig = ((ConfigurationData)iteEle.Configuration).GetInitializedObject();
                        if(vConfig != null)
                        {
                            float cnvrt = 1f;

                            // When the limit unit is not mmHg, presets are multiplied by
                            // 0.13332237, which is 133.32237 Pa per mmHg divided by 1000. For
                            // example, 120 gives 15.99868, formatted as "16.00".
                            if (string.Compare(strUnit, GlobalClasses.Translate("20303::mmHg")) != 0)
                                cnvrt = 133.32237f * 1e-3f ;

                            // ReturnRequiredData(true) selects the channels: 1 for channel 1 only,
                            // 2 for channel 2 only, and any other value for both.
                            switch (((ConfigurationData)iteEle.Configuration).ReturnRequiredData(true))
                            {
                                // SYST1 is added here. DIST1 is still held in imdTemp and is added
                                // after the switch.
                                case 1:

                                    imdTemp.Initialize("SYST1", GlobalClasses.Translate("20614::Systolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).SystolicPressureProperty * cnvrt).ToString("0.00");
                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("DIST1", GlobalClasses.Translate("20615::Diastolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).DiastolicPressurePresProperty * cnvrt).ToString("0.00");
                                    break;
                                // The same pattern applies: SYST2 is added now and DIST2 after the
                                // switch.
                                case 2:
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("SYST2", GlobalClasses.Translate("20616::Systolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).SystolicPressureProperty2 * cnvrt).ToString("0.00");
                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("DIST2", GlobalClasses.Translate("20617::Diastolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).DiastolicPressurePresProperty2 * cnvrt).ToString("0.00");
                                    break;
                                // Both channels are built. The first three items are added inside
                                // the case and DIST2 is added after the switch, giving four
                                // measurements.
                                default:
                                    imdTemp.Initialize("SYST1", GlobalClasses.Translate("20614::Systolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).SystolicPressureProperty * cnvrt).ToString("0.00");
                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("DIST1", GlobalClasses.Translate("20615::Diastolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).DiastolicPressurePresProperty * cnvrt).ToString("0.00");

                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("SYST2", GlobalClasses.Translate("20616::Systolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).SystolicPressureProperty2 * cnvrt).ToString("0.00");
                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("DIST2", GlobalClasses.Translate("20617::Diastolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).DiastolicPressurePresProperty2 * cnvrt).ToString("0.00");
                                    break;


                            }
                            // Adds the last item built by whichever branch ran. Each branch leaves
                            // exactly one item pending for this call.
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        }
                        break;

                    case 530:       // NBP simulator
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        imdTemp.Initialize("SYST1", GlobalClasses.Translate("20614::Systolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        imdTemp = new MeasurementData();
                        imdTemp.Initialize("DIST1", GlobalClasses.Translate("20615::Diastolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        imdTemp = new MeasurementData();
                        imdTemp.Initialize("SYST2", GlobalClasses.Translate("20616::Systolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        imdTemp = new MeasurementData();
                        imdTemp.Initialize("DIST2", GlobalClasses.Translate("20617::Diastolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 540:       // External Pressure
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        // A value of 0 uses the channel 1 labels and anything else uses the
                        // channel 2 labels. The keys stay "SYST" and "DIST" either way.
                        if (((ConfigurationData)iteEle.Configuration).ReturnRequiredData(true) == 0)
                        {
                            imdTemp.Initialize("SYST", GlobalClasses.Translate("20614::Systolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("DIST", GlobalClasses.Translate("20615::Diastolic of channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        }
                        else
                        {
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("SYST", GlobalClasses.Translate("20616::Systolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("DIST", GlobalClasses.Translate("20617::Diastolic of channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        }
                        break;

                    case 520:       // Pressure Simulator
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        vConfig = ((ConfigurationData)iteEle.Configuration).GetInitializedObject();
                        if(vConfig != null)
                        {
                            float convert = 1f;
                            if (string.Compare(strUnit, GlobalClasses.Translate("20303::mmHg")) != 0)
                                convert = 133.32237f * 1e-3f;

                            // Same channel selection as test 510. Cases 1 and 2 leave their only
                            // item for the Add after the switch, and the default adds PRES1 first
                            // and leaves PRES2 pending.
                            switch (((ConfigurationData)iteEle.Configuration).ReturnRequiredData(true))
                            {
                                case 1:
                                    imdTemp.Initialize("PRES1", GlobalClasses.Translate("20607::Pressure of Channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).PressureProperty *  convert).ToString("0.00");
                                    break;
                                case 2:
                                    imdTemp.Initialize("PRES2", GlobalClasses.Translate("20608::Pressure of Channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).PressureProperty2 * convert).ToString("0.00");
                                    break;
                                default:
                                    imdTemp.Initialize("PRES1", GlobalClasses.Translate("20607::Pressure of Channel 1"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).PressureProperty * convert).ToString("0.00");
                                    _ccMeasurements.Add(imdTemp.Key, imdTemp);
                                    imdTemp = new MeasurementData();
                                    imdTemp.Initialize("PRES2", GlobalClasses.Translate("20608::Pressure of Channel 2"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                                    imdTemp.PresetValue = (((IBPConfig)vConfig).PressureProperty2 * convert).ToString("0.00");
                                    break;
                            }
                            // Adds the single pending pressure item, which is PRES1, PRES2, or
                            // PRES2 after PRES1 was added in the default branch.
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        }
                        break;

                    case 730:       // Pressure Manometer
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        imdTemp.Initialize("PRES", GlobalClasses.Translate("20606::Pressure"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 600:      // CAOP
                        imdTemp.Initialize("CAOP", GlobalClasses.Translate("20609::Cardiac Output"), GlobalClasses.Translate("20655::L/min"), EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 710:       // NIBP SIMULATION
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        vConfig = ((ConfigurationData)iteEle.Configuration).GetInitializedObject();
                        if(vConfig != null)
                        {
                            float cnvrt = 1f;

                            if (string.Compare(strUnit, GlobalClasses.Translate("20303::mmHg")) != 0)
                                cnvrt = 133.32237f * 1e-3f;

                            imdTemp.Initialize("SYST", GlobalClasses.Translate("20604::Systolic"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            imdTemp.PresetValue = (((NIBPConfig)vConfig).SystolicPressureProperty * cnvrt).ToString("0.00");
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("DIST", GlobalClasses.Translate("20605::Diastolic"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            imdTemp.PresetValue = (((NIBPConfig)vConfig).DiastolicPressurePresProperty * cnvrt).ToString("0.00");
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("HEARTRATE", GlobalClasses.Translate("20601::Heart Rate"), GlobalClasses.Translate("20652::BPM"), EResultValueType.estConst, imdTemp.PresetValue);
                            imdTemp.PresetValue = ((NIBPConfig)vConfig).HeartRateProperty;
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                            imdTemp = new MeasurementData();
                            imdTemp.Initialize("MAP", GlobalClasses.Translate("20610::MAP"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                            // The MAP preset is the diastolic value plus a third of the pulse
                            // pressure, then scaled to the limit unit. For example, 120 over 90
                            // gives 30 / 3 + 90 = 100, written as "100.00" in mmHg.
                            imdTemp.PresetValue = (((((NIBPConfig)vConfig).SystolicPressureProperty - ((NIBPConfig)vConfig).DiastolicPressurePresProperty) / 3
                            + ((NIBPConfig)vConfig).DiastolicPressurePresProperty) * cnvrt).ToString("0.00");
                            _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        }
                        break;

                    case 720:
                        // The rate unit starts as mmHg/min and may be replaced by the limit data
                        // through UpdateUnits.
                        strUnit = GlobalClasses.Translate("20656::mmHg/min");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        imdTemp.Initialize("LERA", GlobalClasses.Translate("20611::Leak Rate"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;
                    case 740:
                        // This one waveform-valued measurement uses the fixed key "PRES" and has
                        // no unit, which makes CreateTableFormat treat the result as waveform
                        // data.
                        imdTemp.Initialize("PRES", GlobalClasses.Translate("20606::Pressure"), string.Empty, EResultValueType.estWavevalue, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;

                    case 750:
                        strUnit = GlobalClasses.Translate("20303::mmHg");
                        ((LimitData)iteEle.Limits).UpdateUnits(ref strUnit);
                        imdTemp.Initialize("PRES", GlobalClasses.Translate("20606::Pressure"), strUnit, EResultValueType.estConst, imdTemp.PresetValue);
                        _ccMeasurements.Add(imdTemp.Key, imdTemp);
                        break;
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
        }
        internal void StoreData(ITestElement iteEle, string strData, bool boolUpdateAll)
        {
            try
            {
                // With boolUpdateAll set, strData holds one '|'-separated field per measurement in
                // collection order. For test 710, "120|80|70|93" fills SYST, DIST, HEARTRATE and
                // MAP. If there are fewer fields than measurements, the split index throws, and
                // the items already filled keep their new values.
                if (boolUpdateAll)
                {
                    int i = 0;
                    foreach (MeasurementData iind in _ccMeasurements)
                    {
                        // Each field is stored as the raw string and the status is reset to pass.
                        // The literal value "Fail" then turns it into ERT_FailNoSkip.
                        iind.Value = strData.Split('|')[i++];
                        iind.Status = EResultStatus.ERT_Pass;
                        // For special case like TestID 260 and TestID 740 waveform 
                        // measurement value is availble along with measurement
                        // comes as Failed.
                        if (iind.Value.ToString().CompareTo("Fail") == 0)
                            iind.Status = EResultStatus.ERT_FailNoSkip;

                    }
                }
                else
                {
                    // Without boolUpdateAll, only tests 720, 730 and 750 take a value. Every other
                    // test ID leaves all measurements unchanged.
                    int tID = iteEle.TestID;
                    foreach (MeasurementData iind in _ccMeasurements)
                    {
                        // The same single string goes to every measurement of these tests, which
                        // CreateMeasurements builds with one item each.
                        if ((tID == 720) || (tID == 730) || (tID == 750))
                        {
                            // An empty string stores the number 0 rather than a string.
                            if (strData == string.Empty)
                            {
                                iind.Value = 0;
                            }
                            else
                            {
                                // strData is passed by reference, so the helper can rewrite it
                                // before use. The rewritten text also stays in strData for later
                                // loop passes.
                                GlobalClasses.OSSpecificData<string>(ref strData);

                                // Units that start with the translated mmHg text, including
                                // mmHg/min, keep the reading as given. Any other unit gets the
                                // mmHg-to-kilopascal factor.
                                if (iind.Unit.StartsWith(GlobalClasses.Translate("20303::mmHg")))
                                {
                                    iind.Value = strData;
                                }
                                else
                                {
                                    // Scaled readings use three decimals. For example, "100" gives
                                    // 13.332237, formatted as "13.332". Text that cannot be parsed
                                    // throws, and the status below is not set.
                                    iind.Value = ((float)Convert.ToSingle(strData) * 133.32237f * 1e-3f).ToString("0.000");
                                }
                            }
                            iind.Status = EResultStatus.ERT_Pass;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
        }
        internal void UpdateStatus(ITestElement iteEle, IStandardColl iscSelected, bool boolNA)
        {
            try
            {
                // The result starts as pass and is only moved down to fail or no-result by the
                // loop.
                _ersStatus = EResultStatus.ERT_Pass;
                if (boolNA)
                {
                    // Not applicable marks the whole result as skipped without looking at any
                    // measurement. Save then omits the measurements.
                    _ersStatus = EResultStatus.ERT_Skipped;
                }
                else
                {
                    // With an empty collection, the result stays at pass.
                    foreach (MeasurementData imdTemp in _ccMeasurements)
                    {
                        int intTestID = iteEle.TestID;
                        switch (intTestID)
                        {
                            // Waveform tests copy the measurement's own status, which StoreData
                            // sets from the "Fail" marker. With several items, the last one would
                            // win.
                            case 260:
                            case 740:
                                _ersStatus = imdTemp.Status;
                                break;
                            default:
                                // These three tests, like any result with IsResultEnable set, flag
                                // each measurement so that its value is updated during its status
                                // check.
                                if (intTestID == 720 || intTestID == 730 || intTestID == 750)
                                    imdTemp.UpdateValue = true;

                                if (_boolEnableUpdate == true)
                                    imdTemp.UpdateValue = true;

                                // The check uses the element's limits and the selected standards.
                                // A fail stays set because a later pass hits the empty default
                                // branch and does not reset it.
                                switch (imdTemp.UpdateStatus(iteEle.Limits, iscSelected))
                                {
                                    case EResultStatus.ERT_FailNoSkip:
                                        _ersStatus = EResultStatus.ERT_FailNoSkip;
                                        break;
                                    case EResultStatus.ERT_NoResult:
                                        _ersStatus = EResultStatus.ERT_NoResult;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        // A no-result outcome stops the loop at once, so later measurements are
                        // not checked. It also overrides an earlier fail.
                        if (_ersStatus == EResultStatus.ERT_NoResult)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + System.Environment.NewLine + err.Source + System.Environment.NewLine + err.StackTrace);
            }
        }

        private void Dispose(bool boolDisposing)
        {
            // The collection is released only on the first managed disposal. The flag below turns
            // every later call into a no-op.
            if (!_boolDispose)
            {
                if (boolDisposing)
                {
                    if (_ccMeasurements != null)
                    {
                        ((IDisposable)_ccMeasurements).Dispose();
                        _ccMeasurements = null;
                    }
                }
            }
            // The flag is set even on the non-managed path, so a later managed call would not
            // dispose the collection.
            _boolDispose = true;
        }
        #endregion

        #region Implemenation Data Members

        private int _intMTIID;
        /// <summary>
        /// Written only by CreateMeasurements and read only by CreateTableFormat. Load and Save do
        /// not carry it.
        /// </summary>
        private int _intTestID;
        private EResultStatus _ersStatus;
        private IServiceRecord _isrService;
        private bool _boolDispose;
        /// <summary>
        /// Set through IsResultEnable. When true, UpdateStatus flags every measurement for a value
        /// update whatever the test ID.
        /// </summary>
        private bool _boolEnableUpdate;

        #endregion
        #region Implemenation properties

        /// <summary>
        /// Internal read and write access to the same MTI that Save writes and Load reads back.
        /// </summary>
        internal int MTIID
        {
            get { return _intMTIID; }
            set { _intMTIID = value; }
        }

        /// <summary>
        /// Controls whether UpdateStatus flags every measurement for a value update, not just those
        /// of tests 720, 730 and 750.
        /// </summary>
        internal bool IsResultEnable
        {
            get { return _boolEnableUpdate; }
            set { _boolEnableUpdate = value; }
        }

        /// <summary>
        /// Lets callers set the overall status directly. UpdateStatus overwrites it on its next
        /// call, starting from pass.
        /// </summary>
        internal EResultStatus Status
        {
            get { return _ersStatus; }
            set { _ersStatus = value; }
        }

        #endregion
    }
}
