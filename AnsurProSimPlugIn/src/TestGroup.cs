/*
 * Runs a group of test elements against a connected instrument, wrapping a CTestContainer that
 * owns the children, configuration, limits and results; most interface members simply forward to
 * it. Perform either walks the children in order, reacting to the ITestSetup Action each child
 * leaves behind, or, for TestID 100, opens a TestGuide window whose button events drive the
 * instrument through a ProSimVti link that each run creates. Those handlers choose among four
 * runs: a whole-tree run through RunTest, a single step-by-step test, a step-container run, and a
 * numbered auto sequence polled by a one-second WinForms timer. The step-container run reads
 * per-step command strings that MakeCommands must build beforehand. The handlers share state
 * through the instance flags and counters declared first and through static fields used by the
 * timer tick, so the order of guide events matters. Most methods catch every exception and show it
 * in a message box unless its Source equals a fixed utility name.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using AnsurTypeLib;
using ansurCore;
using AnsurProSimVti;

namespace AnsurProSimPlugIn
{
    /// <summary>
    /// Exposed to COM under the given ProgId and marked serializable. Every interface member is
    /// implemented explicitly, so the class casts itself to ITestElement or ITestContainer whenever
    /// it needs its own Result, Info, Count or items.
    /// </summary>
    [Serializable]
    [ProgId("AnsurProSimPlugIn.TestGroup")]
    [ComVisible(true)]
    public class TestGroup : ITestContainer, IStepExe, _IStepExe, ITestElement, IDisposable
    {

    #region Global Variable Declaration
        /// <summary>
        /// Instrument profile text copied from GlobalData.__strProSimProfile after a successful
        /// connect. Perform splits it on '|' and reads field 0 as serial number, field 2 as model
        /// digit and field 3 as firmware version. RunTest compares field 2 with "6" before each
        /// test.
        /// </summary>
        private string _strInstrumentInfo = string.Empty;
        /// <summary>
        /// Held only for the _IStepExe.TemplateName property; nothing else in this class reads it.
        /// </summary>
        private string _strTemplateName = string.Empty;
        /// <summary>
        /// Per step container: the measurement descriptor list built by UpdateCommandsInGroup
        /// (field 1 of its '$' result), one '|'-terminated entry per measurement, shown by
        /// DisplayStepContainer.
        /// </summary>
        private string _strMeasurements = string.Empty;
        /// <summary>
        /// Auto-sequence number taken from the third '%' field of the translator's instrument info
        /// in UpdateProSimProfile and passed to RunAutoSequence. While it is empty, the
        /// auto-sequence start shows the no-matching-sequence message instead of running.
        /// </summary>
        private string _strSeqNumber = string.Empty;
        /// <summary>
        /// Per step container: the '|'-separated instrument commands sent with RunTest when that
        /// step runs. MakeCommands has already removed any NIBPRUN=FALSE entry from them and
        /// applied the NSR rewrite.
        /// </summary>
        private string _strStepCommands = string.Empty;
        /// <summary>
        /// Per step container: the current measured values, '|'-terminated in the same order as
        /// _strMeasurements. MakeCommands first fills it from the seconds field, and
        /// UpdateMeasurementValues replaces it each time the step is displayed.
        /// </summary>
        private string _strMeasurementValues = string.Empty;
        /// <summary>
        /// Comma-terminated IDs of the leaf tests a step container covers. MakeCommands accumulates
        /// the list on the root while it walks one child group and then copies it into that child,
        /// so on the root it only holds the list of the child built last.
        /// </summary>
        private string _strElementIDs = string.Empty;
        /// <summary>
        /// Comma list of test IDs already claimed within the step container being built.
        /// MakeCommands resets it to a fixed starting list for every child, and
        /// UpdateCommandsInGroup leaves out any leaf whose TestID text already occurs in it.
        /// </summary>
        private string _strTestIDs = string.Empty;
        /// <summary>
        /// Per step container: the preset value and unit of each measurement, '|'-terminated and
        /// aligned with _strMeasurements.
        /// </summary>
        private string _strPresets = string.Empty;
        /// <summary>
        /// Per step container: the high-limit text of each measurement under the standard chosen in
        /// the guide, or an empty entry when there is none. _strLowLimits holds the low limits in
        /// the same way.
        /// </summary>
        private string _strHighLimits = string.Empty;
        private string _strLowLimits = string.Empty;
        /// <summary>
        /// Built when an auto sequence starts, as one "name|descriptors$" block per container of
        /// _itcContainer, and handed to DisplayAllMeasurements.
        /// </summary>
        private string _strAllMeasurementValues = string.Empty;
        /// <summary>
        /// '|'-terminated IDs of the child groups that received commands in MakeCommands, in child
        /// order. Because of the trailing separator, Split('|').Length - 1 is the step count:
        /// "5|9|" splits into three parts, giving two steps, with index 0 the first step.
        /// </summary>
        private string _strValidStepIds = string.Empty;
        /// <summary>
        /// Inner container that really holds the children, configuration, limits, filter and
        /// result. Terminate sets it to null, after which the forwarding members cannot be used.
        /// </summary>
        private CTestContainer _ctcSuperClass;
        /// <summary>
        /// Container whose children are the auto-sequence steps, supplied through _IStepExe.Root.
        /// The auto-sequence code enumerates it as TestGroup items and indexes it from 1, so each
        /// of its children is expected to be a group.
        /// </summary>
        private ITestContainer _itcContainer;   
        /// <summary>
        /// Element chosen for step-by-step work. MoveNextTest and MovePreviousTest set it, and the
        /// step-by-step start, NA and Skip handlers act on it.
        /// </summary>
        private ITestElement _iteCurrentElement;
        private bool _boolDispose;
        /// <summary>
        /// Keeps StartTest from starting a second run while one is active; each start path sets it
        /// on entry and clears it at its end.
        /// </summary>
        private bool _boolTestInProgress;
        /// <summary>
        /// Set by Stop, Abort, a failed connect or a model mismatch. RunTest checks it before each
        /// leaf test and ends the walk when it is set.
        /// </summary>
        private bool _boolStopTest;
        /// <summary>
        /// Passed to SetTestGuideState when a run goes idle. It is cleared on communication errors,
        /// stops and failed connects, so idle is then entered with false.
        /// </summary>
        private bool _boolUpdateResult;
        /// <summary>
        /// Passed as the last argument of ProSimVti.RunTest. StartTest clears it before a run and
        /// RunTest sets it once a test has been sent, so only the first test of a run goes out with
        /// false.
        /// </summary>
        private bool _boolStart;
        /// <summary>
        /// Step-by-step flag: the Step button sets it, and NextTest clears it once the selection
        /// has passed the last element.
        /// </summary>
        private bool _boolStep;
        /// <summary>
        /// Set by MoveNextTest when the counter runs past the last element. NextTest then leaves
        /// step-by-step mode and moves the setup on.
        /// </summary>
        private bool _boolLastTest;
        /// <summary>
        /// Repeat flag: true when the second '%' field of the instrument info is "1". It is exposed
        /// as _IStepExe.RepeatTest and shown in the banner, and in the auto-sequence path it lets
        /// MoveNext enable Repeat on the last step.
        /// </summary>
        private bool _boolSeqRepeat;
        /// <summary>
        /// Exposed as _IStepExe.IsTestStarted; set after an auto sequence has been started and
        /// cleared when StartTest begins one or Stop ends it.
        /// </summary>
        private bool _boolStartStep;
        /// <summary>
        /// Exposed as _IStepExe.IsTestStopped; set when Stop tears down an auto sequence and
        /// cleared when one starts.
        /// </summary>
        private bool _boolStopStep;
        /// <summary>
        /// Kept on each step container. The timer tick and the auto-sequence MoveNext and
        /// MovePrevious set it for the step now running, and Stop checks whether every container of
        /// _itcContainer has it before treating the sequence as finished.
        /// </summary>
        private bool _boolStepExecuted;
        /// <summary>
        /// Exposed as _IStepExe.MoveToFirstStep; set when the user answers Yes to aborting an
        /// unfinished auto sequence.
        /// </summary>
        private bool _boolFirstStep;
        /// <summary>
        /// Exposed as _IStepExe.MoveToSummaryWindow; set once final data has been entered after the
        /// last step.
        /// </summary>
        private bool _boolLastStep;
        /// <summary>
        /// Passed to EnterFinalData. Stop sets the MoveNext action after a finished sequence only
        /// while this flag is false.
        /// </summary>
        private bool _boolAbort;
        /// <summary>
        /// Set true when a whole-tree run starts. Abort and Stop perform their auto-sequence
        /// teardown only while it is false, and no code in this class sets it back to false.
        /// </summary>
        private bool _boolNormalAutoSequence;
        /// <summary>
        /// Lets RunStepContainerTest skip Connect when a step of the current run already connected;
        /// StartTest clears it before each step-container run.
        /// </summary>
        private bool _boolConnectionEstablished;
        /// <summary>
        /// True only for the duration of the RunAutoSequence call.
        /// </summary>
        private bool _boolAutoSequenceExecution;
        /// <summary>
        /// False while the first step container starts, so NIBPRUN=FALSE is not sent before it. It
        /// becomes true once RunStepContainerTest has returned, so Repeat sends that command first.
        /// </summary>
        private bool _boolStarted;
        /// <summary>
        /// Marks a child group that received commands in MakeCommands; exposed as IsValidStep.
        /// </summary>
        private bool _boolValidStep;
        /// <summary>
        /// Set by MakeCommands when a single test sits directly under this group and cleared at the
        /// start of each Perform; exposed as DisplayMsg.
        /// </summary>
        private bool _boolDisplayMsg;
        /// <summary>
        /// Position of _iteCurrentElement in the depth-first numbering GetElementName uses, where 0
        /// stands for this group itself and 1 for its first child.
        /// </summary>
        private int _intTestNumberCount;
        /// <summary>
        /// Exposed as _IStepExe.StepNumber. Zero sends Start, Stop, Next and Previous down the
        /// whole-tree, step-by-step and step-container paths; any other value sends them down the
        /// auto-sequence paths.
        /// </summary>
        private int _intStepNumber;
        /// <summary>
        /// Total step count shown after the slash in the auto-sequence banner and progress text;
        /// set only through _IStepExe.NoOfSteps.
        /// </summary>
        private int _intNoOfSteps;
        /// <summary>
        /// Index of the current step container. In step-container mode it is 0-based into
        /// _strValidStepIds; in auto-sequence mode it is 1-based into _itcContainer and is also
        /// overwritten by the step number the instrument reports.
        /// </summary>
        private int _intStepContainerNumber;
        /// <summary>
        /// Per step container: the summed TestDuration seconds of its tests, or -1 when any of them
        /// has no fixed duration; handed to the guide's StartTimer.
        /// </summary>
        private int _intSeconds;
        /// <summary>
        /// Setup passed to Perform. The handlers set its Action to tell the caller where to go once
        /// the guide closes, and use its SelectedStandards for every status update.
        /// </summary>
        private ITestSetup _itsSetup;
        /// <summary>
        /// Typed reference to the inner container's Result, kept the same object by
        /// CreateResultObject.
        /// </summary>
        private ResultTestGroup _rtgResult;
        /// <summary>
        /// Guide window; Perform creates and subscribes it for TestID 100, and disposes and nulls
        /// it when the session ends.
        /// </summary>
        private TestGuide _tgTestGuide;
        /// <summary>
        /// Instrument link created by each StartTest path. Whole-tree and single-test runs drop it
        /// when they finish, while step-container and auto-sequence runs keep it for the following
        /// button events.
        /// </summary>
        private ProSimVti _ProSimvComm;
        /// <summary>
        /// One-second polling timer of an auto sequence. It is created at auto-sequence start, and
        /// Stop, Abort, Next and Previous stop it and null it.
        /// </summary>
        private System.Windows.Forms.Timer _tmTimer;
        private bool _boolIsStopLastStep;
        /// <summary>
        /// Created for a whole-tree run and disposed in the finally blocks of StartTest and
        /// Perform.
        /// </summary>
        private StepContainer _stpContainer;
        private bool _IsStopStepEnable;
        #endregion

        #region Constructor
        public TestGroup()
        {
            try
            {
                LimitData objLimitData = null;
                // The inner container is created first because every member reads through it. The
                // limits object is then bound to this wrapper as owner and installed on the
                // container.
                this._ctcSuperClass = new CTestContainerClass();
                using (objLimitData = new LimitData())
                {
                    objLimitData.Initialize(this, false);
                }
                this._ctcSuperClass.Limits = objLimitData;
            }
            catch (Exception ex)
            {
                // Exceptions raised with the utility Source named here are dropped silently; any
                // other is shown with its message, source and stack trace. Most methods below
                // repeat this pattern, so their errors do not reach their callers.
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gives internal code the current guide window; it is null outside a TestID-100 session.
        /// </summary>
        internal TestGuide IsTestGuideStopTest
        {
            get { return this._tgTestGuide; }
            set { this._tgTestGuide = value; }
        }
       
    #region ITestElement Members

        /// <summary>
        /// The ITestElement members from here on forward to the inner container, so identity,
        /// settings, limits and results live there rather than in this wrapper.
        /// </summary>
        AnsurTypeLib.IConfigData AnsurTypeLib.ITestElement.Configuration
        {
            get { return this._ctcSuperClass.Configuration; }
        }

        IElementFilter AnsurTypeLib.ITestElement.Filter
        {
            get { return this._ctcSuperClass.Filter; }
        }

        int AnsurTypeLib.ITestElement.ID
        {
            get { return this._ctcSuperClass.ID; }
            set { this._ctcSuperClass.ID = value; }
        }

        IElementInfo AnsurTypeLib.ITestElement.Info
        {
            get { return this._ctcSuperClass.Info; }
        }

        AnsurTypeLib.ILimitData AnsurTypeLib.ITestElement.Limits
        {
            get { return this._ctcSuperClass.Limits; }
        }

        AnsurTypeLib.ITestElement AnsurTypeLib.ITestElement.Parent
        {
            get { return this._ctcSuperClass.Parent; }
            set { this._ctcSuperClass.Parent = value; }
        }

        /// <summary>
        /// Fixed plug-in identifier, the same for every instance.
        /// </summary>
        string AnsurTypeLib.ITestElement.PlugInID
        {
            get { return "ProSim"; }
        }

        AnsurTypeLib.IResultData AnsurTypeLib.ITestElement.Result
        {
            get { return this._ctcSuperClass.Result; }
        }

        int AnsurTypeLib.ITestElement.TestID
        {
            get { return this._ctcSuperClass.TestID; }
        }

        /// <summary>
        /// Creates a new group and lets CopyCloneData replace its contents with copies of this one.
        /// A failure while copying is swallowed and the partly filled clone is still returned; null
        /// comes back only when the outer handler fired.
        /// </summary>
        ITestElement AnsurTypeLib.ITestElement.Clone()
        {
            try
            {                
                TestGroup tgClone = null;                
                try
                {
                    tgClone = new TestGroup();
                    tgClone.CopyCloneData(this);
                }
                catch
                {
                }
                return tgClone;

            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
            return null;
        }
       
        /// <summary>
        /// Groups report no measurement list of their own.
        /// </summary>
        object AnsurTypeLib.ITestElement.GetMeasurementList()
        {
            return null;
        }

        /// <summary>
        /// Forwards identity initialisation to the inner container; any exception is swallowed
        /// without a message.
        /// </summary>
        void AnsurTypeLib.ITestElement.Initialize(ref string strPlugInID, int intTestID, int intID)
        {
            try
            {
                this._ctcSuperClass.Initialize(ref strPlugInID, intTestID, intID);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Loads either the element structure or stored results, depending on the XML tag; a tag
        /// that is neither is ignored.
        /// </summary>
        void AnsurTypeLib.ITestElement.Load(AnsurTypeLib.IXmlElement ixeIn, IProgress iprLog)
        {
            try
            {
                string strTestElement = "TestElement";
                string strResultItem = "ResultItem";                
                // After a structural load the children are re-parented, so Parent navigation from
                // a child reaches this wrapper rather than the inner container.
                if (string.Compare(ixeIn.tagName, strTestElement) == 0)
                {
                    this._ctcSuperClass.Load(ixeIn, iprLog);
                    foreach (ITestElement objITestElement in this._ctcSuperClass)
                    {
                        objITestElement.Parent = this;
                    }                   
                }
                else if (string.Compare(ixeIn.tagName, strResultItem) == 0)
                {
                    // Results are reset first, so the stored values load into fresh result objects
                    // for this group and all of its children.
                    this.CreateResultObject(true);
                    this._ctcSuperClass.Load(ixeIn, iprLog);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Called by the setup for each element. A group the setup says is not applicable, or one
        /// without children, is left untouched and not registered.
        /// </summary>
        void AnsurTypeLib.ITestElement.Perform(ITestSetup itsSetup)
        {
            try
            {
                if (itsSetup.IsApplicable(this))
                {
                    if (this._ctcSuperClass.Count > 0)
                    {
                        // A group with no result yet gets one, with results for all its children,
                        // before any test runs.
                        if (this._ctcSuperClass.Result == null)
                        {
                            this.CreateResultObject(true);
                        }
                        // Cleared here; only MakeCommands sets it again.
                        _boolDisplayMsg = false;
                        // Any group other than TestID 100 runs its children inline through
                        // StepWiseTest; TestID 100 instead hands control to the interactive guide.
                        if (this._ctcSuperClass.TestID != 100)
                        {
                            this.StepWiseTest(itsSetup);
                            ((ResultTestGroup)((ITestElement)this).Result).UpdateResult(this, itsSetup.SelectedStandards);
                            // When the child walk left the aggregate NotDone, the status is
                            // recomputed from the children directly; for instance children Pass
                            // and then Skipped give Skipped.
                            if (this._rtgResult.Status == EResultStatus.ersNotDone)
                            {
                                this._rtgResult.Status = this.UpdateResultStatus(this);
                            }                            
                        }
                        else
                        {
                            // A new guide is made for each session and the setup is kept, because
                            // the event handlers need its Action and SelectedStandards.
                            this._tgTestGuide = new TestGuide();
                            this._itsSetup = itsSetup;
                            // Every button event of the guide is routed to a handler below; those
                            // handlers, not Perform, start and stop the instrument.
                            this._tgTestGuide.AbortTest += new EventHandler(TestGuide_AbortTest);
                            this._tgTestGuide.NA += new EventHandler(TestGuide_NA);
                            this._tgTestGuide.NextTest += new EventHandler(TestGuide_NextTest);
                            this._tgTestGuide.Previous += new EventHandler(TestGuide_Previous);
                            this._tgTestGuide.Skip += new EventHandler(TestGuide_Skip);
                            this._tgTestGuide.StartTest += new EventHandler(TestGuide_StartTest);
                            this._tgTestGuide.StopTest += new EventHandler(TestGuide_StopTest);
                            this._tgTestGuide.StepTest += new EventHandler(TestGuide_StepTest);
                            this._tgTestGuide.ChangeStatus += new EventHandler(TestGuide_ChangeStatus);
                            this._tgTestGuide.MoveNext += new EventHandler(_tgTestGuide_MoveNext);
                            this._tgTestGuide.StopStep += new EventHandler(_tgTestGuide_StopStep);
                            this._tgTestGuide.MovePrevious += new EventHandler(_tgTestGuide_MovePrevious);
                            this._tgTestGuide.StopStepStatus += new EventHandler(_tgTestGuide_StopStepStatus);
                            this._tgTestGuide.UpdateData += new EventHandler<AnsurProSimVti.EventArguments>(_tgTestGuide_UpdateData);
                            this._tgTestGuide.Repeat += new EventHandler(_tgTestGuide_Repeat);
                            // Runs the guide session for this group. The lines after it treat the
                            // session as finished: they clear and dispose the guide and any step
                            // container.
                            this._tgTestGuide.Perform(this, itsSetup);
                            this._tgTestGuide.ClearObjects();
                            this._tgTestGuide.Dispose();                
                            this._tgTestGuide = null;
                            if (this._stpContainer != null)
                            {
                                this._stpContainer.Dispose();
                                this._stpContainer = null;
                            }
                            // Instrument data for the result record is filled only when the stored
                            // profile has more than three '|' fields. With "A|B|6|C" the model-6
                            // label, serial A and firmware C are stored; any other value in field
                            // 2 gives the model-8 label.
                            MTIData mdData = new MTIData();
                            if (this._strInstrumentInfo.Length > 0)
                            {
                                if (this._strInstrumentInfo.Split('|').Length > 3)
                                {
                                    if (this._strInstrumentInfo.Split('|')[2] == "6")
                                    {
                                        mdData.MTIType = "ProSim 6";
                                    }
                                    else
                                    {
                                        mdData.MTIType = "ProSim 8";
                                    }
                                    mdData.SerialNO = this._strInstrumentInfo.Split('|')[0];
                                    mdData.FWVersion = this._strInstrumentInfo.Split('|')[3];
                                }
                            }
                            // UpdateResult keeps this data and registers the group only when the
                            // status is Pass or Fail.
                            this.UpdateResult(mdData);                            
                        }
                        // The group is registered with the setup after either path.
                        itsSetup.Register(this);
                    }
                }               
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
            finally
            {
                // Disposes a step container left by a failed or interrupted run, so none is
                // carried into the next Perform.
                if (this._stpContainer != null)
                {
                    this._stpContainer.Dispose();
                    this._stpContainer = null;
                }
            }
        }

        /// <summary>
        /// Prints only when a report is given, the filter includes this element, and a result
        /// exists whose status is not NotDone.
        /// </summary>
        void AnsurTypeLib.ITestElement.PrintReport(AnsurTypeLib.IAnsurReport iarReport, ITestSetup itsSetup)
        {
            try
            {
                if (iarReport != null)
                {
                    if (this._ctcSuperClass.Filter.IncludeInReport)
                    {
                        if (this._ctcSuperClass.Result != null)
                        {
                            if (this._ctcSuperClass.Result.Status != EResultStatus.ersNotDone)
                            {
                                this._ctcSuperClass.PrintReport(iarReport, itsSetup);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Accepts any proposed parent.
        /// </summary>
        bool AnsurTypeLib.ITestElement.QuerySetParent(AnsurTypeLib.ITestElement iteParent)
        {
            return true;
        }

        /// <summary>
        /// Saves through the inner container; null comes back only when saving threw.
        /// </summary>
        AnsurTypeLib.IXmlElement AnsurTypeLib.ITestElement.Save(AnsurTypeLib.IXmlDocument ixdOwner, int lSaveMode)
        {             
            try
            {               
                AnsurTypeLib.IXmlElement ixeNew = null;

                ixeNew = this._ctcSuperClass.Save(ixdOwner, lSaveMode);
                if (ixeNew.hasChildNodes())
                {
                    return ixeNew;
                }
                return ixeNew;
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
            return null;
        }

        /// <summary>
        /// Releases the inner container and nulls it; a repeated call does nothing. Members that
        /// forward to the container cannot be used after this.
        /// </summary>
        void AnsurTypeLib.ITestElement.Terminate()
        {        
            if (this._ctcSuperClass != null)
            {
                this._ctcSuperClass.Terminate();
                this._ctcSuperClass = null;                        
            }
        }

        /// <summary>
        /// Standards referenced by the limits are updated before the container updates its
        /// children's references.
        /// </summary>
        void AnsurTypeLib.ITestElement.UpdateReferences()
        {
            try
            {
                AnsurTypeLib.ILimitData objILimitData = null;
                objILimitData = this._ctcSuperClass.Limits;
                if (objILimitData != null && objILimitData.Standards != null)
                {
                    objILimitData.Standards.UpdateReferences(this);
                }               
                this._ctcSuperClass.UpdateReferences();                
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Replaces this group's contents with copies taken from testGroup; a null source leaves
        /// this group unchanged.
        /// </summary>
        private void CopyCloneData(TestGroup testGroup)
        {
            try
            {
                if (testGroup != null)
                {
                    if (this._ctcSuperClass != null)
                    {
                        // The container made by the constructor is terminated first, so it is not
                        // left alive beside its replacement.
                        this._ctcSuperClass.Terminate();
                        this._ctcSuperClass = null;
                    }
                    // Clones the source's inner container, then adds a clone of each of the
                    // source's children at the root and points each clone at this wrapper as
                    // parent.
                    this._ctcSuperClass = (CTestContainer)testGroup.CloneSuperClass();
                    ITestElement iteClone = null;
                    ITestContainer testContainer = null;
                    testContainer = testGroup;
                    foreach (ITestElement objITestElement in testContainer)
                    {
                        iteClone = objITestElement.Clone();
                        this._ctcSuperClass.Add(iteClone, null, EElementChildRelation.ECR_Root);
                        iteClone.Parent = this;
                    }
                    LimitData objLimitData = null;
                    // The limits came over with the cloned container, so they are initialised
                    // again with this group as owner.
                    objLimitData = (LimitData)this._ctcSuperClass.Limits;
                    if (objLimitData != null)
                    {
                        objLimitData.Initialize(this, false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        private ITestElement CloneSuperClass()
        {
            return this._ctcSuperClass.Clone();
        }

        /// <summary>
        /// Keeps _rtgResult and the inner Result the same object. With boolReset, or when no result
        /// exists, a new ResultTestGroup is installed and every direct child recreates its own,
        /// with groups doing the same for their children; otherwise the existing result is adopted.
        /// </summary>
        internal void CreateResultObject(bool boolReset)
        {
            try
            {
                if (this._ctcSuperClass.Result == null || boolReset)
                {
                    this._rtgResult = new ResultTestGroup();
                    this._ctcSuperClass.Result = this._rtgResult;
                    this.CreateResultObjectOfAll(boolReset);
                }
                else
                {
                    this._rtgResult = (ResultTestGroup)(this._ctcSuperClass.Result);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Runs the children by 1-based index, and the Action each child leaves in the setup
        /// decides the next index. The loop ends after the last child (index Count + 1), on Stop
        /// (index 0) or when an index yields no element. With three children and no special actions
        /// the indices go 1, 2, 3, 4 and the walk ends.
        /// </summary>
        private void StepWiseTest(ITestSetup itsSetup)
        {
            try
            {
                ITestElement iteTestElement = null;
                int intStep = 1;
                GlobalClasses.GroupStatus = false;
                GlobalClasses.SkipStatus = false;
                do
                {
                    iteTestElement = this._ctcSuperClass[intStep];
                    if (iteTestElement != null)
                    {
                        iteTestElement.Perform(itsSetup);
                        switch (itsSetup.Action)
                        {
                            // Skip on the first child performs all remaining children without
                            // looking at their actions, except that Stop ends the loop, and then
                            // leaves the method. Skip on a later child moves on to the next and
                            // keeps the Skip action.
                            case ETestAction.etaSkip:
                                {
                                    if (intStep == 1)
                                    {
                                        do
                                        {
                                            intStep++;
                                            iteTestElement = this._ctcSuperClass[intStep];
                                            if (iteTestElement != null)
                                            {
                                                iteTestElement.Perform(itsSetup);
                                            }
                                            else
                                            {
                                                intStep = 0;
                                            }
                                            if (itsSetup.Action == ETestAction.etaStop)
                                            {
                                                intStep = 0;
                                            }
                                        } while (intStep != this._ctcSuperClass.Count && intStep != 0 && iteTestElement != null);
                                        return;
                                    }
                                    else
                                    {
                                        intStep = intStep + 1;
                                        itsSetup.Action = ETestAction.etaSkip;
                                    }
                                    break;
                                }                                
                            // Back moves one child earlier. Arriving at index 1 re-sets Back;
                            // going back from index 1 reaches index 0, which ends the walk with
                            // Back still set for the caller.
                            case ETestAction.etaBack:
                                {
                                    intStep = intStep - 1;
                                    if (intStep == 1)
                                    {
                                        itsSetup.Action = ETestAction.etaBack;
                                    }
                                    break;
                                }
                            // Stop ends the walk at once.
                            case ETestAction.etaStop:
                                {
                                    intStep = 0;
                                    break;
                                }
                            // Any other action: a child whose result is Skipped is treated like
                            // Skip (on the first child the rest are run, on a later one the walk
                            // moves on), and otherwise the walk moves on with the action set to
                            // MoveNext.
                            default:
                                {
                                    if (iteTestElement.Result != null)
                                    {
                                        if (iteTestElement.Result.Status == EResultStatus.ersSkipped)
                                        {
                                            if (intStep == 1)
                                            {
                                                do
                                                {
                                                    intStep++;
                                                    iteTestElement = this._ctcSuperClass[intStep];
                                                    if (iteTestElement != null)
                                                    {
                                                        iteTestElement.Perform(itsSetup);
                                                    }
                                                    else
                                                    {
                                                        intStep = 0;
                                                    }
                                                    if (itsSetup.Action == ETestAction.etaStop)
                                                    {

                                                        intStep = 0;

                                                    }
                                                } while (intStep != this._ctcSuperClass.Count && intStep != 0 && iteTestElement != null);
                                                return;
                                            }
                                            else
                                            {
                                                intStep = intStep + 1;
                                                itsSetup.Action = ETestAction.etaMoveNext;
                                            }
                                        }
                                        else
                                        {
                                            intStep = intStep + 1;
                                            itsSetup.Action = ETestAction.etaMoveNext;
                                        }
                                    }
                                    else
                                    {
                                        // A child without a result advances without changing the
                                        // action.
                                        intStep++;
                                    }
                                    break; 
                                }
                        }
                    }
                } while (intStep != this._ctcSuperClass.Count + 1 && intStep != 0 && iteTestElement != null);
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Updates results bottom-up: nested groups are processed before the result of the
        /// container itself.
        /// </summary>
        private void StoreResult(ITestContainer itc, ITestSetup itsSetup)
        {
            try
            {
                ResultTestGroup rtrResultTestRanger = null;
                foreach (ITestElement iteTestElement in itc)
                {
                    if (iteTestElement is TestGroup)
                    {                        
                        this.StoreResult((ITestContainer)iteTestElement, itsSetup);
                    }
                }                
                rtrResultTestRanger = (ResultTestGroup)((ITestElement)itc).Result;
                if (rtrResultTestRanger != null)
                {
                    rtrResultTestRanger.UpdateResult(this, itsSetup.SelectedStandards);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Runs its teardown once: children, configuration, limits and result are each disposed
        /// through IDisposable, an open guide is closed, and the container is terminated. The
        /// disposed flag is set even when called with false.
        /// </summary>
        private void Dispose(bool boolDisposing)
        {
            if (this._boolDispose == false)
            {
                if (boolDisposing)
                {
                    if (this._ctcSuperClass != null)
                    {
                        foreach (ITestElement testElement in this._ctcSuperClass)
                        {
                            ((IDisposable)testElement).Dispose();
                        }
                        if (this._ctcSuperClass.Configuration != null)
                        {
                            ((IDisposable)this._ctcSuperClass.Configuration).Dispose();
                        }
                        if (this._ctcSuperClass.Limits != null)
                        {
                            ((IDisposable)this._ctcSuperClass.Limits).Dispose();
                        }
                        if (this._ctcSuperClass.Result != null)
                        {
                            ((IDisposable)this._ctcSuperClass.Result).Dispose();
                        }
                        if (this._tgTestGuide != null)
                        {
                            this._tgTestGuide.Close();
                        }
                        this._ctcSuperClass.Terminate();
                    }

                }
            }
            this._boolDispose = true;
        }

        /// <summary>
        /// Abort button. In the whole-tree and auto-sequence paths it sets Stop, hides the guide
        /// and aborts the instrument, and then, while no whole-tree run has happened, also tears
        /// down a running auto sequence. In step-container mode it ends the run through
        /// DisConnectComVTI instead.
        /// </summary>
        private void TestGuide_AbortTest(object sender, EventArgs e)
        {
            if(this._tgTestGuide.IsStepExecution == false)
            {
                // In step-by-step mode the stop-and-hide part is skipped and the guide stays open.
                if(this._boolStep == false)
                {
                    this._itsSetup.Action = ETestAction.etaStop;
                    this._tgTestGuide.Hide();  
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.Abort();
                    }

                    this._boolStopTest = true;
                }
                // Teardown order: the polling timer stops first so no tick reads the instrument
                // meanwhile, final data is entered with the abort flag, and the step is stopped
                // and the instrument put in local before disconnecting.
                if (this._boolNormalAutoSequence == false)
                {
                    if (this._tmTimer != null)
                    {
                        this._tmTimer.Stop();
                        this._tmTimer = null;
                    }  
                    if (this._ProSimvComm != null)
                    {
                        this._boolAbort = true;
                        this._tgTestGuide.EnterFinalData(this._boolAbort);
                        this._ProSimvComm.StopStep();
                        this._ProSimvComm.PutInLocal();
                        this._ProSimvComm.DisConnect();
                        this._ProSimvComm.Abort();
                        if (GlobalData.__strProSimProfile != null)
                        {
                            this._tgTestGuide.EnableDisConnection(true);
                        }
                    }
                }
            }
            else
            {
                // The abort flag is set before DisConnectComVTI so that its EnterFinalData call
                // records the abort.
                this._boolAbort = true;
                this.DisConnectComVTI();
                this._itsSetup.Action = ETestAction.etaStop;
                this._tgTestGuide.Hide();  
            }
        }        

        /// <summary>
        /// Start button. With StepNumber zero it runs, in this order of checks, a whole-tree run, a
        /// single step-by-step test, or a step-container run; otherwise it starts the numbered auto
        /// sequence. The finally block disposes any step container the run created.
        /// </summary>
        private void TestGuide_StartTest(object sender, EventArgs e)
        {
            try
            {
                if (this._intStepNumber == 0)
                {
                    // Whole-tree run: RunTest sends every leaf test of this group in turn and
                    // gathers the results, and the instrument is put in local and disconnected at
                    // the end.
                    if ((this._boolTestInProgress == false) && (this._boolStep == false) && (this._tgTestGuide.IsStepExecution == false))
                    {
                        this._ProSimvComm = new ProSimVti();
                        this._stpContainer = new StepContainer();
                        this._ProSimvComm.EnableInfoText += new EventHandler(ProSimvComm_EnableInfoText);
                        this._boolTestInProgress = true;
                        //Creating result object
                        if (((ITestElement)this).Result.Status != EResultStatus.ersNotDone)
                        {
                            // A result left from an earlier run is replaced, so this run starts
                            // from NotDone.
                            this.CreateResultObject(true);
                            this._tgTestGuide.UpdateStatusBar(this._rtgResult);
                        }
                        // From here on Abort and Stop skip their auto-sequence teardown.
                        this._boolNormalAutoSequence = true;
                        this._tgTestGuide.DisplayTextBox(false);
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsRunning, false);
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20754::Connecting to ProSim, please wait..."));
                        //Instrumentinformation
                        object[] objPages = { 2 };
                        // The number array selects which guide pages are highlighted; such arrays
                        // are used the same way throughout this class.
                        this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                        this._tgTestGuide.EnableUpdateResult(false);
                        this._tgTestGuide.EnableNext(false);
                        this._tgTestGuide.ClearResults();
                        this._boolStart = false;
                        this._boolStopTest = false;
                        this._boolUpdateResult = true;
                        this._tgTestGuide.EnableDisConnection(false);
                        // Runs synchronously. The link, the stop flags and the result fields above
                        // must be set before it starts.
                        this.RunTest(this);
                        // The group's status is recomputed from its children afterwards, because
                        // RunTest can return early on a stop or a communication error.
                        this._rtgResult.Status = this.UpdateResultStatus(this);                      
                        this._tgTestGuide.EnableAbortButton(true);
                        if (this._ProSimvComm.CommError == true)
                        {
                            this._boolUpdateResult = false;
                        }
                        this._ProSimvComm.PutInLocal();
                        // Disconnection stays available afterwards only when a profile is known.
                        if (GlobalData.__strProSimProfile != string.Empty)
                        {
                            this._tgTestGuide.EnableDisConnection(true);
                        }
                        else
                        {
                            this._tgTestGuide.EnableDisConnection(false);
                        }
                        this._ProSimvComm.DisConnect();
                        this._tgTestGuide.axtwTestWiz.HighLightAll(true);
                        this._tgTestGuide.ShowTestResult(this._rtgResult);
                        this._tgTestGuide.UpdateStatusBar(this._rtgResult);
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, this._boolUpdateResult);
                        if (this._rtgResult.Status == EResultStatus.ersNotDone)
                        {
                            this._tgTestGuide.EnableNext(false);
                        }
                        // The link is dropped after a whole-tree run; the next Start creates a new
                        // one.
                        this._ProSimvComm = null;
                        this._boolTestInProgress = false;
                    }                    
                    // Step-by-step run of the single element chosen with Step, Next or Previous.
                    // It needs no other run in progress and a chosen element.
                    if (this._boolStep == true)
                    {
                        if ((this._tgTestGuide.IsStepExecution == false) && (this._boolTestInProgress == false))
                        {
                            if (this._iteCurrentElement != null)
                            {
                                this._ProSimvComm = new ProSimVti();                            
                                this._ProSimvComm.EnableInfoText += new EventHandler(ProSimvComm_EnableInfoText);
                                this._boolTestInProgress = true;                            
                                this._tgTestGuide.DisplayTextBox(false);                            
                                this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsRunning, false);
                                this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20753::Test in progress, please wait..."));
                                //Test information
                                object[] objPages = { 2 };
                                this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                                this._tgTestGuide.EnableUpdateResult(false);
                                // The command is built from this test's configuration, and the
                                // measurement names are sent as a '|'-terminated list, for example
                                // "A|B|" for two measurements.
                                string strICCommand = this._ProSimvComm.ResourceCommand(this._iteCurrentElement.TestID, ((ConfigurationData)this._iteCurrentElement.Configuration).GenerateCommand());
                                this._ProSimvComm.MeasurementNames = string.Empty;
                                for (int intMeasCount = 1; intMeasCount <= this._iteCurrentElement.Result.MeasurementCount; intMeasCount++)
                                {
                                    this._ProSimvComm.MeasurementNames = this._ProSimvComm.MeasurementNames + (string)this._iteCurrentElement.Result.get_Measurement(intMeasCount).Description + "|";
                                }
                                this._ProSimvComm.TestName = this._iteCurrentElement.Info.Name;
                                // The selected test runs on the instrument, which asks for the
                                // readings as in a whole-group run.
                                if (this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, ((ConfigurationData)this._iteCurrentElement.Configuration).IsProSim8()))
                                {
                                    this._ProSimvComm.IsAutoSequence = true;
                                    this._ProSimvComm.RunTest(strICCommand, ((ConfigurationData)this._iteCurrentElement.Configuration).TestDuration(), false);
                                    this._ProSimvComm.PutInLocal();
                                    this._ProSimvComm.DisConnect();
                                }
                                // Readings are stored only when the link reports new data. The
                                // flag is cleared before storing, so a later check does not take
                                // this data as new.
                                if (this._ProSimvComm.IsDataUpdated == true)
                                {
                                    this._ProSimvComm.IsDataUpdated = false;
                                    ((ResultData)this._iteCurrentElement.Result).StoreData(this._iteCurrentElement, this._ProSimvComm.Value, true);
                                    ((ResultData)this._iteCurrentElement.Result).IsResultEnable = true;
                                    ((ResultData)this._iteCurrentElement.Result).UpdateStatus(this._iteCurrentElement, this._itsSetup.SelectedStandards,false);
                                    this._tgTestGuide.UpdateMeasurementsInResult(this._iteCurrentElement);
                                }                            
                                this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                                this._ProSimvComm = null;
                                // After the test the selection moves on to the next element in the
                                // depth-first numbering.
                                MoveNextTest();
                                this._boolTestInProgress = false;
                            }
                        }
                    }
                    // Step-container run: the guide steps through the containers MakeCommands
                    // prepared, starting with the first entry of _strValidStepIds.
                    if (this._tgTestGuide.IsStepExecution == true)
                    {                    
                        this._ProSimvComm = new ProSimVti();                    
                        this._ProSimvComm.EnableInfoText += new EventHandler(ProSimvComm_EnableInfoText);
                        this._boolTestInProgress = true;
                        //Creating result object
                        if (((ITestElement)this).Result.Status != EResultStatus.ersNotDone)
                        {                        
                            this.CreateResultObject(true);
                            this._tgTestGuide.ShowTestResult(this._rtgResult);
                            this._tgTestGuide.UpdateStatusBar(this._rtgResult);
                        }
                        this._tgTestGuide.EnableDisConnection(false);
                        this._tgTestGuide.DisplayTextBox(false);
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsRunning, false);
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20754::Connecting to ProSim, please wait..."));

                        // Resets the guide's information text to its general page before the run.
                        object[] objStrings = LanguageConstants.GetInfoText(0); 
                        this._tgTestGuide.axtwTestWiz.Initialize(ref objStrings);
                        //Instrumentinformation
                        object[] objPages = { 2 };
                        this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                        this._tgTestGuide.EnableUpdateResult(false);
                        this._tgTestGuide.ClearResults();
                        this._boolStart = false;
                        this._boolStopTest = false;
                        this._boolUpdateResult = true;
                        this._tgTestGuide.EnableStopButtons(false);
                        // Cleared so that RunStepContainerTest connects; _boolStarted is cleared
                        // so that it does not send NIBPRUN=FALSE before the first step.
                        this._boolConnectionEstablished = false;
                        this._boolStarted = false;
                        this.RunStepContainerTest(this);
                        // Set once the first step has started, so later Repeat runs send
                        // NIBPRUN=FALSE first.
                        this._boolStarted = true;
                        this._tgTestGuide.EnableAbortButton(true);
                        this._boolTestInProgress = false;                    
                    }
                }
                else
                {
                    // Auto-sequence run, taken when StepNumber is nonzero and no run is in
                    // progress.
                    if (this._boolTestInProgress == false)
                    {
                        this._boolTestInProgress = true;
                        this._ProSimvComm = new ProSimVti();
                        // The link raises Error in this mode; its handler stops polling and
                        // disconnects.
                        this._ProSimvComm.IsError = true;
                        this._ProSimvComm.Error += new EventHandler(_ProSimvComm_Error);
                        //uncheck the checkbox
                        this._boolStartStep = false;

                        // Every container of _itcContainer gets a fresh result and is marked not
                        // executed, so Stop can later tell which steps ran.
                        foreach (TestGroup testElements in this._itcContainer)
                        {
                            testElements.CreateResultObject(true);
                            testElements._boolStepExecuted = false;
                        }

                        this._boolStopStep = false;
                        this._tgTestGuide.UpdateStatusBar(((ITestElement)this).Result);
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsRunning, false);
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20754::Connecting to ProSim, please wait..."));
                        this._tgTestGuide.EnableDisConnection(false);
                        this._tgTestGuide.EnableNext(false);
                        this._tgTestGuide.EnablePrevious();
                        this._tgTestGuide.EnableStopButtons(false);
                        try
                        {
                            // Reloads the profile, the repeat flag and the sequence number; a
                            // failure is ignored and the previous values are kept.
                            this.UpdateProSimProfile();
                        }
                        catch
                        {
                        }                        
                        // Auto-sequence step numbers count from 1.
                        this._intStepContainerNumber = 1;
                        //Instrumentinformation                        
                        object[] objStrings = LanguageConstants.GetInfoText(0);
                        this._tgTestGuide.axtwTestWiz.Initialize(ref objStrings);
                        // Hidden mode is turned on exactly when a profile is already known.
                        if (GlobalData.__strProSimProfile != string.Empty)
                        {
                            this._ProSimvComm.HiddenMode = true;
                        }
                        else
                        {
                            this._ProSimvComm.HiddenMode = false;
                        }

                        this._tgTestGuide.EnableDisConnection(false);
                        object[] objPages = { 2 };
                        this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                        this._tgTestGuide.EnableStandards(false);
                        // This path always connects with the model-8 flag set.
                        if (this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, true))
                        {
                            string strSeqResult = string.Empty;                            
                            bool boolValid = false;
                            bool boolStated = false;
                            // _boolStartStep was cleared above, so the sequence starts only when
                            // the profile supplied a sequence number.
                            if (this._boolStartStep == false)
                            {
                                if (this._strSeqNumber != string.Empty)
                                {
                                    boolValid = true;
                                }
                            }
                            else
                            {
                                boolValid = true;
                            }
                            if (boolValid)
                            {
                                if (boolStated == false)
                                {
                                    // The polling timer is created before the sequence starts but
                                    // only started after RunAutoSequence returns, so the first
                                    // tick comes one second after the start.
                                    this._tmTimer = new System.Windows.Forms.Timer();
                                    this._tmTimer.Interval = 1000;
                                    object[] objPages1 = { 3, 4 };
                                    this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages1);
                                    this._tmTimer.Tick += new EventHandler(_tmTimer_Tick);
                                    this._ProSimvComm.IsTimerAnimation = true;
                                    this._strAllMeasurementValues = string.Empty;
                                    foreach (ITestElement itEl in this._itcContainer)
                                    {
                                        // Each container contributes "name|descriptors$", with the
                                        // descriptors coming from CollectMeasurementValues.
                                        this._strAllMeasurementValues = this._strAllMeasurementValues + itEl.Info.Name + "|" + CollectMeasurementValues((ITestContainer)itEl) + "$";
                                    }
                                    // Shared with the timer tick and MoveNext, which use it as the
                                    // upper bound for step numbers.
                                    _totalStepCount = this._itcContainer.Count;
                                    // Resets the step number to 1 and shows the first step's
                                    // banner before the sequence starts.
                                    this.RunAutoSequenceTest();
                                    this._tgTestGuide.EnableStart(false);
                                    this._boolAutoSequenceExecution = true;

                                    this._ProSimvComm.RunAutoSequence(this._strSeqNumber);
                                    this._boolAutoSequenceExecution = false;                                    
                                    this._tmTimer.Start();
                                    this._tgTestGuide.DisplayAllMeasurements(this._strAllMeasurementValues);
                                    this._boolStepExecuted = true;
                                    this._boolStartStep = true;
                                    this._tgTestGuide.EnableStopButton(true);
                                }
                                else
                                {
                                    MessageBox.Show(GlobalClasses.Translate("20765::Autosequence not started. Please try again."), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this._ProSimvComm.StopStep();
                                    this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                                    if (this._ProSimvComm != null)
                                    {
                                        this._ProSimvComm.DisConnect();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalClasses.Translate("20766::No matching Autosequence found. Please upload the Autosequence and try again."), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                            }
                        }
                        else
                        {
                            // The not-found message appears only when the link has not displayed
                            // its own UI.
                            if (this._ProSimvComm.IsUIDisplay == false)
                            {
                                // Replace puts the model digit into the translated message; this
                                // path always uses 8.
                                System.Windows.Forms.MessageBox.Show(GlobalClasses.Translate("20751::Please check that ProSim @ is connected and powered ON").Replace('@', '8'), GlobalClasses.Translate("20770::Instrument not found"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                        }
                        this._tgTestGuide.EnableAbortButton(true);
                        this._boolTestInProgress = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
            finally
            {
                if (this._stpContainer != null)
                {
                    this._stpContainer.Dispose();
                    this._stpContainer = null;
                }
 
            }
        }

        /// <summary>
        /// Error event of an auto-sequence link: while a polling timer exists it is stopped and the
        /// link disconnected; the timer object itself is kept.
        /// </summary>
        private void _ProSimvComm_Error(object sender, EventArgs e)
        {
            if (this._tmTimer != null)
            {
                this._tmTimer.Stop();
                this._ProSimvComm.DisConnect();
            }
        }

        /// <summary>
        /// Sends every leaf test under itc to the instrument, depth first, connecting before each
        /// test. Leaves are TestSingle; anything else is treated as a container and handled by
        /// recursion, after which its own result is updated. The walk ends at the next leaf once
        /// _boolStopTest or a communication error is set.
        /// </summary>
        private void RunTest(ITestContainer itc)
        {
            try
            {
                object[] objPages;
                string strICCommand;
                foreach (ITestElement iteTestElement in itc)
                {
                    if (iteTestElement is TestSingle)
                    {                       
                        // Info text for the guide is looked up by test ID.
                        objPages = LanguageConstants.GetInfoText(iteTestElement.TestID);
                        // Checked before each leaf, so Stop and Abort take effect between tests,
                        // not during one.
                        if (this._ProSimvComm.CommError || this._boolStopTest)
                        {
                            this._boolUpdateResult = false;
                            return;
                        }
                        ((ConfigurationData)iteTestElement.Configuration).UpdateProSimModelFrmCS();
                        
                        // _strInstrumentInfo holds the profile of the last successful connect, so
                        // this model check applies from the second test of the first run, or from
                        // the first test of a later run. When field 2 is "6", a test whose
                        // configuration reports IsProSim8 ends the run.
                        if (this._strInstrumentInfo.Split('|').Length>1)
                        {
                            if (this._strInstrumentInfo.Split('|')[2]=="6")
                            {
                                if (((ConfigurationData)iteTestElement.Configuration).IsProSim8())
                                {
                                    MessageBox.Show(GlobalClasses.Translate("20755::This test is not supported by ProSim 6. Test will terminate after clicking OK button."), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this._boolStopTest = true;
                                    this._boolUpdateResult = false;
                                    return;
                                }
                            }
                        }


                        // The stop buttons are off while connecting and come back on once
                        // connected.
                        this._tgTestGuide.EnableStopButtons(false);
                        if (this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, ((ConfigurationData)iteTestElement.Configuration).IsProSim8()))
                        {
                            this._ProSimvComm.IsAutoSequence = true;
                            this._tgTestGuide.EnableStopButtons(true);
                            this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20753::Test in progress, please wait..."));
                            this._tgTestGuide.HighlightTest(iteTestElement);
                            this._tgTestGuide.axtwTestWiz.Initialize(ref objPages);
                            //ICCommands generation passing testno and arguments
                            strICCommand = this._ProSimvComm.ResourceCommand(iteTestElement.TestID, ((ConfigurationData)iteTestElement.Configuration).GenerateCommand());
                            // Test IDs 600 and 710 highlight different guide pages from all other
                            // tests.
                            if (iteTestElement.TestID == 600)
                            {
                                object[] objPages1 = { 3, 5 };
                                objPages = objPages1;
                            }
                            else if (iteTestElement.TestID == 710)
                            {
                                object[] objPages1 = { 5 };
                                objPages = objPages1;
                            }
                            else
                            {
                                object[] objPages1 = { 3, 4 };
                                objPages = objPages1;
                            }
                            // Names are '|'-terminated in measurement order, one per measurement
                            // from 1 to MeasurementCount.
                            this._ProSimvComm.MeasurementNames = string.Empty;
                            for (int intMeasCount = 1; intMeasCount <= iteTestElement.Result.MeasurementCount; intMeasCount++)
                            {
                                this._ProSimvComm.MeasurementNames = this._ProSimvComm.MeasurementNames + (string)iteTestElement.Result.get_Measurement(intMeasCount).Description + "|";
                            }

                            //to update pressure unit
                            if (iteTestElement.TestID == 750)
                            {
                                
                                try
                                {
                                    this._ProSimvComm.PressureUnitSelected = ((ResultData)iteTestElement.Result)._ccMeasurements[0].Unit;
                                }
                                catch
                                {
                                }
                            }

                            this._ProSimvComm.TestName = iteTestElement.Info.Name;
                            this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                            // For TestID 600 the stop and abort buttons stay off while the test
                            // runs. IsAutoSequence was set true just above, so the second
                            // condition always holds here.
                            if (iteTestElement.TestID == 600 && this._ProSimvComm.IsAutoSequence == true)
                            {
                                this._tgTestGuide.EnableStopButtons(false);
                                this._tgTestGuide.EnableAbortButton(false);
                            }
                            //Run the test
                            this._ProSimvComm.RunTest(strICCommand, ((ConfigurationData)iteTestElement.Configuration).TestDuration(), this._boolStart);
                            this._boolStart = true;
                            if (iteTestElement.TestID == 600 && this._ProSimvComm.IsAutoSequence == true)
                            {
                                this._tgTestGuide.EnableStopButtons(true);
                                this._tgTestGuide.EnableAbortButton(true);
                            }
                            // The profile of a successful connection is kept for the model check
                            // and for the instrument record Perform writes.
                            this._strInstrumentInfo = GlobalData.__strProSimProfile;
                        }
                        else
                        {
                            // If the link showed no UI of its own, a message names the model the
                            // test needs and the stop flag ends the walk at the next leaf;
                            // otherwise the method returns at once.
                            if (this._ProSimvComm.IsUIDisplay == false)
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalClasses.Translate("20751::Please check that ProSim @ is connected and powered ON").Replace('@', (((ConfigurationData)iteTestElement.Configuration).IsProSim8()) ? '8' : '6'), GlobalClasses.Translate("20770::Instrument not found"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this._boolStopTest = true;
                                this._boolUpdateResult = false;
                            }
                            else
                            {
                                this._boolStopTest = true;
                                this._boolUpdateResult = false;
                                return;
                            }
                        }
                        // Results are stored only for new data without a communication error;
                        // IsDataUpdated is cleared first so later leaves do not reuse it.
                        if (this._ProSimvComm.IsDataUpdated == true && !this._ProSimvComm.CommError)
                        {
                            this._ProSimvComm.IsDataUpdated = false;
                            switch (iteTestElement.TestID)
                            {
                                // Tests 720, 730 and 750 store the raw received data; every other
                                // test stores the parsed Value.
                                case 720:
                                case 730:
                                case 750:
                                    ((ResultData)iteTestElement.Result).StoreData(iteTestElement, this._ProSimvComm.ReceivedData, false);
                                    break;
                                default:
                                    ((ResultData)iteTestElement.Result).StoreData(iteTestElement, this._ProSimvComm.Value, true);
                                    break;
                            }
                            ((ResultData)iteTestElement.Result).IsResultEnable = true;
                            ((ResultData)iteTestElement.Result).UpdateStatus(iteTestElement, this._itsSetup.SelectedStandards, false);
                            this._tgTestGuide.UpdateMeasurementsInResult(iteTestElement);

                        }
                        
                    }
                    else
                    {                        
                        // A nested group's leaves are run by recursion, and its own result is then
                        // updated from them.
                        this.RunTest((ITestContainer)iteTestElement);
                        if (iteTestElement.Result !=null)
                        {
                            ((ResultTestGroup)iteTestElement.Result).UpdateResult((ITestContainer)iteTestElement, this._itsSetup.SelectedStandards);

                        }

                    }
                }   
                // The group result is updated only when no communication error occurred.
                if (this._ProSimvComm.CommError == false)
                {
                    this._rtgResult.UpdateResult(itc, this._itsSetup.SelectedStandards);
                }
            }  
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                   
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
           
        }
        
        /// <summary>
        /// Stop button. With StepNumber zero it aborts the instrument and sets the stop flag that
        /// RunTest checks. In the auto-sequence path it finishes the run when every step has
        /// executed and otherwise asks whether to abort, resuming on No. In step-container mode it
        /// ends the run through DisConnectComVTI.
        /// </summary>
        private void TestGuide_StopTest(object sender, EventArgs e)
        {
            if (this._tgTestGuide.IsStepExecution == false)
            {
                this._tgTestGuide.axtwTestWiz.HighLightAll(true);
                if (this._intStepNumber == 0)
                {
                    if (this._ProSimvComm != null)
                    {
                    this._ProSimvComm.Abort();
                    }
                    this._boolStopTest = true;
                }
                else
                {
                    if (this._boolNormalAutoSequence == false)
                    {
                        bool boolResults = false;
                        // Each container is cast to TestGroup as it is enumerated; one step not
                        // yet executed is enough to count the sequence as unfinished.
                        foreach (TestGroup testElements in this._itcContainer)
                        {
                            if (testElements._boolStepExecuted == false)
                            {
                                boolResults = true;
                                break;
                            }
                        }
                        // All steps ran: final data is entered, the summary flag is set and the
                        // guide hidden, and the setup moves on unless the run was aborted.
                        if (boolResults == false)
                        {
                            this._tgTestGuide.EnterFinalData(this._boolAbort);
                            this._boolLastStep = true;
                            this._tgTestGuide.Hide();
                            if (this._boolAbort != true)
                            {
                                this._itsSetup.Action = ETestAction.etaMoveNext;
                            }                            
                        }
                        else
                        {
                            // The instrument step and the polling timer are paused while the
                            // question is shown; on No both resume and the handler returns without
                            // any teardown.
                            this._ProSimvComm.PauseStep();
                            //View window when stop test is in middle of test.
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Stop();
                            }                                     
                            if (DialogResult.Yes == MessageBox.Show(GlobalClasses.Translate("20767::All steps in the Autosequence are not executed. Do you like to Abort execution?"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                this._boolFirstStep = true; 
                                this._tgTestGuide.Hide();
                                
                            }
                            else
                            {
                                this._ProSimvComm.ContinueStep();
                                if (this._tmTimer != null)
                                {
                                    this._tmTimer.Start();
                                }  
                                this._tgTestGuide.EnableStopButton(true);
                                return;
                            }
                        }
                        // Common teardown for a finished or abandoned sequence: flags, idle guide,
                        // removal of the timer, then stop, disconnect and a reset of the info
                        // text.
                        this._boolStartStep = false;
                        this._boolStopStep = true;
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                        if (this._tmTimer != null)
                        {
                            this._tmTimer.Stop();
                            this._tmTimer = null;
                        }

                        if (this._ProSimvComm != null)
                        {
                            this._ProSimvComm.StopStep();
                            this._ProSimvComm.DisConnect();
                            object[] infoText = LanguageConstants.GetInfoText(0);
                            this._tgTestGuide.axtwTestWiz.Initialize(ref infoText);
                        }   
                    }
                    // Abort is sent after the teardown whenever this branch did not return early.
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.Abort();
                    }   
                }
            }
            else
            {
                this.DisConnectComVTI();
            }
        }

        /// <summary>
        /// Not-applicable button. In step-by-step mode it marks only the current element, passing
        /// the same flag MakeNotApplicable uses, and moves on; otherwise the whole group is marked,
        /// the setup is told to move next and the guide is hidden.
        /// </summary>
        private void TestGuide_NA(object sender, EventArgs e)
        {
            if (this._boolStep == true)
            {
                if (this._iteCurrentElement != null)
                {
                    ((ResultData)this._iteCurrentElement.Result).UpdateStatus(this._iteCurrentElement, this._itsSetup.SelectedStandards, true);
                }
                this.MoveNextTest();
            }
            else
            {
                this._itsSetup.Action = ETestAction.etaMoveNext;
                this._tgTestGuide.Hide();
                this.MakeNotApplicable(this);
            }
        }

        /// <summary>
        /// Next button. With StepNumber zero it leaves the group or, in step-by-step mode, selects
        /// the next element. In the auto-sequence path it also stops polling and tells the
        /// instrument to move to its next step before disconnecting.
        /// </summary>
        private void TestGuide_NextTest(object sender, EventArgs e)
        {
            try
            {
                if (this._intStepNumber == 0)
                {
                    // Past the last element step-by-step mode ends, so this same press leaves the
                    // group.
                    if (this._boolLastTest == true)
                    {
                        this._boolStep = false;
                    }
                    if (this._boolStep == false)
                    {
                        this._itsSetup.Action = ETestAction.etaMoveNext;
                        this._tgTestGuide.Hide();
                    }
                    else
                    {
                        this.MoveNextTest();
                    }
                }
                else
                {
                    this._itsSetup.Action = ETestAction.etaMoveNext;
                    this._tgTestGuide.Hide();
                    if (this._tmTimer != null)
                    {
                        this._tmTimer.Stop();
                        this._tmTimer = null;
                    }
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.MoveNextStep();
                        this._ProSimvComm.DisConnect();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Previous button. Outside step-by-step mode, or when the selection is already the group
        /// itself, the setup is told to go back; otherwise the selection moves one element back.
        /// The auto-sequence path also stops polling, steps the instrument back and disconnects.
        /// </summary>
        private void TestGuide_Previous(object sender, System.EventArgs e)
        {
            try
            {
                if (this._intStepNumber == 0)
                {
                    if ((this._boolStep == false) || (this._intTestNumberCount == 0))
                    {
                        this._itsSetup.Action = ETestAction.etaBack;
                        this._tgTestGuide.Hide();
                    }
                    else
                    {
                        if (this._intTestNumberCount != 0)
                        {
                            this.MovePreviousTest();
                            this._boolLastTest = false;
                        }
                        else
                        {
                            this._boolLastTest = true;
                            this._boolIsStopLastStep = true;
                        }
                        if (this._boolLastTest == true)
                        {
                            this._tgTestGuide.EnableStepButton(true);
                            this._tgTestGuide.HighlightTest(this);
                            this._boolStep = false;
                        }
                    }
                }
                else
                {
                    this._itsSetup.Action = ETestAction.etaBack;
                    this._tgTestGuide.Hide();
                    if (this._tmTimer != null)
                    {
                        this._tmTimer.Stop();
                        this._tmTimer = null;
                    }
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.MovePreviousStep();
                        this._ProSimvComm.DisConnect();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Skip button. In step-by-step mode it advances without touching the current result;
        /// otherwise every result in the group is reset to NotDone and the setup gets the Skip
        /// action, which StepWiseTest in the parent then handles.
        /// </summary>
        private void TestGuide_Skip(object sender, EventArgs e)
        {
            try
            {
                if (this._boolStep == true)
                {
                    this.MoveNextTest();
                }
                else
                {
                    this.MakeNotPerformed(this);
                    this._itsSetup.Action = ETestAction.etaSkip; 
                    this._tgTestGuide.Hide();
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        private void TestGuide_ChangeStatus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Step button: enters step-by-step mode and selects the next number; from a fresh start
        /// that is the first child.
        /// </summary>
        private void TestGuide_StepTest(object sender, EventArgs e)
        {
            try
            {
                this._boolStep = true;
                this.MoveNextTest();
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                  
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Raised by the instrument link; highlights the running-test pages when a guide exists.
        /// </summary>
        private void ProSimvComm_EnableInfoText(object sender, EventArgs e)
        {
            try
            {
                if (this._tgTestGuide != null)
                {
                    object[] objPages = { 3, 4 };
                    this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Marks every leaf under itc not applicable and updates each nested group's result from
        /// the bottom up, then updates this group's own result. Elements without a result are
        /// passed over.
        /// </summary>
        private void MakeNotApplicable(ITestContainer itc)
        {
            foreach (ITestElement iteTestElement in itc)
            {
                if (iteTestElement is TestGroup)
                {
                    if (iteTestElement.Result != null)
                    {
                        this.MakeNotApplicable((ITestContainer)iteTestElement);
                        ((ResultTestGroup)iteTestElement.Result).UpdateResult((ITestContainer)iteTestElement, this._itsSetup.SelectedStandards);
                    }
                }
                else
                {
                    if (iteTestElement.Result != null)
                    {
                        ((ResultData)iteTestElement.Result).UpdateStatus(iteTestElement, this._itsSetup.SelectedStandards, true);
                    }
                }
            }
            if (((ITestElement)this).Result != null)
            {
                ((ResultTestGroup)((ITestElement)this).Result).UpdateResult(this, this._itsSetup.SelectedStandards);
            }
        }

        /// <summary>
        /// Resets every existing result under itc to NotDone, nested groups first, then this
        /// group's own result.
        /// </summary>
        private void MakeNotPerformed(ITestContainer itc)
        {
            foreach (ITestElement iteTestElement in itc)
            {
                if (iteTestElement is TestGroup)
                {
                    if (iteTestElement.Result != null)
                    {
                        this.MakeNotPerformed((ITestContainer)iteTestElement);
                        ((ResultTestGroup)iteTestElement.Result).Status = EResultStatus.ersNotDone;
                    }
                }
                else
                {
                    if (iteTestElement.Result != null)
                    {
                        ((ResultData)iteTestElement.Result).Status = EResultStatus.ersNotDone;
                    }
                }
            }
            if (((ITestElement)this).Result != null)
            {
                ((ResultTestGroup)((ITestElement)this).Result).Status = EResultStatus.ersNotDone;
            }
        }

        /// <summary>
        /// Recomputes every leaf status under the selected standards, keeping a Skipped leaf
        /// flagged as skipped, then updates the group results from the bottom up.
        /// </summary>
        private void UpdateAllResultStatus(ITestContainer itc)
        {
            foreach (ITestElement iteTestElement in itc)
            {
                if (iteTestElement is TestGroup)
                {
                    if (iteTestElement.Result != null)
                    {
                        this.UpdateAllResultStatus((ITestContainer)iteTestElement);
                        ((ResultTestGroup)iteTestElement.Result).UpdateResult((ITestContainer)iteTestElement, this._itsSetup.SelectedStandards);
                    }
                }
                else
                {
                    if (iteTestElement.Result != null)
                    {
                        ((ResultData)iteTestElement.Result).UpdateStatus(iteTestElement, this._itsSetup.SelectedStandards, iteTestElement.Result.Status == EResultStatus.ersSkipped);
                    }
                }
            }
            if (((ITestElement)this).Result != null)
            {
                ((ResultTestGroup)((ITestElement)this).Result).UpdateResult(this, this._itsSetup.SelectedStandards);
            }
        }

        /// <summary>
        /// Variant of RunTest that names each test after TestParam, or TestType when TestParam is
        /// empty, and stores readings when new data arrived.
        /// </summary>
        private void RunStepWiseTest(ITestContainer itc)
        {
            try
            {
                object[] objPages;
                string strICCommand;
                foreach (ITestElement iteTestElement in itc)
                {
                    if (iteTestElement is TestSingle)
                    {
                        if (this._ProSimvComm.CommError)
                        {
                            return;
                        }
                        objPages = LanguageConstants.GetInfoText(iteTestElement.TestID);
                        if (this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, ((ConfigurationData)iteTestElement.Configuration).IsProSim8()))
                        {
                            this._ProSimvComm.IsAutoSequence = true;
                            this._tgTestGuide.HighlightTest(iteTestElement);
                            this._tgTestGuide.axtwTestWiz.Initialize(ref objPages);
                            //ICCommands generation passing testno and arguments
                            strICCommand = this._ProSimvComm.ResourceCommand(iteTestElement.TestID, ((ConfigurationData)iteTestElement.Configuration).GenerateCommand());
                            object[] objPages1 = { 3 };
                            objPages = objPages1;
                            this._ProSimvComm.MeasurementNames = string.Empty;
                            for (int intMeasCount = 1; intMeasCount <= iteTestElement.Result.MeasurementCount; intMeasCount++)
                            {
                                this._ProSimvComm.MeasurementNames = this._ProSimvComm.MeasurementNames + (string)iteTestElement.Result.get_Measurement(intMeasCount).Description + "|";
                            }
                            if (iteTestElement.Info.TestParam != string.Empty)
                            {
                                this._ProSimvComm.TestName = iteTestElement.Info.TestParam;
                            }
                            else
                            {
                                this._ProSimvComm.TestName = iteTestElement.Info.TestType;
                            }

                            this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages);
                            //Run the test
                            this._ProSimvComm.RunTest(strICCommand, ((ConfigurationData)iteTestElement.Configuration).TestDuration(), this._boolStart);
                            this._boolStart = true;
                            this._strInstrumentInfo = GlobalData.__strProSimProfile;
                        }
                        if (this._ProSimvComm.IsDataUpdated == true)
                        {
                            this._ProSimvComm.IsDataUpdated = false;
                            ((ResultData)iteTestElement.Result).StoreData(iteTestElement, this._ProSimvComm.Value, true);
                            ((ResultData)iteTestElement.Result).IsResultEnable = true;
                            ((ResultData)iteTestElement.Result).UpdateStatus(iteTestElement, this._itsSetup.SelectedStandards, false);
                            this._tgTestGuide.UpdateMeasurementsInResult(iteTestElement);
                        }
                    }
                    else
                    {
                        this.RunTest((ITestContainer)iteTestElement);
                        if (iteTestElement.Result != null)
                        {
                            ((ResultTestGroup)iteTestElement.Result).UpdateResult((ITestContainer)iteTestElement, this._itsSetup.SelectedStandards);
                        }
                    }                   
                }               
                this._rtgResult.UpdateResult(itc, this._itsSetup.SelectedStandards);
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Finds the element with the given number in a depth-first numbering where each element,
        /// group or leaf, takes the next number and a group's children are numbered right after it.
        /// For children A, group G holding x and y, then B, the numbers are A 1, G 2, x 3, y 4, B
        /// 5. intStrtEleCount carries the running count through recursion; null means the number
        /// lies past the end.
        /// </summary>
        private ITestElement GetElementName(ITestContainer itc, int intEleCount, ref int intStrtEleCount)
        {            
            for (int intIndex = 1; intIndex <= itc.Count; intIndex++)
            {
                intStrtEleCount++;                
                if (intEleCount == intStrtEleCount)
                {
                    if (itc.get_item(intIndex) is TestGroup)
                    {
                        intStrtEleCount++;
                    }
                    return itc.get_item(intIndex);   
                }
                // A nested group is numbered through before the search goes on with its later
                // siblings.
                if (itc.get_item(intIndex) is TestGroup)
                {
                    ITestElement iteFound = this.GetElementName((ITestContainer)itc.get_item(intIndex), intEleCount, ref intStrtEleCount);
                    if (iteFound != null)
                        return iteFound;
                }
            }           
            return null;            
        }

        /// <summary>
        /// Advances the step-by-step selection by one number. GetElementName consumes its ref
        /// counter, so the counter is reset and the search repeated to fetch the element. Past the
        /// end the selection stays on the last element, every status is recomputed and Next is
        /// enabled.
        /// </summary>
        private void MoveNextTest()
        {
            int intStartEleCount = 0;
            this._intTestNumberCount++;
            if (this.GetElementName(this, this._intTestNumberCount, ref intStartEleCount) != null)
            {
                intStartEleCount = 0;
                this._iteCurrentElement = this.GetElementName(this, this._intTestNumberCount, ref intStartEleCount);

            }
            else
            {
                this._boolLastTest = true;
            }
            if (this._boolLastTest)
            {
                this.UpdateAllResultStatus(this);
                ((ResultTestGroup)((ITestElement)this).Result).Status = this.UpdateResultStatus(this);
                this._tgTestGuide.UpdateStatusBar(((ITestElement)this).Result);
                this._tgTestGuide.EnableNext(true);
            }
            if (this._tgTestGuide != null)
            {
                this._tgTestGuide.HighlightTest(this._iteCurrentElement);
            }
            // A chosen leaf gets its own toolbar and turns Step off; a chosen group turns Step
            // back on.
            if (this._iteCurrentElement is TestSingle)
            {
                this._tgTestGuide.ReInitToolbar(this._iteCurrentElement);
                this._tgTestGuide.EnableStepButton(false);
            }
            else
            {
                this._tgTestGuide.EnableStepButton(true);
            }
        }

        /// <summary>
        /// Moves the selection one number back; number 0 selects this group itself.
        /// </summary>
        private void MovePreviousTest()
        {
            int intStartEleCount = 0;
            this._intTestNumberCount--;
            if (this._intTestNumberCount == 0)
            {
                this._iteCurrentElement = this;               
            }
            else
            {               
                this._iteCurrentElement = this.GetElementName(this, this._intTestNumberCount, ref intStartEleCount);
            }            
            if (this._tgTestGuide != null)
            {
                this._tgTestGuide.HighlightTest(this._iteCurrentElement);
            }
            if (this._iteCurrentElement is TestSingle)
            {
                this._tgTestGuide.ReInitToolbar(this._iteCurrentElement);
                this._tgTestGuide.EnableStepButton(false);
            }
            else
            {
                this._tgTestGuide.EnableStepButton(true);
            }
           
        }

        /// <summary>
        /// Instrument data is stored only for a Pass or Fail result: StoreMtiData returns an ID
        /// kept on the result, and the group is registered with the setup again.
        /// </summary>
        private void UpdateResult(MTIData mdData)
        {
            try
            {
                ResultTestGroup objResult = null;
                if (((ITestElement)this).Result.Status == EResultStatus.ersPass || ((ITestElement)this).Result.Status == EResultStatus.ersFail)
                {
                    objResult = (ResultTestGroup)(((ITestElement)this).Result);
                    objResult.MTIID = GlobalClasses.StoreMtiData(this._itsSetup.TestInstruments, mdData);
                    if (objResult != null)
                    {
                        this._itsSetup.Register(this);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }
    #endregion

    #region ITestContainer Members

        int AnsurTypeLib.ITestContainer.Count
        {
            get { return this._ctcSuperClass.Count; }            
        }

        /// <summary>
        /// A child added through the container interface gets this wrapper as parent, as after Load
        /// and cloning.
        /// </summary>
        void AnsurTypeLib.ITestContainer.Add(ITestElement iteChild, ITestElement iteRelative, EElementChildRelation ecrRelation)
        {
            try
            {
                this._ctcSuperClass.Add(iteChild, iteRelative, ecrRelation);
                iteChild.Parent = this;
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                   
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        AnsurTypeLib.ITestElement AnsurTypeLib.ITestContainer.FindElement(int intElementID)
        {
            return this._ctcSuperClass.FindElement(intElementID);
        }

        /// <summary>
        /// Indices go straight to the inner container; the callers in this class use 1 to Count.
        /// </summary>
        AnsurTypeLib.ITestElement AnsurTypeLib.ITestContainer.get_item(int intIdx)
        {
            return this._ctcSuperClass[intIdx];
        }

        IEnumerator AnsurTypeLib.ITestContainer.GetEnumerator()
        {
            return this._ctcSuperClass.GetEnumerator();
        }

        /// <summary>
        /// A null element is ignored.
        /// </summary>
        void AnsurTypeLib.ITestContainer.Remove(AnsurTypeLib.ITestElement iteRemove)
        {
            try
            {
                if (iteRemove != null)
                {
                    this._ctcSuperClass.Remove(iteRemove);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                   
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._ctcSuperClass.GetEnumerator();
        }

        /// <summary>
        /// Disposes the children and the inner container's parts, then suppresses finalisation.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    #region IStepExe.TestGroup
        /// <summary>
        /// These members expose the auto-sequence state: StepNumber selects the auto-sequence
        /// paths, Root supplies the step containers, and the flags report start, stop, first-step
        /// and summary requests.
        /// </summary>
        bool _IStepExe.RepeatTest
        {
            get { return this._boolSeqRepeat; }
            set { this._boolSeqRepeat = value; }
        }

        int _IStepExe.StepNumber
        {
             get { return this._intStepNumber; }
             set { this._intStepNumber = value; }
        }

        bool _IStepExe.IsTestStarted
        {
            get { return this._boolStartStep; }
            set { this._boolStartStep = value; }
        }

        bool _IStepExe.IsTestStopped
        {
            get { return this._boolStopStep; }
            set { this._boolStopStep = value; }
        }

        int _IStepExe.NoOfSteps
        {
            get { return this._intNoOfSteps; }
            set { this._intNoOfSteps = value; }
        }

        ITestContainer _IStepExe.Root
        {
            get { return this._itcContainer; }
            set { this._itcContainer = value; }
        }

        string _IStepExe.TemplateName
        {
            get { return this._strTemplateName; }
            set { this._strTemplateName = value; }
        }
        #endregion

        bool _IStepExe.MoveToFirstStep
        {
            get { return this._boolFirstStep; }
            set { this._boolFirstStep = value; }
        }

        bool _IStepExe.MoveToSummaryWindow
        {
            get { return this._boolLastStep; }
            set { this._boolLastStep = value; }
        }

        #region TestGroup Private Members
        /// <summary>
        /// Static, so shared by every TestGroup instance: auto-sequence polling state used by the
        /// timer tick and by MoveNext and MovePrevious. _totalStepCount is the container count of
        /// _itcContainer when the sequence started.
        /// </summary>
        private static int _totalStepCount = 0;
        /// <summary>
        /// For wireless links: true while a reading has been taken and its countdown runs; while it
        /// is true the tick does not read the instrument again.
        /// </summary>
        private static bool _flag = false;
        /// <summary>
        /// True from a RUNNING reading until a STOPPED or error reading; drives the countdown
        /// display.
        /// </summary>
        private static bool _isTestRunning = false;
        /// <summary>
        /// Seconds left in the current step as last reported, lowered by one on each tick.
        /// </summary>
        private static int _stepSeconds = 0;
        /// <summary>
        /// Set when one second remains in a wireless step; while it is set, MoveNext and
        /// MovePrevious send no step command.
        /// </summary>
        private static bool _isClickDisabled = false;
        /// <summary>
        /// Progress text "step/total" shown with the countdown.
        /// </summary>
        private static string _stepCount = string.Empty;

        /// <summary>
        /// Polls the auto sequence once per second. Replies are comma-separated with the step
        /// number in field 0 and the seconds left in field 2, and contain RUNNING or STOPPED, or
        /// start with "!" on a link error. Wireless links are read once per step and then counted
        /// down locally; wired links are read on every tick.
        /// </summary>
        private void _tmTimer_Tick(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            bool boolStepTimer = false;
            string[] strPassFailStatus = null;
            int intStepNumber = 0;
            try
            {
                if (this._ProSimvComm != null)
                {
                    if (this._tgTestGuide != null)
                    {
                        if (this._ProSimvComm.IsWireless)
                        {
                            if (_flag == false)
                            {
                                _flag = true;
                                _isClickDisabled = false;
                                // The timer is paused while the wireless reading, and any
                                // correcting step command, takes place.
                                this._tmTimer.Stop();
                                strValue = this._ProSimvComm.AutoSeqData;
                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    strPassFailStatus = strValue.Split(',');
                                    intStepNumber = Convert.ToInt32(strPassFailStatus[0]);
                                    // A step number above total + 1 or below zero is treated as a
                                    // broken sequence and the link's process is killed. Total + 1
                                    // without STOPPED steps the instrument back and reads again;
                                    // step 0 steps it forward. Each correction waits half a second
                                    // before and after.
                                    if (_totalStepCount + 1 < intStepNumber || intStepNumber < 0)
                                    {
                                        MessageBox.Show("Problem occured in running autosequence. Please try again.", GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        this._ProSimvComm.KillProcess();
                                    }
                                    else if (_totalStepCount + 1 == intStepNumber)
                                    {
                                        if (!strValue.Contains("STOPPED"))
                                        {
                                            System.Threading.Thread.Sleep(500);
                                            this._ProSimvComm.MovePreviousStep();
                                            System.Threading.Thread.Sleep(500);
                                            strValue = this._ProSimvComm.AutoSeqData;
                                        }
                                    }
                                    else if (intStepNumber == 0)
                                    {
                                        System.Threading.Thread.Sleep(500);
                                        this._ProSimvComm.MoveNextStep();
                                        System.Threading.Thread.Sleep(500);
                                        strValue = this._ProSimvComm.AutoSeqData;
                                    }
                                }
                                // For a RUNNING reply whose fields 0 and 2 are 3 and 42, with
                                // _intNoOfSteps 5, the countdown becomes 42, the progress text
                                // "3/5" and the current step 3.
                                if (strValue.Contains("RUNNING"))
                                {
                                    _stepSeconds = Convert.ToInt32(strValue.Split(',')[2]);
                                    _stepCount = Convert.ToInt32(strValue.Split(',')[0]) + "/" + this._intNoOfSteps.ToString();
                                    this._intStepContainerNumber = Convert.ToInt32(strValue.Split(',')[0]);
                                    _isTestRunning = true;
                                }
                                if (strValue.Contains("STOPPED") || strValue.StartsWith("!"))
                                {
                                    _isTestRunning = false;
                                }
                                this._tmTimer.Start();
                            }

                            // Each tick shows the countdown and lowers it; at zero _flag clears,
                            // so the next tick reads the instrument again.
                            if (_isTestRunning)
                            {
                                this._tgTestGuide.DataValues(_stepSeconds, _stepCount);
                                if (_stepSeconds == 1)
                                {
                                    // One second before the step ends, step commands from Next and
                                    // Previous are blocked.
                                    _isClickDisabled = true;
                                }
                                _stepSeconds--;
                                if (_stepSeconds <= 0)
                                {
                                    _flag = false;
                                }
                                boolStepTimer = true;
                            }
                        }
                        else
                        {
                            // Wired links are read on every tick, and a RUNNING reply with at
                            // least three fields is shown directly.
                            strValue = this._ProSimvComm.AutoSeqData;
                            if (strValue.Contains("RUNNING"))
                            {
                                if (strValue.Split(',').Length >= 3)
                                {
                                    this._tgTestGuide.DataValues(Convert.ToInt32(strValue.Split(',')[2]), Convert.ToInt32(strValue.Split(',')[0]) + "/" + this._intNoOfSteps.ToString());
                                    this._intStepContainerNumber = Convert.ToInt32(strValue.Split(',')[0]);
                                    boolStepTimer = true;
                                }
                            }
                        }
                        // When a running step was seen, the status text names it and its container
                        // is marked executed for Stop's completeness check.
                        if (boolStepTimer)
                        {

                            this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", this._intStepContainerNumber.ToString()));
                            if (this._itcContainer.get_item(this._intStepContainerNumber) != null)
                            {
                                ((TestGroup)this._itcContainer.get_item(this._intStepContainerNumber))._boolStepExecuted = true;
                            }

                        }
                        // A STOPPED or error reply ends polling and makes disconnection available
                        // again.
                        if (strValue.Contains("STOPPED") || strValue.StartsWith("!"))
                        {
                            _flag = false;
                            _isTestRunning = false;
                            _isClickDisabled = false;
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Stop();
                            }
                            this._tgTestGuide.EnableDisConnection(true);
                            // A reply starting with "!" is reported as a communication error; the
                            // step is stopped and the instrument put in local.
                            if (strValue.StartsWith("!"))
                            {
                                MessageBox.Show(GlobalClasses.Translate("21060::Communication error : Either Device disconnected or switched off"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                this._ProSimvComm.StopStep();
                                this._ProSimvComm.PutInLocal();
                            }
                            else
                            {
                                // A STOPPED reply naming a step past the current one means the
                                // sequence ran to its end, so Stop's handler decides how to
                                // finish; otherwise the sequence is reported as not started.
                                if (Convert.ToInt32(strValue.Split(',')[0]) > this._intStepContainerNumber)
                                {
                                    this._tgTestGuide.EnableStopButton(false);
                                    this.TestGuide_StopTest(sender, e);
                                    return;
                                }
                                MessageBox.Show(GlobalClasses.Translate("20768::Autosequence not started. Please try again."), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                this._ProSimvComm.StopStep();
                                this._ProSimvComm.PutInLocal();
                            }
                            // In both cases the guide's run controls are hidden, it goes idle
                            // without an update, Next is turned off and the link disconnects.
                            this._tgTestGuide.HideControl();
                            this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                            this._tgTestGuide.EnableNext(false);
                            if (this._ProSimvComm != null)
                            {
                                this._ProSimvComm.DisConnect();
                            }
                        }
                    }
                }
                else
                {
                    if (this._tmTimer != null)
                    {
                        this._tmTimer.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                // Format errors from the number parsing above, caused by a partial or odd reply,
                // are dropped silently so the next tick can retry; a wireless poll they cut short
                // is re-armed and its timer started again. Only other errors reach the user.
                System.Diagnostics.Trace.WriteLine("My value is :: " + strValue);
                if (ex.Message != "Input string was not in a correct format.")
                {
                    if (ex.Source != "Ansur-Wifi-Utility")
                    {
                        MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                    }
                    else if (ex.Source == "Ansur-Wifi-Utility" && ex.Message == "Communication error")
                    {
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Stop();
                            }
                            this._tgTestGuide.EnableDisConnection(true);
                            this._tgTestGuide.HideControl();
                            this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                            this._tgTestGuide.EnableNext(false);                   
                    }
                }
                else if (_flag && this._tmTimer != null)
                {
                    _flag = false;
                    this._tmTimer.Start();
                }
            }
        }

        /// <summary>
        /// Builds "descriptions%pass-fail descriptions%values%pass-fail values" for a group's
        /// direct leaves. Tests 260, 300 and 800 contribute only their first measurement, to the
        /// pass-fail fields; the others list every measurement, the first one prefixed with the
        /// test type.
        /// </summary>
        private string GetMeasurementDescription(ITestContainer itc)
        {
            try
            {
                string strPassFailDesc = string.Empty;
                string strDesc = string.Empty;
                string strValues = string.Empty;
                string strPassFailValues = string.Empty;
                string strTestparam = string.Empty;
                if (itc is TestGroup)
                {
                    foreach (ITestElement tst in itc)
                    {
                        if (!(tst is ITestContainer) && tst.Result != null)
                        {
                            switch (tst.TestID)
                            {
                                case 260:
                                case 300:
                                case 800:
                                    strPassFailDesc = strPassFailDesc + tst.Result.get_Measurement(1).Description + "|";
                                    strPassFailValues = strPassFailValues + Convert.ToString(tst.Result.get_Measurement(1).value) + "|";
                                    break;
                                default:
                                    strTestparam = tst.Info.TestType;
                                    for (int intMeasCount = 1; intMeasCount <= tst.Result.MeasurementCount; intMeasCount++)
                                    {
                                        if (intMeasCount != 1)
                                        {
                                            strTestparam = string.Empty;
                                        }
                                        strDesc = strDesc + strTestparam + tst.Result.get_Measurement(intMeasCount).Description + "|";
                                        strValues = strValues + Convert.ToString(tst.Result.get_Measurement(intMeasCount).value) + "|";
                                    }
                                    strTestparam = string.Empty;
                                    break;
                            }
                        }
                    }
                }
                return (strDesc + "%" + strPassFailDesc + "%" + strValues + "%" + strPassFailValues);
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {


                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
                return string.Empty;
            }
        }
   
        /// <summary>
        /// Reads the value list (field 0) and pass-fail list (field 1) of a '%'-separated string,
        /// in the order GetMeasurementDescription writes them, and applies them to the group's
        /// leaves. A pass-fail token of 1 means Pass.
        /// </summary>
        private void UpdateMeasurements(ITestContainer itc, string strValues)
        {
            try
            {
                string strResults = strValues.Split('%')[1];
                strValues = strValues.Split('%')[0];
                int intLoopCount = 0;
                int intResultCount = 0;
                if (itc is TestGroup)
                {
                    foreach (ITestElement tst in itc)
                    {
                        if (tst.Result != null)
                        {
                            switch (tst.TestID)
                            {
                                case 260:
                                case 300:
                                case 800:
                                    if (Convert.ToInt32(strResults.Split('|')[intResultCount]) == 1)
                                    {
                                        ((MeasurementData)tst.Result.get_Measurement(1)).Status = EResultStatus.ersPass;
                                        ((MeasurementData)tst.Result.get_Measurement(1)).Value = "Pass";
                                    }
                                    else
                                    {
                                        ((MeasurementData)tst.Result.get_Measurement(1)).Status = EResultStatus.ersFail;
                                        ((MeasurementData)tst.Result.get_Measurement(1)).Value = "Fail";
                                    }
                                    ((ResultData)tst.Result).UpdateStatus(tst, this._itsSetup.SelectedStandards, false);
                                    intResultCount++;
                                    break;
                                default:
                                    for (int intMeasCount = 1; intMeasCount <= tst.Result.MeasurementCount; intMeasCount++)
                                    {
                                        ((MeasurementData)tst.Result.get_Measurement(intMeasCount)).Value = strValues.Split('|')[intLoopCount];
                                        ((MeasurementData)tst.Result.get_Measurement(intMeasCount)).UpdateValue = true;
                                        ((MeasurementData)tst.Result.get_Measurement(1)).Status = EResultStatus.ersPass;
                                        intLoopCount++;
                                    }
                                    ((ResultData)tst.Result).UpdateStatus(tst, this._itsSetup.SelectedStandards, false);
                                    break;
                            }
                        }
                    }
                    ((ResultTestGroup)((ITestElement)itc).Result).UpdateResult(itc, this._itsSetup.SelectedStandards);
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {


                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        private void __psvCommunication_Previous(object sender, EventArgs e)
        {
            try
            {
                if (this._itcContainer != null)
                {
                    this._ProSimvComm.MeasurementDescriptions = GetMeasurementDescription((ITestContainer)(this._itcContainer.get_item(this._ProSimvComm.StepNumber)));
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        private void __psvCommunication_Next(object sender, EventArgs e)
        {
            try
            {
                if (this._itcContainer != null)
                {
                    this._ProSimvComm.MeasurementDescriptions = GetMeasurementDescription((ITestContainer)(this._itcContainer.get_item(this._ProSimvComm.StepNumber)));
                    this.UpdateMeasurements((ITestContainer)(this._itcContainer.get_item(this._ProSimvComm.StepNumber - 1)), this._ProSimvComm.MeasurementData);
                    this._ProSimvComm.MeasurementData = string.Empty;
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Reads "profile%repeat%sequence" from the translator when its plug-in view flag is on.
        /// For example "P%1%7" gives profile P, repeat on and sequence 7; an empty profile leaves
        /// the repeat flag and sequence number unchanged.
        /// </summary>
        private void UpdateProSimProfile()
        {
            try
            {
                if (GlobalData.Translator.ProSimPlugInView)
                {
                    //ProSim8 plugin
                    GlobalData.__strProSimProfile = GlobalData.Translator.ProSimInstInfo.Split('%')[0];
                    if (GlobalData.__strProSimProfile != string.Empty)
                    {
                        //to check whether the test should repeat
                        if (GlobalData.Translator.ProSimInstInfo.Split('%')[1] == "1")
                        {
                            this._boolSeqRepeat = true;
                        }
                        else
                        {
                            this._boolSeqRepeat = false;
                        }
                        this._strSeqNumber = GlobalData.Translator.ProSimInstInfo.Split('%')[2];
                    }  
                }  
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Prepares each child group of this group as a step container: builds its command,
        /// descriptor, duration, preset and limit strings and records its ID in _strValidStepIds. A
        /// step-container run reads these fields, so this must run first.
        /// </summary>
        internal void MakeCommands()
        {
            try
            {
                // IsDisplayMsg is cleared here; UpdateCommandsInGroup sets it when it leaves a
                // test out.
                this._tgTestGuide.IsDisplayMsg = false;
                this._strValidStepIds=string.Empty;
                foreach (ITestElement iteTestElement in (ITestContainer)this)
                {
                    // The claimed-ID list is reset for every child and starts with 530, 540, 600,
                    // 720, 730, 740 and 750, so tests with those IDs never enter a step container.
                    this._strTestIDs = "530,540,600,720,730,740,750,";
                    this._strElementIDs = string.Empty;

                    if (iteTestElement is TestGroup)
                    {
                        string strTestParams = string.Empty;
                        string strCommands = this.UpdateCommandsInGroup((ITestContainer)iteTestElement, ref strTestParams);
                        // A child counts as a step only if at least one of its leaves contributed
                        // a command.
                        if (this._strElementIDs != string.Empty)
                        {
                            ((TestGroup)iteTestElement)._boolValidStep = true;
                            this._strValidStepIds=this._strValidStepIds+iteTestElement.ID+"|";
                            ((TestGroup)iteTestElement)._strStepCommands = strCommands.Split('$')[0];
                            // Any NIBPRUN=FALSE entry is removed from the stored commands; the run
                            // code sends that command separately before a step starts.
                            if (((TestGroup)iteTestElement)._strStepCommands.Contains("NIBPRUN=FALSE"))
                            {
                                ((TestGroup)iteTestElement)._strStepCommands = ((TestGroup)iteTestElement)._strStepCommands.Replace("NIBPRUN=FALSE|",string.Empty);
                            }
                            // strTestParams holds one "testID%rate|" entry per leaf whose command
                            // had an NSRA or NSRP part. With more than one entry the rate for this
                            // step is chosen: the first entry for 210 or 260 if any exists,
                            // otherwise the one for 800.
                            if (strTestParams.Split('|').Length > 2)
                            {
#region NSR rates
                                if (strTestParams.Contains("210")||strTestParams.Contains("260"))
                                {
                                    //NIBP Supine NSR rate for this container
                                    if (strTestParams.Contains("210"))
                                    {
                                        strTestParams = strTestParams.Substring(strTestParams.IndexOf("210")).Split('|')[0];
                                    }
                                    else
                                    {
                                        strTestParams = strTestParams.Substring(strTestParams.IndexOf("260")).Split('|')[0];
                                    }
                                    // For "250%NSRA...|260%NSRP...|" the search finds 260, cuts at
                                    // the next '|' and keeps "NSRP..." after the '%'.
                                    strTestParams = strTestParams.Split('%')[1];
                                }
                                else if (strTestParams.Contains("800"))
                                {
                                    //NIBP Repeat NSR Rate for this Container
                                    strTestParams = strTestParams.Substring(strTestParams.IndexOf("800")).Split('|')[0].Split('%')[1];
                                }
                                // Every "|NSR" in the commands gets a '#' after the bar, and the
                                // chosen rate is appended as a final command.
                                if (strTestParams != string.Empty)
                                {
                                    //From all test commands in the Container
                                    ((TestGroup)iteTestElement)._strStepCommands = ((TestGroup)iteTestElement)._strStepCommands.Replace("|NSR", "|#NSR") + strTestParams + "|";
                                }
                                //NSR rates updated
#endregion
                            }
                            ((TestGroup)iteTestElement)._strMeasurements = strCommands.Split('$')[1];
                            ((TestGroup)iteTestElement)._strMeasurementValues = strCommands.Split('$')[2];
                            ((TestGroup)iteTestElement)._intSeconds = Convert.ToInt32(strCommands.Split('$')[2]);
                            ((TestGroup)iteTestElement)._strPresets = strCommands.Split('$')[3];
                            ((TestGroup)iteTestElement)._strHighLimits = strCommands.Split('$')[4];
                            ((TestGroup)iteTestElement)._strLowLimits = strCommands.Split('$')[5];
                            ((TestGroup)iteTestElement)._strElementIDs = this._strElementIDs;
                        }
                    }
                    else if (iteTestElement is TestSingle)
                    {
                        // A single test directly under this group is not part of any step
                        // container; it only sets the display-message flag.
                        this._boolDisplayMsg = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Builds "commands$measurements$seconds$presets$highs$lows$" for all leaves under itc,
        /// depth first. Nested groups are built by recursion, their fields appended and their
        /// seconds added, and they get fresh results. strRate collects "testID%rate|" for each leaf
        /// whose command has an NSRA or NSRP part.
        /// </summary>
        private string UpdateCommandsInGroup(ITestContainer itc, ref string strRate)
        {
            try
            {
                string strCommands = string.Empty;
                string strMeas = string.Empty;
                string strMeasCmds = string.Empty;
                string strPresetValue = string.Empty;
                string strPresets = string.Empty;
                string strHighLimits = string.Empty;
                string strLowLimits = string.Empty;
                string strICCommand = string.Empty;
                int intSeconds = 0;
                foreach (ITestElement tst in itc)
                {
                    if (tst is ITestContainer)
                    {
                        strICCommand = this.UpdateCommandsInGroup((ITestContainer)tst, ref strRate);
                        strCommands = strCommands + strICCommand.Split('$')[0];
                        strMeasCmds = strMeasCmds + strICCommand.Split('$')[1];
                        intSeconds = intSeconds + Convert.ToInt32(strICCommand.Split('$')[2]);
                        strPresets = strPresets + strICCommand.Split('$')[3];
                        strHighLimits = strHighLimits + strICCommand.Split('$')[4];
                        strLowLimits = strLowLimits + strICCommand.Split('$')[5];
                        ((TestGroup)tst).CreateResultObject(true);

                    }
                    else
                    {
                        // A leaf is used only if its TestID text does not yet occur in the claimed
                        // list; otherwise it is left out and the guide's display-message flag is
                        // set. The test is a substring match on the comma list.
                        if (this._strTestIDs.Contains(tst.TestID.ToString()) == false)
                        {
                            // Claims go by family: a TestID from 201 to 299 adds 210, 220, 230,
                            // 240, 250 and 260; 300, 400 and 800 add themselves; 501 to 599 adds
                            // 510 and 520; 701 to 799 adds 710. So within one step a 230 test is
                            // used and a later 250 test is left out.
                            if (tst.TestID > 200 && tst.TestID < 300)
                            {
                                this._strTestIDs = this._strTestIDs + "210,220,230,240,250,260,";
                            }
                            if (tst.TestID == 300 || tst.TestID == 800 || tst.TestID == 400)
                            {
                                this._strTestIDs = this._strTestIDs + tst.TestID + ",";
                            }
                            if (tst.TestID > 500 && tst.TestID < 600)
                            {
                                this._strTestIDs = this._strTestIDs + "510,520,";
                            }
                            if (tst.TestID > 700 && tst.TestID < 800)
                            {
                                this._strTestIDs = this._strTestIDs + "710,";
                            }
                            this._strElementIDs = this._strElementIDs + tst.ID + ",";
                            // The command is built from the test ID and configuration without an
                            // instrument link.
                            strICCommand = GBFunctions.ResourceCommand(tst.TestID, ((ConfigurationData)tst.Configuration).GenerateCommand());
                            // The rate text runs from NSRA, or else NSRP, up to the next '|'.
                            if(strICCommand.Contains("NSRA") || strICCommand.Contains("NSRP"))
                            {
                                string strNSRRate = string.Empty;
                                if (strICCommand.Contains("NSRA"))
                                {
                                    strNSRRate = strICCommand.Substring(strICCommand.IndexOf("NSRA"));
                                }
                                else
                                {
                                    strNSRRate = strICCommand.Substring(strICCommand.IndexOf("NSRP"));
                                }
                                if (strNSRRate != string.Empty)
                                {
                                    strRate = strRate + tst.TestID + "%" + strNSRRate.Split('|')[0] + "|";
                                }
                            }
                            strCommands = strCommands + strICCommand + "|";
                            // -1 means no fixed duration and sticks: durations 30 and 20 give 50,
                            // while 30, -1 and 20 give -1 because later additions are skipped.
                            if (((ConfigurationData)tst.Configuration).TestDuration() != -1)
                            {
                                if (intSeconds != -1)
                                {
                                    intSeconds = intSeconds + ((ConfigurationData)tst.Configuration).TestDuration();
                                }
                            }
                            else
                            {
                                intSeconds = -1;
                            }
                            // A missing result is created first, since descriptors and presets are
                            // read from it.
                            if (tst.Result == null)
                            {
                                ((TestSingle)tst).CreateResultObject(true);
                            }

                            // The first measurement of each test is prefixed with TestParam, or
                            // TestType when TestParam is empty, followed by a backslash; later
                            // measurements get no prefix.
                            if (tst.Info.TestParam != string.Empty)
                            {
                                strMeas = tst.Info.TestParam + "\\";
                            }
                            else
                            {
                                strMeas = tst.Info.TestType + "\\";
                            }
                            IStandard iStandard = null;
                            // The value 6 is passed as the format flag of GetLimitValue.
                            int intRoundOffValue = 6;
                            if (tst.Limits != null)
                            {
                                if (tst.Limits.Standards != null)
                                {
                                    string strStandardName = string.Empty;
                                    string strStandardDescr = string.Empty;
                                    // The standard currently chosen in the guide is looked up in
                                    // the test's limits; without one, every limit is written as an
                                    // empty entry.
                                    this._tgTestGuide.StandardName(ref strStandardName, ref strStandardDescr);
                                    iStandard = tst.Limits.Standards.get_item(0, ref strStandardName, ref strStandardDescr);
                                }
                            }
                            switch (tst.TestID)
                            {
                                // Tests 260 and 730 give a single descriptor marked with '@' and
                                // empty limits; their preset entry is empty when the first
                                // measurement has no preset.
                                case 260:
                                case 730:
                                    if (tst.Result != null)
                                    {
                                        strMeasCmds = strMeasCmds + (strMeas + tst.Result.get_Measurement(1).Description + "@|");
                                    }
                                    if (Convert.ToString(tst.Result.get_Measurement(1).PresetValue) != string.Empty && Convert.ToString(tst.Result.get_Measurement(1).PresetValue) != null)
                                    {
                                        strPresets = strPresets + Convert.ToString(tst.Result.get_Measurement(1).PresetValue) + " " + tst.Result.get_Measurement(1).Unit + "|";
                                    }
                                    else
                                    {
                                        strPresets = strPresets + string.Empty + "|";
                                    }
                                    strHighLimits = strHighLimits + string.Empty + "|";
                                    strLowLimits = strLowLimits + string.Empty + "|";
                                    break;
                                default:
                                    for (int intMeasCount = 1; intMeasCount <= tst.Result.MeasurementCount; intMeasCount++)
                                    {
                                        if (intMeasCount != 1)
                                        {
                                            strMeas = string.Empty;
                                        }

                                        // A measurement keyed MAP is marked with '#' after its
                                        // description.
                                        strMeasCmds = strMeasCmds + strMeas + tst.Result.get_Measurement(intMeasCount).Description + (tst.Result.get_Measurement(intMeasCount).Key == "MAP"?"#":string.Empty) +"|";
                                        strPresets = strPresets + Convert.ToString(tst.Result.get_Measurement(intMeasCount).PresetValue) + " " + tst.Result.get_Measurement(intMeasCount).Unit + "|";
                                        object objLimitValue = null;
                                        if (iStandard != null)
                                        {
                                            objLimitValue = ((IMeasurement2)tst.Result.get_Measurement(intMeasCount)).GetLimitValue(iStandard, ELimitValueType.lvtHigh, (EGetValueFormatFlag)intRoundOffValue);
                                            if(Convert.ToString(objLimitValue) != null && objLimitValue != null && Convert.ToString(objLimitValue) != string.Empty)
                                            {
                                                strHighLimits = strHighLimits + Convert.ToString(objLimitValue) + "|";
                                            }
                                            else
                                            {
                                                strHighLimits = strHighLimits + string.Empty + "|";
                                            }
                                            objLimitValue = ((IMeasurement2)tst.Result.get_Measurement(intMeasCount)).GetLimitValue(iStandard, ELimitValueType.lvtLow, (EGetValueFormatFlag)intRoundOffValue);
                                            if (Convert.ToString(objLimitValue) != null && objLimitValue != null && Convert.ToString(objLimitValue) != string.Empty)
                                            {
                                                strLowLimits = strLowLimits + Convert.ToString(objLimitValue) + "|";
                                            }
                                            else
                                            {
                                                strLowLimits = strLowLimits + string.Empty + "|";
                                            }
                                        }
                                        else
                                        {
                                            strHighLimits = strHighLimits + string.Empty + "|";
                                            strLowLimits = strLowLimits + string.Empty + "|";
                                        }
                                    }
                                    strMeas = string.Empty;
                                    break;
                            }
                        }
                        else
                        {
                            this._tgTestGuide.IsDisplayMsg = true;
                        }
                    }
                }
                return (strCommands + "$" + strMeasCmds + "$" + intSeconds.ToString() + "$" + strPresets + "$" + strHighLimits + "$" + strLowLimits + "$");
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
                // On failure six empty fields are returned, keeping the '$' layout that callers
                // index into.
                return string.Empty + "$" + string.Empty + "$" + string.Empty + "$" + string.Empty + "$" + string.Empty + "$" + string.Empty + "$";
            }
        }
   
        /// <summary>
        /// Starts the first prepared step container (index 0 of _strValidStepIds): connects if
        /// needed, shows its descriptors, values, presets and limits, sends its commands and starts
        /// the guide's countdown. Repeat also calls this.
        /// </summary>
        private void RunStepContainerTest(TestGroup testGroup)
        {
            try{
                this._intStepContainerNumber = 0;

                //Fetching data
                ITestElement iteTestElement = null;
                if (this._strValidStepIds != string.Empty)
                {
                    if (this._strValidStepIds.Split('|').Length >= 1)
                    {
                        iteTestElement = ((ITestContainer)testGroup).FindElement(Convert.ToInt32(this._strValidStepIds.Split('|')[_intStepContainerNumber]));
                    }
                }

                bool boolResult = true;
                // Connect is called only while no step of the current run has connected yet.
                if (this._boolConnectionEstablished == false)
                {
                    boolResult = this._ProSimvComm.Connect(ref GlobalData.__strProSimProfile, true);
                }
                if (boolResult)
                {
                    // DisplayMessage must return true for the step to start.
                    if (this._tgTestGuide.DisplayMessage())
                    {
                        this._boolConnectionEstablished = true;
                        this._ProSimvComm.IsAutoSequence = true;
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber + 1).ToString()));
                        object[] objPages1 = { 3, 4 };
                        this._tgTestGuide.axtwTestWiz.HighLightItem(ref objPages1);
                        this._ProSimvComm.IsTimerAnimation = true;
                        ((TestGroup)iteTestElement)._strMeasurementValues = this.UpdateMeasurementValues((ITestContainer)iteTestElement);
                        // The progress text is "1/N" with N = Split('|').Length - 1, so "5|9|"
                        // shows "1/2".
                        this._tgTestGuide.DisplayStepContainer(((TestGroup)iteTestElement)._strMeasurements + "$" + ((TestGroup)iteTestElement)._strMeasurementValues + "$" + ((TestGroup)iteTestElement)._strPresets + "$" + ((TestGroup)iteTestElement)._strHighLimits + "$" + ((TestGroup)iteTestElement)._strLowLimits, (this._intStepContainerNumber + 1) + "/" + (this._strValidStepIds.Split('|').Length - 1), iteTestElement.Info.Name, ((ITestElement)this).Info.Name);
                        // With a single step ("5|") 0 + 1 equals 1, so Repeat is offered at once.
                        if (this._intStepContainerNumber + 1 == this._strValidStepIds.Split('|').Length - 1)
                        {
                            this._tgTestGuide.RepeatTest();
                        }
                        // NIBPRUN=FALSE is sent before the step only when a step has started
                        // before and the link has no error, which here means on Repeat.
                        if (((TestGroup)iteTestElement)._strStepCommands.Contains("NIBPRUN") && this._boolStarted == true && !this._ProSimvComm.CommError)
                        {
                            this._ProSimvComm.SendCommand("NIBPRUN=FALSE", "NIBPRUN=FALSE".Length);
                        }
                        this._tgTestGuide.EnableStopButtons(false);
                        // Commands go out with duration -1; the guide's own timer uses the step's
                        // summed seconds instead.
                        this._ProSimvComm.RunTest(((TestGroup)iteTestElement)._strStepCommands, -1, this._boolStart);
                        this._tgTestGuide.EnableStopButtons(true);
                        if (!this._ProSimvComm.CommError)
                        {
                            this._tgTestGuide.StartTimer(((TestGroup)iteTestElement)._intSeconds);
                        }
                        this._strInstrumentInfo = GlobalData.__strProSimProfile;
                    }
                    else
                    {
                        // Test to be stopped!
                        this.DisConnectComVTI();
                    }
                }
                else
                {
                    // A failed connect ends the run either way; the not-found message appears only
                    // when the link showed no UI of its own.
                    if (this._ProSimvComm.IsUIDisplay == false)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalClasses.Translate("20751::Please check that ProSim @ is connected and powered ON").Replace('@', '8'), GlobalClasses.Translate("20770::Instrument not found"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this._boolStopTest = true;
                        this._boolUpdateResult = false;
                        DisConnectComVTI();
                    }
                    else
                    {
                        this._boolStopTest = true;
                        this._boolUpdateResult = false;
                        DisConnectComVTI();
                        return;
                    }
                }
                // After the start the step's result and then this group's are updated; on a
                // communication error the run is ended instead.
                if (iteTestElement != null)
                {
                    if (iteTestElement.Result != null)
                    {
                        ((ResultTestGroup)iteTestElement.Result).UpdateResult((ITestContainer)iteTestElement, this._itsSetup.SelectedStandards);                        
                    }
                }
                if (this._ProSimvComm != null)
                {
                    if (this._ProSimvComm.CommError == false)
                    {
                        this._rtgResult.UpdateResult(testGroup, this._itsSetup.SelectedStandards);
                    }
                    else
                    {
                        DisConnectComVTI();
                    }
                }
            }
            catch (Exception ex){
            if (ex.Source != "Ansur-Wifi-Utility"){
            MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            }
                }
            }

        /// <summary>
        /// Lists the current values of the step container's tests as '|'-terminated text, in
        /// _strElementIDs order. IDs are searched from this group down, and the loop stops before
        /// the empty part after the trailing comma. Tests 260, 300 and 800 give only their first
        /// measurement's value.
        /// </summary>
        private string UpdateMeasurementValues(ITestContainer itc)
        {
            try
            {
                string strValues = string.Empty;
                for (int intIndex = 0; intIndex < ((TestGroup)itc)._strElementIDs.Split(',').Length - 1; intIndex++)
                {
                    ITestElement ite = ((ITestContainer)this).FindElement(Convert.ToInt32(((TestGroup)itc)._strElementIDs.Split(',')[intIndex]));
                    if (ite != null)
                    {
                        switch (ite.TestID)
                        {
                            case 260:
                            case 300:
                            case 800:
                                if (ite.Result != null)
                                {
                                    strValues = strValues + Convert.ToString(ite.Result.get_Measurement(1).value) + "|";
                                }
                                break;
                            default:
                                for (int intMeasCount = 1; intMeasCount <= ite.Result.MeasurementCount; intMeasCount++)
                                {
                                    strValues = strValues + Convert.ToString(ite.Result.get_Measurement(intMeasCount).value) + "|";
                                }
                                break;
                        }
                    }
                }
               return strValues;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Applies '|'-separated readings to every leaf under itc in tree order, with intMeasCount
        /// the position shared across the recursion. For a 300 test followed by a test with two
        /// measurements, "Pass|12|34" sets Pass on the first, 12 and 34 on the second, and leaves
        /// the position at 3.
        /// </summary>
        private void UpdateMeasurementData(ITestContainer itc, string strData, ref int intMeasCount)
        {
            try
            {                
                foreach (ITestElement tst in itc)
                {
                    if (tst is ITestContainer)
                    {
                        this.UpdateMeasurementData((ITestContainer)tst, strData, ref intMeasCount);
                        ((ResultTestGroup)((ITestElement)itc).Result).UpdateResult(itc, this._itsSetup.SelectedStandards);
                    }
                    else
                    {
                        switch (tst.TestID)
                        {
                            case 260:
                            case 300:
                            case 730:
                            case 800:
                                // Tests 260, 300, 730 and 800 take one token: "Pass" passes,
                                // anything else fails, and the token becomes the measured value.
                                if (strData.Split('|')[intMeasCount] == "Pass")
                                {
                                    ((MeasurementData)tst.Result.get_Measurement(1)).Status = EResultStatus.ersPass;
                                }
                                else
                                {
                                    ((MeasurementData)tst.Result.get_Measurement(1)).Status = EResultStatus.ersFail;
                                }
                                ((MeasurementData)tst.Result.get_Measurement(1)).Value = strData.Split('|')[intMeasCount];
                                ((ResultData)tst.Result).UpdateStatus(tst, this._itsSetup.SelectedStandards, false);
                                intMeasCount++;
                                break;
                            default:
                                for (int intMeasureCount = 1; intMeasureCount <= tst.Result.MeasurementCount; intMeasureCount++)
                                {
                                    ((MeasurementData)tst.Result.get_Measurement(intMeasureCount)).Value = strData.Split('|')[intMeasCount];
                                    ((MeasurementData)tst.Result.get_Measurement(intMeasureCount)).UpdateValue = true;
                                    intMeasCount++;
                                }
                                ((ResultData)tst.Result).UpdateStatus(tst, this._itsSetup.SelectedStandards, false);
                                break;
                        }

                    }
                }
                ((ResultTestGroup)((ITestElement)itc).Result).UpdateResult(itc, this._itsSetup.SelectedStandards);
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Applies readings of the current step container in _strElementIDs order, one token per
        /// measurement; only test 260 treats its token as pass or fail. Each updated test is
        /// refreshed in the guide.
        /// </summary>
        private void UpdateMeasurementDataForTested(ITestContainer itc, string strData)
        {
            try
            {
                int intTestedCount = 0;
                    for (int intIndex=0;intIndex<((TestGroup)itc)._strElementIDs.Split(',').Length-1;intIndex++)
                    {
                        ITestElement ite = ((ITestContainer)this).FindElement(Convert.ToInt32(((TestGroup)itc)._strElementIDs.Split(',')[intIndex]));
                        if (ite != null)
                        {
                            switch(ite.TestID)
                            {
                                case 260:
                                    if (strData.Split('|')[intTestedCount] == "Pass")
                                    {
                                        ((MeasurementData)ite.Result.get_Measurement(1)).Status = EResultStatus.ersPass;
                                    }
                                    else
                                    {
                                        ((MeasurementData)ite.Result.get_Measurement(1)).Status = EResultStatus.ersFail;
                                    }
                                    ((MeasurementData)ite.Result.get_Measurement(1)).Value = strData.Split('|')[intTestedCount];
                                    ((ResultData)ite.Result).UpdateStatus(ite, this._itsSetup.SelectedStandards, false);
                                    this._tgTestGuide.UpdateMeasurementsInResult(ite);
                                    intTestedCount++;
                                    break;
                                    default:
                                    for (int intMeasureCount = 1; intMeasureCount <= ite.Result.MeasurementCount; intMeasureCount++)
                                    {
                                        ((MeasurementData)ite.Result.get_Measurement(intMeasureCount)).Value = strData.Split('|')[intTestedCount];
                                        ((MeasurementData)ite.Result.get_Measurement(intMeasureCount)).UpdateValue = true;
                                        intTestedCount++;
                                    }
                                    ((ResultData)ite.Result).UpdateStatus(ite, this._itsSetup.SelectedStandards, false);
                                    this._tgTestGuide.UpdateMeasurementsInResult(ite);
                                    break;
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Previous during a guide run. In step-container mode the 0-based index moves back, never
        /// below 0, and that step is shown and run again. In the auto-sequence path the 1-based
        /// index stays at 1 or above, the instrument is stepped back and the banner updated.
        /// </summary>
        private void _tgTestGuide_MovePrevious(object sender, EventArgs e)
        {
            try
            {
                if (this._tgTestGuide.IsStepExecution == true)
                {
                    this._intStepContainerNumber--;
                    if (this._intStepContainerNumber < 0)
                    {
                        this._intStepContainerNumber = 0;
                    }
                    ITestElement objContainer = null;
                    objContainer = ((ITestContainer)this).FindElement(Convert.ToInt32(this._strValidStepIds.Split('|')[_intStepContainerNumber]));
                    this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber + 1).ToString()));
                    ((TestGroup)objContainer)._strMeasurementValues = this.UpdateMeasurementValues((ITestContainer)objContainer);
                    this._tgTestGuide.DisplayStepContainer(((TestGroup)objContainer)._strMeasurements + "$" + ((TestGroup)objContainer)._strMeasurementValues + "$" + ((TestGroup)objContainer)._strPresets + "$" + ((TestGroup)objContainer)._strHighLimits + "$" + ((TestGroup)objContainer)._strLowLimits, (this._intStepContainerNumber + 1) + "/" + ((ITestContainer)this).Count, objContainer.Info.Name, ((ITestElement)this).Info.Name);
                    this._tgTestGuide.EnableStopButtons(false);
                    // NIBPRUN=FALSE is sent before a step whose commands use NIBPRUN, unless the
                    // link has an error.
                    if (((TestGroup)objContainer)._strStepCommands.Contains("NIBPRUN") && !this._ProSimvComm.CommError)
                    {
                        this._ProSimvComm.SendCommand("NIBPRUN=FALSE", "NIBPRUN=FALSE".Length);
                    }
                    this._ProSimvComm.RunTest(((TestGroup)objContainer)._strStepCommands, -1, this._boolStart);
                    this._tgTestGuide.EnableStopButtons(true);
                    if (!this._ProSimvComm.CommError)
                    {
                        this._tgTestGuide.StartTimer(((TestGroup)objContainer)._intSeconds);
                    }
                    else
                    {
                        // A communication error ends the run.
                        this.DisConnectComVTI();
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, this._boolUpdateResult);
                    }
                }
                else
                {                    
                    this._intStepContainerNumber--;
                    if (this._intStepContainerNumber< 1)
                    {
                            this._intStepContainerNumber = 1;
                    }
                    if (this._ProSimvComm != null)
                    {
                        // Wireless: polling is paused, pending UI events are processed and half a
                        // second passes; _flag is cleared so the next tick reads the instrument
                        // afresh. The step command is sent only outside the last second of a step.
                        if (this._ProSimvComm.IsWireless)
                        {
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Stop();
                            }
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            _flag = false;
                            if (!_isClickDisabled)
                            {
                                this._ProSimvComm.MovePreviousStep();
                            }
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Start();
                            }
                        }
                        else
                        {
                            this._ProSimvComm.MovePreviousStep();
                        }
                        ((TestGroup)(this._itcContainer.get_item(this._intStepContainerNumber)))._boolStepExecuted = true;
                    }
                    if (this._itcContainer != null)
                    {
                        // The banner shows the step's name, the repeat flag and "index/NoOfSteps".
                        this._tgTestGuide.BannerText(this._itcContainer.get_item(this._intStepContainerNumber).Info.Name, this._boolSeqRepeat, this._intStepContainerNumber + "/" + this._intNoOfSteps);
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber).ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                   
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Next during a guide run; the index is raised before either branch. In step-container
        /// mode the next prepared step is shown and run, and reaching the last one enables Stop
        /// Step and Repeat. In the auto-sequence path, while the index is within the step total,
        /// the banner moves on and the instrument is stepped forward.
        /// </summary>
        private void _tgTestGuide_MoveNext(object sender, EventArgs e)
        {
            try
            {
                this._intStepContainerNumber++;
                if (this._tgTestGuide.IsStepExecution == true)
                {
                    // For "5|9|" moving to index 1 gives 1 + 1 == 2, the last step.
                    if (this._intStepContainerNumber + 1 == this._strValidStepIds.Split('|').Length - 1)
                    {
                        this._tgTestGuide.EnableStopStep = true;
                        this._tgTestGuide.RepeatTest();
                    }
                    ITestElement objContainer = null;
                    objContainer = ((ITestContainer)this).FindElement(Convert.ToInt32(this._strValidStepIds.Split('|')[_intStepContainerNumber]));
                    this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber + 1).ToString()));
                    ((TestGroup)objContainer)._strMeasurementValues = this.UpdateMeasurementValues((ITestContainer)objContainer);
                    this._tgTestGuide.DisplayStepContainer(((TestGroup)objContainer)._strMeasurements + "$" + ((TestGroup)objContainer)._strMeasurementValues + "$" + ((TestGroup)objContainer)._strPresets + "$" + ((TestGroup)objContainer)._strHighLimits + "$" + ((TestGroup)objContainer)._strLowLimits,(this._intStepContainerNumber + 1) + "/" + (this._strValidStepIds.Split('|').Length - 1), objContainer.Info.Name, ((ITestElement)this).Info.Name);
                    this._tgTestGuide.EnableStopButtons(false);
                    if (((TestGroup)objContainer)._strStepCommands.Contains("NIBPRUN") && !this._ProSimvComm.CommError)
                    {
                        this._ProSimvComm.SendCommand("NIBPRUN=FALSE", "NIBPRUN=FALSE".Length);
                    }
                    this._ProSimvComm.RunTest(((TestGroup)objContainer)._strStepCommands, -1, this._boolStart);
                    this._tgTestGuide.EnableStopButtons(true);
                    if (!this._ProSimvComm.CommError)
                    {
                        this._tgTestGuide.StartTimer(((TestGroup)objContainer)._intSeconds);
                    }
                    else
                    {
                        this.DisConnectComVTI();
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, this._boolUpdateResult);
                    }
                }
                else
                {
                    // Repeat becomes available on the last container when the profile asked for
                    // repetition.
                    if (this._intStepContainerNumber == ((ITestContainer)this).Count && this._boolSeqRepeat == true)
                    {
                        this._tgTestGuide.RepeatTest();
                    }
                    if (this._intStepContainerNumber <= _totalStepCount && this._itcContainer != null)
                    {
                        this._tgTestGuide.BannerText(this._itcContainer.get_item(this._intStepContainerNumber).Info.Name, this._boolSeqRepeat, this._intStepContainerNumber + "/" + this._intNoOfSteps);
                        this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber).ToString()));
                        if (this._ProSimvComm != null)
                        {
                            if (this._ProSimvComm.IsWireless)
                            {
                                if (this._tmTimer != null)
                                {
                                    this._tmTimer.Stop();
                                }
                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(500);
                                _flag = false;
                                if (!_isClickDisabled)
                                {
                                    this._ProSimvComm.MoveNextStep();
                                }
                                if (this._tmTimer != null)
                                {
                                    this._tmTimer.Start();
                                }

                            }
                            else
                            {
                                this._ProSimvComm.MoveNextStep();
                            }
                            ((TestGroup)(this._itcContainer.get_item(this._intStepContainerNumber)))._boolStepExecuted = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Stop Step goes to the one-argument Stop overload.
        /// </summary>
        private void _tgTestGuide_StopStep(object sender, EventArgs e)
        {
            this.TestGuide_StopTest(sender);
        }

        /// <summary>
        /// Records final data and asks for the summary window.
        /// </summary>
        private void _tgTestGuide_StopStepStatus(object sender, EventArgs e)
        {
            this._tgTestGuide.EnterFinalData(this._boolAbort);
            this._boolLastStep = true;
        }

        /// <summary>
        /// Readings from the guide. In step-container mode they go to the current step's tests;
        /// otherwise they are spread over the containers of _itcContainer in order, and each
        /// container's status is then recomputed.
        /// </summary>
        private void _tgTestGuide_UpdateData(object sender, AnsurProSimVti.EventArguments e)
        {
            try
            {
                if (this._tgTestGuide.IsStepExecution == true)
                {
                    ITestElement objContainer = null;
                    objContainer = ((ITestContainer)this).FindElement(Convert.ToInt32(this._strValidStepIds.Split('|')[_intStepContainerNumber]));
                    this.UpdateMeasurementDataForTested((ITestContainer)objContainer, e.Value);
                }
                else
                {
                    int intMeasCount = 0;
                    foreach (ITestElement itee in this._itcContainer)
                    {
                        if (itee is TestGroup)
                        {
                            this.UpdateMeasurementData((ITestContainer)itee, e.Value, ref intMeasCount);
                            ((ResultTestGroup)itee.Result).Status = this.UpdateResultStatus((ITestContainer)itee);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Ends a guide run: sends NIBPRUN=FALSE if the current step uses it, stops the guide
        /// timer, enters final data when the last step was reached without a communication error,
        /// hides the run controls, puts the instrument in local and disconnects, then recomputes
        /// and shows this group's status.
        /// </summary>
        internal void DisConnectComVTI()
        {
            try
            {
                if (this._ProSimvComm != null)
                {
                    if (this._ProSimvComm.CommError)
                    {
                        this._boolUpdateResult = false;
                    }
                    if (this._strValidStepIds != string.Empty)
                    {
                        if (this._strValidStepIds.Split('|').Length >= 1)
                        {
                            ITestElement ite = ((ITestContainer)this).FindElement(Convert.ToInt32(this._strValidStepIds.Split('|')[this._intStepContainerNumber]));
                            if (((TestGroup)ite)._strStepCommands.Contains("NIBPRUN"))
                            {
                                this._ProSimvComm.SendCommand("NIBPRUN=FALSE", "NIBPRUN=FALSE".Length);
                            }
                        }
                    }
                    this._tgTestGuide.StopTimer();
                    if (this._tgTestGuide.IsStepExecution == false)
                    {
                        // Outside step-container mode final data is entered when the index equals
                        // the group's Count.
                        if (this._intStepContainerNumber == ((ITestContainer)this).Count && !this._ProSimvComm.CommError)
                        {
                            this._tgTestGuide.EnterFinalData(this._boolAbort);
                        }
                    }
                    else
                    {
                        // In step-container mode the last step is index Split('|').Length - 2, so
                        // for "5|9|" it is index 1.
                        if (this._intStepContainerNumber + 1 == this._strValidStepIds.Split('|').Length - 1 && !this._ProSimvComm.CommError)
                        {
                            this._tgTestGuide.EnterFinalData(this._boolAbort);
                            this._ProSimvComm.PutInLocal();
                        }
                    }
                    this._tgTestGuide.HideControl();
                    if (GlobalData.__strProSimProfile != string.Empty)
                    {
                        this._tgTestGuide.EnableDisConnection(true);
                    }
                    else
                    {
                        this._tgTestGuide.EnableDisConnection(false);
                    }
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.PutInLocal();
                        this._ProSimvComm.DisConnect();                   
                    }   
                    
                    //MovePage highlight
                    this._tgTestGuide.axtwTestWiz.HighLightAll(true);

                    //Updating Status bar and Tree,data panel etc.                    
                    this._rtgResult.Status = this.UpdateResultStatus(this);
                    this._tgTestGuide.ShowTestResult(this._rtgResult);
                    this._tgTestGuide.UpdateStatusBar(this._rtgResult);
                    this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, this._boolUpdateResult);
                    if (this._rtgResult.Status == EResultStatus.ersNotDone)
                    {
                        this._tgTestGuide.EnableNext(false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Repeat: a step-container run starts its first step again; an auto sequence resets to
        /// step 1 and is stepped forward, with _flag cleared so the next tick reads afresh.
        /// </summary>
        private void _tgTestGuide_Repeat(object sender, EventArgs e)
        {
            if(this._tgTestGuide.IsStepExecution == true)
            {
                this.RunStepContainerTest(this);
            }
            else
            {
                this.RunAutoSequenceTest();
                if (this._ProSimvComm != null)
                {
                    this._ProSimvComm.MoveNextStep();
                    _flag = false;
                }
            }
        }

        /// <summary>
        /// Comma-terminated IDs of the leaves this step container covers.
        /// </summary>
        internal string ElementIDs
        {
            get { return this._strElementIDs; }
        }

        /// <summary>
        /// Aggregates child statuses: Fail sticks, otherwise the last child that is not NotDone
        /// decides. Pass, Fail, Pass gives Fail; Pass then Skipped gives Skipped; all NotDone gives
        /// NotDone. A nested group gets its computed status written back when that status is not
        /// NotDone. An exception returns the status reached so far.
        /// </summary>
        private EResultStatus UpdateResultStatus(ITestContainer itc)
        {
            EResultStatus eresStatus = EResultStatus.ersNotDone;
            EResultStatus eresTempStatus = eresStatus;
            try
            {
                foreach (ITestElement tst in itc)
                {
                    if (tst is TestGroup)
                    {
                        if (tst.Result != null)
                        {
                            eresTempStatus = this.UpdateResultStatus((ITestContainer)tst);
                            if (eresTempStatus != EResultStatus.ersNotDone)
                            {
                                if (eresStatus != EResultStatus.ersFail)
                                {
                                    eresStatus = eresTempStatus;
                                }
                                ((ResultTestGroup)tst.Result).Status = eresTempStatus;
                            }
                        }
                    }
                    else
                    {
                        if (tst.Result != null)
                        {
                            if (tst.Result.Status == EResultStatus.ersFail || tst.Result.Status == EResultStatus.ersPass || tst.Result.Status == EResultStatus.ersSkipped)                            {
                                if (tst.Result.Status != EResultStatus.ersNotDone)
                                {
                                    if (eresStatus != EResultStatus.ersFail)
                                    {
                                        eresStatus = tst.Result.Status;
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
            return eresStatus;
        }

        /// <summary>
        /// Recreates or adopts results for every direct child; groups reach their own children
        /// through their CreateResultObject.
        /// </summary>
        private void CreateResultObjectOfAll(bool boolReset)
        {
            try
            {
                foreach (ITestElement tst in (ITestContainer)this)
                {
                    if (tst is TestGroup)
                    {
                        ((TestGroup)tst).CreateResultObject(boolReset);
                    }
                    else if (tst is TestSingle)
                    {
                        ((TestSingle)tst).CreateResultObject(boolReset);
                    }
                }
            }
            catch
            {
            }
        }

        private void CreateResultObjectOfAll(bool boolReset, ITestContainer itc)
        {
            try
            {
                foreach (ITestElement tst in itc)
                {
                    if (tst is TestGroup)
                    {
                        ((TestGroup)tst).CreateResultObject(boolReset);
                    }
                    else if (tst is TestSingle)
                    {
                        ((TestSingle)tst).CreateResultObject(boolReset);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets to step 1 and shows its status text and banner; _itcContainer must be set.
        /// </summary>
        private void RunAutoSequenceTest()
        {
            try
            {
                this._intStepContainerNumber = 1;
                this._tgTestGuide.ShowStatusText(GlobalClasses.Translate("20759::Step @ in progress, please wait...").Replace("@", (this._intStepContainerNumber).ToString()));
                this._tgTestGuide.BannerText(this._itcContainer.get_item(this._intStepContainerNumber).Info.Name, this._boolSeqRepeat, this._intStepContainerNumber + "/" + this._intNoOfSteps);
            }
            catch (Exception ex)
            {
                if (ex.Source != "Ansur-Wifi-Utility")
                {
                    
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns the '|'-terminated descriptor list of a container's direct children as shown for
        /// an auto sequence. Tests 260, 300 and 800 give one descriptor marked '@', the others one
        /// per measurement with MAP marked '#', and each test's first descriptor is prefixed with
        /// TestParam or TestType and a backslash.
        /// </summary>
        private string CollectMeasurementValues(ITestContainer itc)
        {
            try
            {
                string strDesc = string.Empty;
                string strTestparam = string.Empty;
                foreach (ITestElement tst in itc)
                {
                    if (tst.Info.TestParam != string.Empty)
                    {
                        strTestparam = tst.Info.TestParam + "\\";
                    }
                    else
                    {
                        strTestparam = tst.Info.TestType + "\\";
                    }
                    if (tst != null)
                    {
                        switch (tst.TestID)
                        {
                            case 260:
                            case 300:
                            case 800:
                                strDesc = strDesc + strTestparam + tst.Result.get_Measurement(1).Description + "@|";
                                break;
                            default:
                                for (int intMeasCount = 1; intMeasCount <= tst.Result.MeasurementCount; intMeasCount++)
                                {
                                    if (intMeasCount != 1)
                                    {
                                        strTestparam = string.Empty;
                                    }

                                    strDesc = strDesc + strTestparam + tst.Result.get_Measurement(intMeasCount).Description + (tst.Result.get_Measurement(intMeasCount).Key == "MAP"?"#":string.Empty) + "|";
                                }
                                strTestparam = string.Empty;
                                break;
                        }
                    }
                }
                return (strDesc);
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Set by MakeCommands on child groups that received commands.
        /// </summary>
        internal bool IsValidStep
        {
            get { return this._boolValidStep; }
            set { this._boolValidStep = value; }
        }

        internal bool IsValidStopLastStep
        {
            get { return this._boolIsStopLastStep; }
            set { this._boolIsStopLastStep = value; }
        }

        /// <summary>
        /// Lets internal code read or replace the instrument link of the current run.
        /// </summary>
        internal ProSimVti ProSimVtiForStep
        {
            get { return this._ProSimvComm; }
            set { this._ProSimvComm = value; }
        }

        private void GetProperTestElement(ref int intStepNumber)
        {
            for (int intIndex = intStepNumber; intIndex < ((ITestContainer)this).Count; intIndex++)
            {
                if (((ITestContainer)this).get_item(intIndex) is TestGroup)
                {
                    if (((TestGroup)((ITestContainer)this).get_item(intIndex))._boolValidStep==true)
                    {
                        intStepNumber = intIndex;
                        break;
                    }
                }
            }
        }

        private int StepCount()
        {
            int intStepcount = 0;
            for (int intIndex = 1; intIndex < ((ITestContainer)this).Count; intIndex++)
            {
                if (((ITestContainer)this).get_item(intIndex) is TestGroup)
                {
                    if (((TestGroup)((ITestContainer)this).get_item(intIndex))._boolValidStep == true)
                    {
                        intStepcount++;
                    }
                }
            }
            return intStepcount;
        }
        /// <summary>
        /// True when MakeCommands found a single test directly under this group.
        /// </summary>
        internal bool DisplayMsg
        {
            get
            {
                return this._boolDisplayMsg;
            }
        }

        /// <summary>
        /// One-argument Stop used by Stop Step; it repeats the logic of the two-argument Stop
        /// handler.
        /// </summary>
        private void TestGuide_StopTest(object sender)
        {
            if (this._tgTestGuide.IsStepExecution == false)
            {
                this._tgTestGuide.axtwTestWiz.HighLightAll(true);
                if (this._intStepNumber == 0)
                {
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.Abort();
                    }
                    this._boolStopTest = true;
                }
                else
                {
                    if (this._boolNormalAutoSequence == false)
                    {
                        bool boolResults = false;
                        foreach (TestGroup testElements in this._itcContainer)
                        {
                            if (testElements._boolStepExecuted == false)
                            {
                                boolResults = true;
                                break;
                            }
                        }
                        if (boolResults == false)
                        {
                            this._tgTestGuide.EnterFinalData(this._boolAbort);
                            this._boolLastStep = true;
                            this._tgTestGuide.Hide();
                            if (this._boolAbort != true)
                            {
                                this._itsSetup.Action = ETestAction.etaMoveNext;
                            }
                        }
                        else
                        {
                            this._ProSimvComm.PauseStep();
                            //View window when stop test is in middle of test.
                            if (this._tmTimer != null)
                            {
                                this._tmTimer.Stop();
                            }
                            if (DialogResult.Yes == MessageBox.Show(GlobalClasses.Translate("20767::All steps in the Autosequence are not executed. Do you like to Abort execution?"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                this._boolFirstStep = true;
                                this._tgTestGuide.Hide();

                            }
                            else
                            {
                                this._ProSimvComm.ContinueStep();
                                if (this._tmTimer != null)
                                {
                                    this._tmTimer.Start();
                                }
                                this._tgTestGuide.EnableStopButton(true);
                                return;
                            }
                        }
                        this._boolStartStep = false;
                        this._boolStopStep = true;
                        this._tgTestGuide.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                        if (this._tmTimer != null)
                        {
                            this._tmTimer.Stop();
                            this._tmTimer = null;
                        }

                        if (this._ProSimvComm != null)
                        {
                            this._ProSimvComm.StopStep();
                            this._ProSimvComm.DisConnect();
                            object[] infoText = LanguageConstants.GetInfoText(0);
                            this._tgTestGuide.axtwTestWiz.Initialize(ref infoText);
                        }
                    }
                    if (this._ProSimvComm != null)
                    {
                        this._ProSimvComm.Abort();
                    }
                }
            }
            else
            {
                this.DisConnectComVTI();
            }
        }
    }
}
