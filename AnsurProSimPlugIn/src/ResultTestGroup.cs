/*
 * Keeps the aggregate result of a test group for the host's result interface: a status, a
 * failed-standard text, a comment and an MTIID. Load and Save move the status and comment to and
 * from XML through GlobalData.XML. UpdateResult derives the status from the results of the
 * elements in an owning container. The measurement, service record and report members return empty
 * values. Errors in Load and Save are shown in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;
using AnsurTypeLib;
using ansurCore;
using AnsurProSimVti;

namespace AnsurProSimPlugIn {
    [Serializable()]
    internal class ResultTestGroup : IResultData, IDisposable {
        /// <summary>
        /// Empty means no comment; HasDialog and Save both test its length.
        /// </summary>
        private string _strComment = string.Empty;
        private string _strUnit = string.Empty;
        private int _intMTIID = 0;
        /// <summary>
        /// Filled by XmlLoadStatus during Load and handed back to XmlSaveStatus during Save;
        /// nothing else in the class sets it.
        /// </summary>
        private string _strFailedStd			= string.Empty;
        private EResultStatus _ersStatus = EResultStatus.ersPending;
        private bool _boolDispose = false;

        #region IDisposable implementation
        void IDisposable.Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        } 
        #endregion

        #region implementation of IResultData
        bool IResultData.HasDialog {
            get {
                return (_strComment.Length > 0);
            }
        }

        int IResultData.MeasurementCount {
            get {
                return 0;
            }
        }

        int IResultData.MTIID {
            get {
                return _intMTIID;
            }
        }

        AnsurTypeLib.IServiceRecord IResultData.ServiceRecord {
            get {
                return null;
            }
        }

        AnsurTypeLib.EResultStatus IResultData.Status {
            get {
                return _ersStatus;
            }
        }

        /// <summary>
        /// Builds a Dialog with one setup control named Comment and initializes it with this
        /// result.
        /// </summary>
        AnsurTypeLib.IDialog IResultData.CreateDialog() {
            Dialog dlFrom = new Dialog();

            dlFrom.CreateSetupCtl("Comment");

            dlFrom.Initialize(this);

            return dlFrom;
        }

        string IResultData.get_Comment() {
            return _strComment;
        }

        AnsurTypeLib.IMeasurement IResultData.get_Measurement(object vKey) {
            return null;
        }

        void IResultData.Load(AnsurTypeLib.IXmlElement ixeIn, AnsurTypeLib.IProgress iprLog) {
            try {
                int i;
                IXmlNodeList xnlList;
                IXmlElement ixeElem;

                IMeasurement iMeasure = null;

                xnlList = ixeIn.childNodes;
                // Walks the child nodes by index; unknown tags are ignored, and a later Comment or
                // Status tag overwrites an earlier one.
                for (i = 0; i <= (xnlList.length - 1); i++) {
                    ixeElem = (IXmlElement)xnlList.get_item(i);
                    switch (ixeElem.tagName) {
                        case "Comment":
                            _strComment = ixeElem.Text;
                            break;
                        case "Status":
                            // The status goes through a local so XmlLoadStatus can update it by
                            // reference, while the failed standard is updated in its field
                            // directly.
                            EResultStatus ersStatus;
                            ersStatus = _ersStatus;
                            GlobalData.XML.XmlLoadStatus(ixeElem, ref ersStatus, ref _strFailedStd);
                            _ersStatus = ersStatus; 
                            break;
                        case "Measurement":
                            iMeasure = new MeasurementData();
                            iMeasure.Load(ixeElem, iprLog);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        void IResultData.PrintReport(AnsurTypeLib.IAnsurReport iarReport, AnsurTypeLib.ITestSetup itsSetup) {
        }

        IXmlElement IResultData.Save(AnsurTypeLib.IXmlDocument ixdOwner) {
            try {
                IXmlElement ixeElement = null;
                IXmlElement ixeStatus = null;

                // strValue is reused as the by-reference name argument, first for ResultItem and
                // later for Comment.
                string strValue = "ResultItem";

                // save Item information
                ixeElement = ixdOwner.createElement(ref strValue);

                // XmlSaveStatus takes the stored failed standard by reference, so the tag name is
                // not passed in.
                strValue = string.Empty;
                ixeStatus = GlobalData.XML.XmlSaveStatus(ixdOwner, _ersStatus, ref _strFailedStd);

                if (ixeStatus != null) {
                    ixeElement.appendChild(ixeStatus);
                }

                // The comment is written only when a status element was produced, so a result
                // without status saves neither.
                if (ixeStatus != null && _strComment.Length > 0) {
                    strValue = "Comment";
                    ixeElement.AppendTextElement(ref strValue, ref _strComment);
                }

                return ixeElement;
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }

            // Reached only after an exception, so callers get null instead of a partial element.
            return null;
        }

        void IResultData.set_Comment(ref string strValue) {
            _strComment = strValue;
        }
        #endregion
        #region helper methods
        private void CreateTableFormat(AnsurTypeLib.IAnsurReport iarReport, string strFrmt, string strHdr) {
        }

        private string CreateTableBody(AnsurTypeLib.IAnsurReport iarReport) {
            return string.Empty;
        }

        private void Dispose(bool boolDisposing) {
            _boolDispose = true;
        }
        #endregion

        /// <summary>
        /// Starts from in-tolerance and scans the elements in order: a missing or pending result
        /// sets pending and stops, a failing one sets not-in-tolerance and stops, a not-tested one
        /// is recorded and the scan goes on, and an in-tolerance one is remembered in ersLocal.
        /// After a full scan any passing element overrides not-tested: [NotTested, InTolerance]
        /// ends InTolerance, [NotTested] alone stays NotTested, and an empty container stays
        /// InTolerance.
        /// </summary>
        internal void UpdateResult(AnsurTypeLib.ITestContainer itcOwner, AnsurTypeLib.IStandardColl iscSelected) {
            AnsurTypeLib.EResultStatus ersLocal = EResultStatus.ersPending;            
            _ersStatus = AnsurTypeLib.EResultStatus.ersInTolerance;

            foreach (ITestElement item in itcOwner) {
                if (item.Result == null) {
                    _ersStatus = AnsurTypeLib.EResultStatus.ersPending;
                }
                else {
                    switch (item.Result.Status) {
                        case EResultStatus.ersNotInTolerance:
                            _ersStatus = item.Result.Status;
                            break;
                        case EResultStatus.ersNotTested:
                            _ersStatus = item.Result.Status;
                            break;
                        case EResultStatus.ersInTolerance:
                            ersLocal = item.Result.Status;
                            break;
                        case EResultStatus.ersPending:
                            _ersStatus = EResultStatus.ersPending;
                            break;
                        // Other status values leave the current status unchanged.
                        default:
                            break;
                    }
                }

                if (_ersStatus == EResultStatus.ersNotInTolerance) {
                    return;
                }
                if (_ersStatus == EResultStatus.ersPending) {
                    return;
                }
            }

            if (ersLocal == EResultStatus.ersInTolerance) {
                _ersStatus = ersLocal;
            }
        }

        #region Property Accessoren
        internal int MTIID {
            get {
                return _intMTIID;
            }

            set {
                _intMTIID = value;
            }
        }

        /// <summary>
        /// Lets callers set the status directly without going through UpdateResult.
        /// </summary>
        internal EResultStatus Status {
            get {
                return _ersStatus;
            }

            set {
                _ersStatus = value;
            }
        }
        #endregion
    }
}
