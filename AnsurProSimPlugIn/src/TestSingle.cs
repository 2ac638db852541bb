/*
 * A COM-visible test element that wraps an inner CTestElement and forwards most ITestElement
 * members to it, adding a modal test-guide dialog that runs one instrument test. Perform checks
 * that the setup applies, makes sure a result object exists, and then either acts on a one-shot
 * global skip or group flag or shows the dialog. The dialog's event handlers set the setup's
 * Action and the discard, update and N/A flags; once the dialog closes, UpdateResult reads those
 * flags to drop, update or register the result. The start handler connects to the instrument,
 * sends the generated command, stores the returned data and then disconnects. Clone builds a new
 * wrapper, swaps a clone of the inner element into it and re-initializes its limits.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using AnsurTypeLib;
using ansurCore;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Exposed to COM under the ProgId below so the host can create it by name; all ITestElement
    /// members are implemented explicitly, so callers must reach them through the interface.
    /// </summary>
    [ComVisible(true), Serializable()]
    [ProgId("AnsurProSimPlugIn.TestSingle")]
    public class TestSingle : ITestElement, IDisposable
    {
        #region Private Variable Declaration
        /// <summary>
        /// Inner element that holds the configuration, limits, result and IDs; every delegating
        /// property reads it, and Terminate sets it to null, so it must not be used after
        /// Terminate.
        /// </summary>
        private CTestElement _cteSuperClass = null;
        /// <summary>
        /// Setup handed to Perform; the dialog handlers write its Action, and UpdateResult reads
        /// its standards and instruments.
        /// </summary>
        private ITestSetup _itsSetup = null;
        /// <summary>
        /// Dialog that lives only during the interactive branch of Perform and is set back to null
        /// after it closes, which is why the info-text handler checks for null.
        /// </summary>
        private TestGuide _tgTestGuide = null;
        /// <summary>
        /// Working result object set by CreateResultObject; it normally refers to the same object
        /// as the inner element's Result, so the start and status handlers change that result
        /// directly.
        /// </summary>
        private ResultData _rdResultData = null;
        /// <summary>
        /// Instrument communication object, created at the start of a run and nulled at the end;
        /// the abort and stop handlers check it for null before aborting.
        /// </summary>
        private AnsurProSimVti.ProSimVti _ProSimvComm;
        /// <summary>
        /// Marks the result as not applicable; UpdateResult passes it to UpdateStatus.
        /// </summary>
        private bool _boolNA = false;
        /// <summary>
        /// When true, UpdateResult clears the result; it is checked before the update flag, so a
        /// discard wins over an update.
        /// </summary>
        private bool _boolDiscardResult = false;
        /// <summary>
        /// When true and not discarding, UpdateResult recomputes the status and registers the
        /// element with the setup.
        /// </summary>
        private bool _boolUpdateResult = false;
        private bool _boolStopTest = false;
        /// <summary>
        /// Makes Dispose run its body once; later calls find it set and do nothing.
        /// </summary>
        private bool _boolDispose = false;
        /// <summary>
        /// Keeps the start handler from starting a second run and makes the step handler ignore
        /// clicks while a run is active.
        /// </summary>
        private bool _boolTestInProgress = false;
        /// <summary>
        /// Pipe-separated instrument profile copied after a run; Perform splits it into serial
        /// number, type and firmware.
        /// </summary>
        private string _strInstrumentInfo = string.Empty;
        /// <summary>
        /// True only after a run whose test ID is not 720, 730 or 750 returned results; it gates
        /// the change-status handler.
        /// </summary>
        private bool _boolEnableResultUpdate = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a fresh inner element whose configuration points back at that inner element, then
        /// attaches limits initialized against this wrapper with the flag set to true.
        /// </summary>
        public TestSingle()
        {
            LimitData limitdatNewLimitData = new LimitData();

            this._cteSuperClass = new CTestElementClass();
            this._cteSuperClass.Configuration = new ConfigurationData((ITestElement)this._cteSuperClass);
            this._rdResultData = null;
            // Limits are initialized with the wrapper itself, not the inner element; Initialize
            // and CopyCloneData later call it again with a flag chosen from the test ID.
            limitdatNewLimitData.Initialize(this, true);
            this._cteSuperClass.Limits = limitdatNewLimitData;
        }
        #endregion

        // To implement IDispose. 
        #region IDispose Member Functions
        void System.IDisposable.Dispose()
        {
            // Runs the managed cleanup once and tells the garbage collector that no finalizer call
            // is needed.
            Dispose(true);
            System.GC.SuppressFinalize(this); 
        }

        #endregion

        #region ITestElement Interface

        /// <summary>
        /// This property and each one below only forward to the inner element, so the wrapper keeps
        /// no copy of these values.
        /// </summary>
        IConfigData ITestElement.Configuration
        {
            get
            {
                return this._cteSuperClass.Configuration;
            }
        }

        IElementFilter ITestElement.Filter
        {
            get
            {
                return this._cteSuperClass.Filter;
            }
        }

        int ITestElement.ID
        {
            get
            {
                return this._cteSuperClass.ID;
            }
            set
            {
                this._cteSuperClass.ID = value;
            }
        }

        IElementInfo ITestElement.Info
        {
            get
            {
                return this._cteSuperClass.Info;
            }
        }

        ILimitData ITestElement.Limits
        {
            get
            {
                return this._cteSuperClass.Limits;
            }
        }

        ITestElement ITestElement.Parent
        {
            get
            {
                return this._cteSuperClass.Parent;
            }
            set
            {
                this._cteSuperClass.Parent = value;
            }
        }

        string ITestElement.PlugInID
        {
            get
            {
                return this._cteSuperClass.PlugInID;
            }
        }

        IResultData ITestElement.Result
        {
            get
            {
                return this._cteSuperClass.Result;
            }
        }

        int ITestElement.TestID
        {
            get
            {
                return this._cteSuperClass.TestID;
            }
        }

        /// <summary>
        /// Order matters: the new wrapper's own inner element is terminated and replaced by a clone
        /// of this one, its limits are re-initialized, and the configuration owner is pointed at
        /// the new wrapper. Any exception shows a message box and the caller gets null.
        /// </summary>
        ITestElement ITestElement.Clone()
        {
            try
            {
                TestSingle newInstance = new TestSingle();
                newInstance.SuperClass (this._cteSuperClass.Clone());
                // Called on the new instance with this as the argument, so the limits
                // re-initialized are the cloned ones while the test ID checked is the source's.
                newInstance.CopyCloneData(this);
                ((ConfigurationData)((ITestElement)newInstance).Configuration).Owner = newInstance;
                return newInstance;
            }
            catch (Exception e)
            {
        
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// No measurement list is offered; this always returns null.
        /// </summary>
        object ITestElement.GetMeasurementList()
        {
            return null;
        }

        /// <summary>
        /// The IDs are forwarded first so the inner element knows the test ID. Limits are then
        /// re-initialized with false for test IDs 260, 740 and 750 and with true for all others,
        /// and the configuration is given the same test ID.
        /// </summary>
        void ITestElement.Initialize(ref string strPlugInID, int intTestID, int intID)
        {
            try
            {
                this._cteSuperClass.Initialize(ref strPlugInID, intTestID, intID);

                switch (intTestID)
                {
                    case 260: 
                    case 740: 
                    case 750: 
                        {
                            if (this._cteSuperClass.Limits != null)
                                ((LimitData)this._cteSuperClass.Limits).Initialize(this, false);
                            break;
                        }
                    default:
                        {
                            if (this._cteSuperClass.Limits != null)
                                ((LimitData)this._cteSuperClass.Limits).Initialize(this, true);
                            break;
                        }
                }

                // Keeps the configuration's test ID in step with the inner element's, as
                // SuperClass also does after a clone.
                if (this._cteSuperClass.Configuration != null)
                    ((ConfigurationData)this._cteSuperClass.Configuration).TestID = intTestID; 
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// A TestElement tag loads straight into the inner element. A ResultItem tag first creates
        /// a fresh result (reset) so the loaded data fills a new measurement set. Any other tag is
        /// ignored without an error.
        /// </summary>
        void ITestElement.Load(IXmlElement ixeIn, IProgress iprLog)
        {
            try
            {
                if (ixeIn.tagName == "TestElement")
                {
                    this._cteSuperClass.Load(ixeIn, iprLog);
                }
                else if (ixeIn.tagName == "ResultItem")
                {
                    CreateResultObject(true);
                    this._cteSuperClass.Load(ixeIn, iprLog);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        [STAThread]
        void ITestElement.Perform(ITestSetup itsSetup)
        {
            try
            {
                bool boolStatus = false;
                
                // If the setup does not apply to this element, nothing changes and no result is
                // updated or registered.
                if (itsSetup.IsApplicable(this))
                {
                    // Keeps an existing result; boolStatus becomes true when that earlier result
                    // is anything other than rsNotTested, and it is passed to the dialog's idle
                    // state.
                    CreateResultObject(false);
                    // Covers the case where CreateResultObject caught an exception and left Result
                    // null.
                    if (this._cteSuperClass.Result == null)
                        this._cteSuperClass.Result = new ResultData();
                    else
                        boolStatus = !(this._cteSuperClass.Result.Status == EResultStatus.rsNotTested);

                    // Stored before the handlers are hooked up, because each handler writes
                    // _itsSetup.Action.
                    this._itsSetup = itsSetup;

                    // A new dialog is made on every Perform, so the ten subscriptions below never
                    // pile up on an old one; StopStep shares the StopTest handler.
                    this._tgTestGuide = new TestGuide();
                    this._tgTestGuide.AbortTest += new EventHandler(this.TestGuide_AbortTest);
                    this._tgTestGuide.NA += new EventHandler(this.TestGuide_NA);
                    this._tgTestGuide.NextTest += new EventHandler(this.TestGuide_NextTest);
                    this._tgTestGuide.Previous += new EventHandler(this.TestGuide_Previous);
                    this._tgTestGuide.Skip += new EventHandler(this.TestGuide_Skip);
                    this._tgTestGuide.StartTest += new EventHandler(this.TestGuide_StartTest);
                    this._tgTestGuide.StopTest += new EventHandler(this.TestGuide_StopTest);
                    this._tgTestGuide.StepTest += new EventHandler(this.TestGuide_StepTest);
                    this._tgTestGuide.ChangeStatus +=new EventHandler(this.TestGuide_ChangeStatus);
                    this._tgTestGuide.StopStep += new EventHandler(this.TestGuide_StopTest);

                    // One-shot global skip: the flag is reset here so only this element is
                    // skipped. No dialog is shown, and UpdateResult then drops the result.
                    if (GlobalClasses.SkipStatus)
                    {
                        _itsSetup.Action = ETestAction.taSkip;
                        this._boolNA = false;
                        this._boolDiscardResult = true;
                        GlobalClasses.SkipStatus = false;
                    }
                    else if (GlobalClasses.GroupStatus)
                    {
                        // One-shot group flag: the element is marked N/A and moves on without a
                        // dialog, so UpdateResult records an N/A status.
                        _itsSetup.Action = ETestAction.taNext;
                        this._boolDiscardResult = false;
                        this._boolNA = true;
                        this._boolUpdateResult = true;
                        GlobalClasses.GroupStatus = false;
                    }
                    else
                    {
                        // Interactive path. The form is made invisible because WinForms refuses
                        // ShowDialog on a form that is already visible. ShowDialog blocks until a
                        // handler hides the dialog, and then the dialog is cleared, closed and
                        // released.
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, boolStatus);
                        this._tgTestGuide.UpdateStatusBar(this._cteSuperClass.Result);
                        ((ConfigurationData)this._cteSuperClass.Configuration).CalCoefficient();
                        this._tgTestGuide.Initialize (this, itsSetup, LanguageConstants.GetInfoText(((ITestElement)this).TestID));
                        this._tgTestGuide.ShowTestResult(this._rdResultData);
                        this._tgTestGuide.Visible = false;
                        this._tgTestGuide.ShowDialog();
                        this._tgTestGuide.Hide();
                        this._tgTestGuide.ClearObjects();
                        this._tgTestGuide.Close();
                        this._tgTestGuide = null;
                    }

                    // Instrument data is parsed only when the profile has at least four pipe
                    // fields. For example "A|B|6|C" gives serial "A", firmware "C" and the first
                    // type label because field 2 is "6"; any other field 2 gives the second label.
                    // "A|B|C" has only three fields, so mdData stays empty.
                    MTIData mdData = new MTIData();
                    if (_strInstrumentInfo.Length > 0)
                    {
                        if (_strInstrumentInfo.Split('|').Length > 3)
                        {
                            if (_strInstrumentInfo.Split('|')[2] == "6")
                            {
                                mdData.MTIType = "ProSim 6";
                            }
                            else
                            {
                                mdData.MTIType = "ProSim 8";
                            }
                            mdData.SerialNO = _strInstrumentInfo.Split('|')[0];
                            mdData.FWVersion = _strInstrumentInfo.Split('|')[3];
                        }
                    }

                    // Reached on the skip, group and interactive paths alike, so the flags set
                    // there decide the result's fate.
                    UpdateResult(mdData);
                }
            }
            catch (System.AccessViolationException e)
            {
                string strStackTrace = string.Empty ;
                string strMessage = e.StackTrace;
                // Access violations and unauthorized access get a short fixed message; all other
                // exceptions show the message, source and stack trace.
                MessageBox.Show("AccessViolation", "Exception", MessageBoxButtons.OK);
            }
            catch (System.UnauthorizedAccessException e)
            {
                string strStackTrace = string.Empty; 
                string strMessage = e.StackTrace; 
                MessageBox.Show("UnauthorizedAccessException", "Exception", MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
                MessageBox.Show("Exception", "Exception", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Prints only when a report is given, the filter includes this element, and a result
        /// exists that is not rsNotTested; otherwise it silently does nothing.
        /// </summary>
        void ITestElement.PrintReport(IAnsurReport iarReport, ITestSetup itsSetup)
        {
            try
            {
                if ((iarReport != null) && (this._cteSuperClass.Filter.IncludeInReport) && (this._cteSuperClass.Result != null) && (this._cteSuperClass.Result.Status != EResultStatus.rsNotTested))
                    this._cteSuperClass.PrintReport(iarReport, itsSetup);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Any parent is accepted.
        /// </summary>
        bool ITestElement.QuerySetParent(ITestElement iteParent)
        {
            return true;
        }

        /// <summary>
        /// Returns the inner element's XML; after an exception and its message box the caller gets
        /// null.
        /// </summary>
        IXmlElement ITestElement.Save(IXmlDocument ixdOwner, int intSaveMode)
        {
            try
            {
                return this._cteSuperClass.Save(ixdOwner, intSaveMode);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// The null check makes repeated calls harmless; after the first call the inner element is
        /// gone.
        /// </summary>
        void ITestElement.Terminate()
        {
            if (this._cteSuperClass != null)
            {
                this._cteSuperClass.Terminate();
                this._cteSuperClass = null;
            }
        }

        /// <summary>
        /// Standards update their references against this wrapper rather than the inner element;
        /// missing limits or standards are skipped.
        /// </summary>
        void ITestElement.UpdateReferences()
        {
            try
            {
                ILimitData ildLimits = null;

                ildLimits = this._cteSuperClass.Limits;
                if ((ildLimits != null) && (ildLimits.Standards != null))
                    ildLimits.Standards.UpdateReferences(this);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        #endregion

        #region Internal Methods Definition

        /// <summary>
        /// With no result yet, or when boolReset is true, a new ResultData builds its measurements
        /// for this element and becomes the inner Result. Otherwise the existing result is reused
        /// as _rdResultData, which requires it to be a ResultData.
        /// </summary>
        internal void CreateResultObject(bool boolReset)
        {
            try
            {
                if ((this._cteSuperClass.Result == null) || (boolReset == true))
                {
                    _rdResultData = new ResultData();
                    string strWaveformName = string.Empty;
                    // A waveform name is looked up only for test IDs 260 and 300; every other ID
                    // passes an empty name.
                    if (((ITestElement)this).TestID == 260 || ((ITestElement)this).TestID == 300)
                    {
                        strWaveformName = ((ConfigurationData)((ITestElement)this).Configuration).GetWaveFormName(((ITestElement)this).TestID);
                    }

                    _rdResultData.CreateMeasurements(this, strWaveformName);
                    this._cteSuperClass.Result = _rdResultData;
                }
                else
                    _rdResultData = (ResultData)this._cteSuperClass.Result;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        #endregion

        #region Private Methods Definition

        /// <summary>
        /// Works out the limits flag for the cloned limits: it starts as true, turns false when the
        /// translator's view flag is set (any exception there is ignored), and is forced false for
        /// source test IDs 260 and 740.
        /// </summary>
        private void CopyCloneData(TestSingle testSingle)
        {
            try
            {
                LimitData ldLimitData = null;

                bool boolDesc = true;
                try
                {
                    if (ProSimPlugInView())
                        boolDesc = false;
                }
                catch { }

                // After SuperClass this is the cloned inner element, so these are the clone's
                // limits.
                ldLimitData = (LimitData)this._cteSuperClass.Limits;
                switch (((ITestElement)testSingle).TestID)
                {
                    // Unlike Initialize, 750 is not listed here, so a 750 clone keeps whatever the
                    // view check chose.
                    case 260:
                    case 740:
                        boolDesc = false;
                        break;
                }

                ldLimitData.Initialize(this, boolDesc);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// A null argument leaves the current inner element in place. Otherwise the
        /// constructor-made inner element is terminated before it is replaced, and the
        /// configuration's test ID is synced to the new one.
        /// </summary>
        private void SuperClass(ITestElement iteSuper)
        {
            try
            {
                ConfigurationData cdConfigData = null;

                if (iteSuper != null)
                {
                    this._cteSuperClass.Terminate();
                    this._cteSuperClass = null;
                    this._cteSuperClass = (CTestElement)iteSuper;
                    cdConfigData = (ConfigurationData)this._cteSuperClass.Configuration;
                    if (cdConfigData != null)
                        cdConfigData.TestID = this._cteSuperClass.TestID;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// The discard flag clears the result, so PrintReport later skips it. The update flag
        /// recomputes the status with the N/A flag, stores the instrument data and keeps its
        /// returned ID, then registers the element. With neither flag set, the result stays as it
        /// was and is not registered.
        /// </summary>
        private void UpdateResult(MTIData mdData)
        {
            try
            {
                ResultData rdResultData = null;

                if (this._boolDiscardResult == true)
                {
                    this._cteSuperClass.Result = null;
                }
                else if (this._boolUpdateResult == true)
                {  
                    rdResultData = (ResultData)this._cteSuperClass.Result;
                    rdResultData.UpdateStatus(this, this._itsSetup.SelectedStandards, this._boolNA);
                    rdResultData.MTIID = GlobalClasses.StoreMtiData(this._itsSetup.TestInstruments, mdData);
                    if (rdResultData != null)
                        this._itsSetup.Register(this);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Disposes the configuration, limits, both result references and the dialog, then
        /// terminates the inner element. The done flag is set even when boolDisposing is false.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (!this._boolDispose)
            {
                if (boolDisposing)
                {
                    if (this._cteSuperClass != null)
                    {
                        if (this._cteSuperClass.Configuration != null)
                            ((IDisposable)this._cteSuperClass.Configuration).Dispose();
                        if (this._cteSuperClass.Limits != null)
                            ((IDisposable)this._cteSuperClass.Limits).Dispose();
                        if (this._cteSuperClass.Result != null)
                            ((IDisposable)this._cteSuperClass.Result).Dispose();
                        if (this._rdResultData != null)
                            ((IDisposable)this._rdResultData).Dispose();
                        if (this._tgTestGuide != null)
                            this._tgTestGuide.Close();

                        this._cteSuperClass.Terminate();
                    }
                }
            }
            this._boolDispose = true;
        }


        #endregion

        #region Private Events Definition

        /// <summary>
        /// Abort sets the setup action, marks the result for discard and hides the dialog, which
        /// ends ShowDialog in Perform; a run in progress is aborted too.
        /// </summary>
        private void TestGuide_AbortTest(object sender, EventArgs e)
        {
            try
            {
                this._itsSetup.Action = ETestAction.taAbort;
                this._boolDiscardResult = true;
                this._boolStopTest = true;
                this._tgTestGuide.Hide();
                if (this._ProSimvComm != null)
                    this._ProSimvComm.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Marks the element N/A and closes the dialog, so UpdateResult records an N/A status
        /// instead of discarding it.
        /// </summary>
        private void TestGuide_NA(object sender, EventArgs e)
        {
            try
            {
                this._itsSetup.Action = ETestAction.taNext;
                this._tgTestGuide.Hide();

                this._boolDiscardResult = false;
                this._boolUpdateResult = true;
                this._boolStopTest = false;
                this._boolNA = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only moves on; the flags set by an earlier run still decide whether UpdateResult keeps
        /// the result.
        /// </summary>
        private void TestGuide_NextTest(object sender, EventArgs e)
        {
            try
            {
                this._itsSetup.Action = ETestAction.taNext;
                this._tgTestGuide.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Asks the setup to go back; the result flags are left unchanged.
        /// </summary>
        private void TestGuide_Previous(object sender, EventArgs e)
        {
            try
            {
                this._itsSetup.Action = ETestAction.taPrevious;
                this._tgTestGuide.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Skipping discards this element's result in UpdateResult.
        /// </summary>
        private void TestGuide_Skip(object sender, EventArgs e)
        {
            try
            {
                this._itsSetup.Action = ETestAction.taSkip;
                this._tgTestGuide.Hide();

                this._boolDiscardResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        private void TestGuide_StartTest(object sender, EventArgs e)
        {
            string strCommand;
            object[] meetIntparams;

            try
            {
                // Ignored while a run is active, so repeated start clicks cannot open a second
                // connection.
                if (!this._boolTestInProgress)
                {
                    this._ProSimvComm = new AnsurProSimVti.ProSimVti();
                    this._ProSimvComm.EnableInfoText += new EventHandler(ProSimvComm_EnableInfoText);
                    this._boolTestInProgress = true;
                    this._boolDiscardResult = false;
                    this._boolNA = false;
                    this._boolStopTest = false;

                    // A re-run on an already tested result starts from a fresh result object and
                    // refreshes the dialog with it.
                    if (this._cteSuperClass.Result.Status != EResultStatus.rsNotTested)
                    {
                        CreateResultObject(true);
                        this._tgTestGuide.ShowTestResult(this._rdResultData);
                        this._tgTestGuide.UpdateStatusBar(this._rdResultData);
                    }

                    this._tgTestGuide.DisplayTextBox(false);
                    this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsRunning, false);
                    this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20754::Connecting to ProSim, please wait..."));
                    meetIntparams = new object[] { 2 };
                    _tgTestGuide.axtwTestWiz.HighLightItem(ref meetIntparams);
                    // Manual result update stays off until this run produces results for a test ID
                    // that needs it.
                    this._boolEnableResultUpdate = false;
                    this._tgTestGuide.EnableUpdateResult(false);
                    ((ConfigurationData)((ITestElement)this).Configuration).UpdateProSimModelFrmCS();

                    _tgTestGuide.EnableStopButtons(false);
                    // To enable or disable disconnect button on runtime
                    _tgTestGuide.EnableDisConnection(false);

                    // The profile string is passed by ref and copied into _strInstrumentInfo after
                    // the run, which is where Perform's instrument parsing gets its data.
                    if (this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, ((ConfigurationData)((ITestElement)this).Configuration).IsProSim8()))
                    {
                        _tgTestGuide.ShowStatusText(GlobalClasses.Translate("20753::Test in progress, please wait..."));
                        strCommand = this._ProSimvComm.ResourceCommand(((ITestElement)this).TestID, ((ConfigurationData)((ITestElement)this).Configuration).GenerateCommand());
                        meetIntparams = new object[] { 3, 4 };
                        _tgTestGuide.EnableStopButtons(true);
                        _tgTestGuide.axtwTestWiz.HighLightItem(ref meetIntparams);
                        // For test ID 750 the unit of the first measurement is handed to the
                        // communication object, and the dialog is disabled until RunTest returns.
                        if (((ITestElement)this._cteSuperClass).TestID == 750)
                        {
                            if (_rdResultData._ccMeasurements[0] != null)
                            {
                                this._ProSimvComm.PressureUnitSelected = _rdResultData._ccMeasurements[0].Unit;
                            }
                            this._tgTestGuide.Enabled = false;
                        }
                        this._ProSimvComm.RunTest(strCommand, ((ConfigurationData)((ITestElement)this).Configuration).TestDuration(),false);
                        this._tgTestGuide.Enabled = true;

                        // Get an MTI info string
                        this._strInstrumentInfo = GlobalData.__strProSimProfile;

                        // For test IDs 720, 730 and 750 the received data is stored and the status
                        // is set at once; other IDs enable manual updating, which the
                        // change-status handler then uses.
                        if (this._ProSimvComm.EnableResults)
                        {
                            this._boolUpdateResult = true;

                            switch (((ITestElement)this._cteSuperClass).TestID)
                            {
                               case 720:
                               case 730:
                               case 750:
                                   this._rdResultData.StoreData(this, this._ProSimvComm.ReceivedData,false);
                                   this._rdResultData.UpdateStatus(this, this._itsSetup.SelectedStandards, false);
                                   break;
                                default:
                                    this._boolEnableResultUpdate = true;
                                    this._tgTestGuide.EnableUpdateResult(this._boolEnableResultUpdate);
                                    break;
                            }
                        }
                    }
                    else if (!this._ProSimvComm.IsUIDisplay)
                    {
                        // Shown only when the communication object has not shown its own UI; '@'
                        // becomes '8' or '6' according to the configuration's model check.
                        MessageBox.Show(GlobalClasses.Translate("20751::Please check that ProSim @ is connected and powered ON").Replace('@', ((ConfigurationData)((ITestElement)this).Configuration).IsProSim8() ? '8' : '6'), GlobalClasses.Translate("20770::Instrument not found"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Clean-up runs whether or not the connection succeeded: disconnect, refresh
                    // the result display, and return to idle with the update flag.
                    this._tgTestGuide.EnableStopButtons(true);
                    if (GlobalData.__strProSimProfile != String.Empty)
                    {
                        _tgTestGuide.EnableDisConnection(true);
                    }
                    else
                    {
                        _tgTestGuide.EnableDisConnection(false);
                    }
                    this._ProSimvComm.DisConnect();
                    this._tgTestGuide.axtwTestWiz.HighLightAll(true);
                    this._tgTestGuide.ShowTestResult(this._rdResultData);
                    this._tgTestGuide.UpdateStatusBar(this._rdResultData);
                    this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, this._boolUpdateResult);

                    switch (((ITestElement)this._cteSuperClass).TestID)
                    {
                        case 720:
                        case 730:
                        case 750:
                            break;
                        // For test IDs other than 720, 730 and 750, Next stays disabled until the
                        // change-status handler sees a status other than rsNotTested.
                        default:
                            this._tgTestGuide.EnableNext(false);
                            this._tgTestGuide.DisplayTextBox(true);
                            break;
                    }
                    // Releasing the communication object makes the abort and stop handlers find
                    // null, and clearing the flag lets another start begin.
                    this._ProSimvComm = null;

                    this._boolTestInProgress = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Highlights items 3, 4 and 5 for test ID 710 and items 3 and 4 for all others; the null
        /// check covers the event firing after the dialog is gone.
        /// </summary>
        private void ProSimvComm_EnableInfoText(object sender, EventArgs e)
        {
            try
            {
                if (this._tgTestGuide != null)
                {
                    object[] meetIntparams = null;
                    if (((ITestElement)this).TestID == 710)
                    {
                        meetIntparams = new object[] { 3, 4, 5 };  
                    }
                    else
                    {
                        meetIntparams = new object[] { 3, 4 };  
                    }
                    this._tgTestGuide.axtwTestWiz.HighLightItem(ref meetIntparams);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Also handles StopStep. Unlike abort it leaves Action and the discard flag unchanged and
        /// does not hide the dialog.
        /// </summary>
        private void TestGuide_StopTest(object sender, EventArgs e)
        {
            try
            {
                if (this._ProSimvComm != null)
                   this._ProSimvComm.Abort();

                this._boolStopTest = true;
                this._boolTestInProgress = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Ignored while a run is active; otherwise it hands control to the plug-in action and
        /// closes the dialog.
        /// </summary>
        private void TestGuide_StepTest(object sender, System.EventArgs e)
        {
            try
            {
                if (!this._boolTestInProgress)
                {
                    this._itsSetup.Action = ETestAction.taPlugin;
                    this._tgTestGuide.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs only after a run has enabled manual updating. It recomputes the status and enables
        /// Next only when the status is no longer rsNotTested.
        /// </summary>
        private void TestGuide_ChangeStatus(object sender, System.EventArgs e)
        {
            try
            {
                if (this._boolEnableResultUpdate == true)
                {
                    this._rdResultData.UpdateStatus(this, this._itsSetup.SelectedStandards,false);
                    this._tgTestGuide.UpdateStatusBar(this._rdResultData);

                    if (((IResultData)this._rdResultData).Status == EResultStatus.rsNotTested)
                    {
                        this._tgTestGuide.EnableNext(false);
                    }
                    else
                    {
                        this._tgTestGuide.EnableNext(true);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Any exception while reading the translator's flag is treated as false.
        /// </summary>
        private bool ProSimPlugInView()
        {
            try
            {
                return GlobalData.Translator.ProSimPlugInView;
            }
            catch { return false; } 
        }
        #endregion
    }
}
