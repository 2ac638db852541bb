/*
 * Hosts one ProSim test element, or a group of them, in a modal window with an instructions pane,
 * a wizard panel, a result control and a toolbar. Perform drives a run: Initialize picks the
 * result control and sets up the toolbar, EnableStartButton searches for a runnable test,
 * ValidateAutoSequence checks the steps, and then ShowDialog blocks until the window closes.
 * Toolbar clicks go through ProcessBtn, which raises internal events for the owning code to
 * handle. That code then calls back the Enable*, Display* and timer methods to update buttons and
 * results. ClearObjects releases the controls after a run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using Ansur_Wifi_Utility;


namespace AnsurProSimPlugIn
{
    public partial class TestGuide : Form
    {
        /// <summary>
        /// Custom tools-menu IDs. They are cast to the toolbar's button-ID enum so get_Button can
        /// address the menu entries that Initialize and AddZeroPresureMenuItem add.
        /// </summary>
        private const int BTN_DISCONNECT = 1100;
        private const int BTN_DISCONNECT_WL = 1101;
        private const int BTN_ZERO_PRESS = 1200;
        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Set after the first Dispose so that later calls do nothing.
        /// </summary>
        private bool fDisposed;
        private AxrenmeLia.AxXTgContentPane axtgCPane;
        public AxansurView.AxXTestWizard axtwTestWiz;
        private RichTextBox rtbEdit;
        private AxrenmeLia.AxXTgToolbar axtgToolbar;
        /// <summary>
        /// Element passed to Initialize. DisableAutoSeqButtons, DisplayMessage,
        /// ValidateAutoSequence and the standards handler read it, and ClearObjects sets it to
        /// null.
        /// </summary>
        private AnsurTypeLib.ITestElement _iteMainElement;
        /// <summary>
        /// The same object as _ctlResult, seen through IProSimResults. Initialize assigns both, so
        /// both result control types must implement that interface.
        /// </summary>
        private IProSimResults _iProSimResult;
        /// <summary>
        /// Holds a TestPassFail or a ResultView, depending on the test ID. Most forwarding methods
        /// act only when it is a ResultView and do nothing otherwise.
        /// </summary>
        private Control _ctlResult;
        /// <summary>
        /// Set by CheckProSimView. This class only ever sets it to true.
        /// </summary>
        private bool _boolProSimView;
        /// <summary>
        /// Set to true by ValidateAutoSequence when the main container has a TestGroup child. When
        /// it is true, clicking Start disables the Start button.
        /// </summary>
        private bool _boolStepExecution;
        /// <summary>
        /// True after ValidateAutoSequence finds group steps but none of them is valid.
        /// DisplayMessage then refuses to run.
        /// </summary>
        private bool _boolNotValidSteps;
        /// <summary>
        /// Re-entry guard around StartTest. It is true only while StartTest handlers run, which is
        /// what lets DisplayMessage know it is being called from a Start click.
        /// </summary>
        private bool _boolStartClicked;
        /// <summary>
        /// Re-entry guard around StopTest in ProcessBtn.
        /// </summary>
        private bool _boolStopClicked;
        private bool _boolDisplayMsg;
        /// <summary>
        /// True when the element or its subtree contains the zero-pressure test, meaning the Zero
        /// Pressure menu entry exists and must be toggled around Start and Stop.
        /// </summary>
        private bool _boolZeroPresure;
        private bool _IsStopStepClick;

        /// <summary>
        /// Raised from ProcessBtn when Abort is clicked and the core's QueryAbortTest confirms.
        /// </summary>
        internal event EventHandler AbortTest;

        internal event EventHandler NA;

        /// <summary>
        /// Raised by the Next button, and also by an accelerator-triggered Start while Next is
        /// enabled.
        /// </summary>
        internal event EventHandler NextTest;

        internal event EventHandler Previous;

        internal event EventHandler Skip;

        /// <summary>
        /// Raised from ProcessBtn on Start, and from Perform when the step element reports that it
        /// has already started.
        /// </summary>
        internal event EventHandler StartTest;

        internal event EventHandler StepTest;

        /// <summary>
        /// Raised by the Stop button and also by the result view's StopStep event through
        /// TestGuide_StopStep.
        /// </summary>
        internal event EventHandler StopTest;

        /// <summary>
        /// Raised when a row or column is clicked in the result control; InitTGWizard wires those
        /// clicks.
        /// </summary>
        internal event EventHandler ChangeStatus;

        /// <summary>
        /// Relayed from ResultView.MoveNext with the original sender.
        /// </summary>
        internal event EventHandler MoveNext;

        internal event EventHandler MovePrevious;

        /// <summary>
        /// Relayed from ResultView.UpdateData without change.
        /// </summary>
        internal event EventHandler<AnsurProSimVti.EventArguments> UpdateData;

        internal event EventHandler Repeat;

        internal event EventHandler StopStep;

        internal event EventHandler StopStepStatus;

        /// <summary>
        /// The guard flag makes repeated Dispose calls safe. Child components are disposed only on
        /// the explicit (disposing) path, while base.Dispose runs on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.fDisposed)
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
                // Set after the base call, so a second call skips everything, including
                // base.Dispose.
                this.fDisposed = true;
            }
        }

        /// <summary>
        /// Builds the content pane, wizard, read-only rich text box and bottom-docked toolbar, and
        /// restores each ActiveX control's state from the form's resources. The BeginInit/EndInit
        /// calls bracket all property setting. Layout is suspended until the end. The ButtonClick
        /// handler wired here is empty; the constructor adds the handler that does the work.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TestGuide));
            this.axtgCPane = new AxrenmeLia.AxXTgContentPane();
            this.axtwTestWiz = new AxansurView.AxXTestWizard();
            this.rtbEdit = new RichTextBox();
            this.axtgToolbar = new AxrenmeLia.AxXTgToolbar();
            ((ISupportInitialize)(this.axtgCPane)).BeginInit();
            ((ISupportInitialize)(this.axtwTestWiz)).BeginInit();
            ((ISupportInitialize)(this.axtgToolbar)).BeginInit();
            base.SuspendLayout();
            this.axtgCPane.Enabled = true;
            this.axtgCPane.Location = new Point(0, 1);
            this.axtgCPane.Name = "axtgCPane";
            this.axtgCPane.OcxState = (AxHost.State) resources.GetObject("axtgCPane.OcxState");
            this.axtgCPane.Size = new Size(0x250, 0x161);
            this.axtgCPane.TabIndex = 6;
            this.axtwTestWiz.Enabled = true;
            this.axtwTestWiz.Location = new Point(0x18d, 12);
            this.axtwTestWiz.Name = "axtwTestWiz";
            this.axtwTestWiz.OcxState = (AxHost.State) resources.GetObject("axtwTestWiz.OcxState");
            this.axtwTestWiz.Size = new Size(0xb5, 0xc1);
            this.axtwTestWiz.TabIndex = 7;
            this.rtbEdit.BackColor = Color.White;
            this.rtbEdit.Location = new Point(0x40, 0x2c);
            this.rtbEdit.Name = "rtbEdit";
            this.rtbEdit.ReadOnly = true;
            this.rtbEdit.Size = new Size(0x44, 0x57);
            this.rtbEdit.TabIndex = 8;
            this.rtbEdit.Text = "";
            this.axtgToolbar.Dock = DockStyle.Bottom;
            this.axtgToolbar.Enabled = true;
            this.axtgToolbar.Location = new Point(0, 0x15f);
            this.axtgToolbar.Name = "axtgToolbar";
            this.axtgToolbar.OcxState = (AxHost.State) resources.GetObject("axtgToolbar.OcxState");
            this.axtgToolbar.Size = new Size(0x250, 0x2a);
            this.axtgToolbar.TabIndex = 9;
            this.axtgToolbar.ButtonClick += new AxrenmeLia.__XTgToolbar_ButtonClickEventHandler(this.axtgToolbar_ButtonClick_1);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x250, 0x189);
            base.Controls.Add(this.axtgToolbar);
            base.Controls.Add(this.rtbEdit);
            base.Controls.Add(this.axtwTestWiz);
            base.Controls.Add(this.axtgCPane);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Location = new Point(4, 0x17);
            base.Name = "TestGuide";
            base.RightToLeft = RightToLeft.No;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "TestGuide";
            base.Load += new EventHandler(this.TestGuide_Load);
            base.FormClosed += new FormClosedEventHandler(this.TestGuide_FormClosed);
            base.Resize += new EventHandler(this.TestGuide_Resize);
            ((ISupportInitialize)(this.axtgCPane)).EndInit();
            ((ISupportInitialize)(this.axtwTestWiz)).EndInit();
            ((ISupportInitialize)(this.axtgToolbar)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Forwards to the ResultView only; with a TestPassFail result control the call has no
        /// effect.
        /// </summary>
        internal void BannerText(string strStepDescription, bool boolRepeat, string strStep)
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).BannerText(strStepDescription, boolRepeat, strStep);
            }
        }

        /// <summary>
        /// Teardown after a run. Window settings are stored first, while the form handle is still
        /// valid, so that ApplyWindowSettings can restore them next time. The result control is
        /// then removed and disposed, the pane's views are detached, the pane is terminated, and
        /// the references are dropped. Any exception is shown in a message box instead of being
        /// rethrown.
        /// </summary>
        [STAThread]
        internal void ClearObjects()
        {
            try
            {
                this.axtgCPane.StoreWindowSettings(base.Handle.ToInt32());
                base.Controls.Remove(this._ctlResult);
                this._ctlResult.Dispose();
                this.axtgCPane.TestDetailsView = null;
                this.axtgCPane.ResultView = null;
                this.axtgCPane.Terminate();
                this._ctlResult = null;
                this._iProSimResult = null;
                this._iteMainElement = null;
                this._ctlResult = null;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Clears the data shown in the result view; a pass/fail control is left as is.
        /// </summary>
        internal void ClearResults()
        {
            try
            {
                if (this._ctlResult is ResultView)
                {
                    ((ResultView) this._ctlResult).ClearData();
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Passes elapsed seconds and the step name on to the result view.
        /// </summary>
        internal void DataValues(int intSeconds, string strStepName)
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).DataValues(intSeconds, strStepName);
            }
        }

        /// <summary>
        /// Gate checked before an autosequence runs. It returns false, after an error box, only
        /// when ValidateAutoSequence found group steps but none valid. Otherwise it returns true,
        /// first showing the list of discarded test kinds if Start is being processed and either
        /// flag asks for it.
        /// </summary>
        internal bool DisplayMessage()
        {
            if (this._boolNotValidSteps)
            {
                MessageBox.Show(GlobalClasses.Translate("20769::There is no valid test available in the step to execute the Autosequence"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Short-circuit order matters here. When _boolDisplayMsg is false, _iteMainElement is
            // cast to TestGroup, so during a Start click the main element must then be a group.
            // _boolStartClicked is true only inside ProcessBtn's StartTest call.
            if (this._boolStartClicked && (this._boolDisplayMsg || ((TestGroup) this._iteMainElement).DisplayMsg))
            {
                // Each translated line ends with a newline, so string.Concat yields one line per
                // condition.
                string[] textArray1 = new string[] { GlobalClasses.Translate("20760::Test elements under Autosequence, for the below conditions are discarded.\n"), GlobalClasses.Translate("20761::   1. More than one ProSim test elements under the same test group.\n"), GlobalClasses.Translate("20762::   2. IBP Cardiac Catheterization and Swan-Ganz test.\n"), GlobalClasses.Translate("20763::   3. Cardiac Output Simulation test.\n"), GlobalClasses.Translate("20764::   4. NIBP Leak, Pressure Relief, Pressure Source and Manometer tests.") };
                MessageBox.Show(string.Concat(textArray1), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return true;
        }

        /// <summary>
        /// Runs only in ProSim view. It disables NA and Skip and enables Previous, then adjusts for
        /// step elements. Step 1 disables Previous; any other step enables Next; a started test
        /// enables Next as well. Example: step 3, not started, gives Previous on and Next on. Step
        /// 1, not started, gives Previous off and leaves Next unchanged.
        /// </summary>
        internal void DisableAutoSeqButtons()
        {
            if (this._boolProSimView)
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNA).Enabled = false;
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonSkip).Enabled = false;
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonPrevious).Enabled = true;
                if (this._iteMainElement is ansurCore.IStepExe)
                {
                    if (((ansurCore._IStepExe) this._iteMainElement).StepNumber == 1)
                    {
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonPrevious).Enabled = false;
                    }
                    else
                    {
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNext).Enabled = true;
                    }
                    if (((ansurCore._IStepExe) this._iteMainElement).IsTestStarted)
                    {
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNext).Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the whole measurement string to the result view for display.
        /// </summary>
        internal void DisplayAllMeasurements(string strValues)
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).DisplayAllMeasurements(strValues);
            }
        }

        /// <summary>
        /// Forwards the step container values and descriptions to the result view.
        /// </summary>
        internal void DisplayStepContainer(string strValue, string strStep, string strStepDescription, string strAutoSeqDescription)
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).DisplayStepContainer(strValue, strStep, strStepDescription, strAutoSeqDescription);
            }
        }

        /// <summary>
        /// Shows or hides the result view's text box, reporting any exception in a message box.
        /// </summary>
        internal void DisplayTextBox(bool boolVisible)
        {
            try
            {
                if ((this._ctlResult != null) && (this._ctlResult is ResultView))
                {
                    ((ResultView) this._ctlResult).DisplayTextBox(boolVisible);
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Unlike the try-wrapped setters, this and the Stop setters below let toolbar exceptions
        /// reach the caller.
        /// </summary>
        internal void EnableAbortButton(bool boolEnable)
        {
            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonAbort).Enabled = boolEnable;
        }

        /// <summary>
        /// Toggles the Disconnect tools-menu entry through its custom ID cast to the button enum.
        /// </summary>
        [STAThread]
        internal void EnableDisConnection(bool boolEnable)
        {
            try
            {
                this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_DISCONNECT).Enabled = boolEnable;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        internal void EnableNext(bool boolEnable)
        {
            try
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNext).Enabled = boolEnable;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Sets the Previous button to disabled and takes no argument.
        /// </summary>
        [STAThread]
        internal void EnablePrevious()
        {
            try
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonPrevious).Enabled = false;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Keeps the toolbar's standards button and the result view's standards menu in the same
        /// state.
        /// </summary>
        [STAThread]
        internal void EnableStandards(bool boolEnable)
        {
            try
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStandardsSel).Enabled = boolEnable;
                if (this._ctlResult is ResultView)
                {
                    ((ResultView) this._ctlResult).DisplayStandardsMenu = boolEnable;
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        internal void EnableStart(bool boolEnable)
        {
            try
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = boolEnable;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Depth-first search for the first TestSingle under the container. For that test it
        /// recalculates coefficients, loads its info text into the wizard and enables Start. After
        /// each element, an enabled Start ends the loop, which unwinds the recursion. Because of
        /// this check, Start must already be disabled when the search begins, as Perform does;
        /// otherwise the loop ends after the first non-single element. With an empty container or
        /// no single tests, Start stays disabled.
        /// </summary>
        private void EnableStartButton(AnsurTypeLib.ITestContainer itcContainer)
        {
            try
            {
                foreach (AnsurTypeLib.ITestElement element in itcContainer)
                {
                    if (element is TestSingle)
                    {
                        object[] objInfoText = null;
                        // Coefficient calculation failures are ignored, so the wizard and Start
                        // button are still set up for that test.
                        try
                        {
                            ((ConfigurationData)element.Configuration).CalCoefficient();
                        }
                        catch { }
                        // The info text is looked up by test ID and passed by ref to the wizard.
                        objInfoText = LanguageConstants.GetInfoText(element.TestID);
                        this.axtwTestWiz.Initialize(ref objInfoText);
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = true;
                        break;
                    }
                    if (element is TestGroup)
                    {
                        // Recurses into sub-groups; the Start check below then stops the outer
                        // loop once a test has been found.
                        this.EnableStartButton((AnsurTypeLib.ITestContainer) element);
                    }
                    if (this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled)
                    {
                        break;
                    }
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        internal void EnableStepButton(bool boolEnable)
        {
            try
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStep).Enabled = boolEnable;
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        internal void EnableStopButton(bool boolEnable)
        {
            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStop).Enabled = boolEnable;
        }

        internal void EnableStopButtons(bool boolEnable)
        {
            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonAbort).Enabled = boolEnable;
            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStop).Enabled = boolEnable;
        }

        /// <summary>
        /// Ignored when no result control has been set up yet.
        /// </summary>
        internal void EnableUpdateResult(bool boolValue)
        {
            try
            {
                if (this._iProSimResult != null)
                {
                    this._iProSimResult.EnableResult = boolValue;
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Forwards the final-data flag to the result view.
        /// </summary>
        internal void EnterFinalData(bool boolFlag)
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).EnterFinalData(boolFlag);
            }
        }

        /// <summary>
        /// Backing flag shared with BoolStopSTep, which refreshes it from the result view.
        /// </summary>
        internal bool EnableStopStep
        {
            get
            {
                return this._IsStopStepClick;
            }
            set
            {
                this._IsStopStepClick = value;
            }
        }

        /// <summary>
        /// Returns the configuration's test-guide settings when the object is a ConfigurationData.
        /// Null, any other type or an exception gives null, which InitToolbar and ReInitToolbar
        /// treat as having no settings.
        /// </summary>
        [STAThread]
        private AnsurTypeLib.ITestGuideSettings GetTestGuideSettings(object objConfig)
        {
            try
            {
                if ((objConfig is ConfigurationData) && (objConfig != null))
                {
                    return ((ConfigurationData) objConfig).TestGuideConfiguration;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Hides the result view and re-enables Start; this has no effect with a pass/fail control.
        /// </summary>
        internal void HideControl()
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).HideControl();
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = true;
            }
        }

        /// <summary>
        /// Null elements are ignored. Otherwise the result view highlights the matching test name.
        /// </summary>
        internal void HighlightTest(AnsurTypeLib.ITestElement ite)
        {
            try
            {
                if ((ite != null) && (this._ctlResult is ResultView))
                {
                    ((ResultView) this._ctlResult).HighLightTestName(ite);
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Setup for one element; a null element leaves the form untouched. The test ID selects the
        /// result control: two IDs get a pass/fail control, all others get a ResultView whose
        /// events are relayed through this form. Tools-menu entries, the initial result or test
        /// tree, limits and standards are then applied. After that the pane, wizard and toolbar are
        /// initialised and the view flag is read. Called once per Perform, with null info text.
        /// </summary>
        [STAThread]
        internal void Initialize(AnsurTypeLib.ITestElement iteOwner, AnsurTypeLib.ITestSetup itsSetup, object[] objInfoText)
        {
            try
            {
                if (iteOwner != null)
                {
                    this._iteMainElement = iteOwner;
                    // The window caption comes from the core utilities, based on the element.
                    this.Text = ((ansurCore._GAnsurCoreUtils) GlobalData.Core).CreateTestGuideCaption(this._iteMainElement);
                    this.axtwTestWiz.Initialize(ref objInfoText);
                    // These two IDs get the pass/fail control with no event relays; InitTGWizard
                    // later wires its ItemClicked event.
                    switch (iteOwner.TestID)
                    {
                        case 260:
                        case 740:
                            this._ctlResult = new TestPassFail();
                            break;

                        default:
                            this._ctlResult = new ResultView();
                            ((ResultView) this._ctlResult).StandardsChanged += new EventHandler<AnsurProSimVti.EventArguments>(this.TestGuide_StandardsChanged);
                            ((ResultView) this._ctlResult).MoveNext += new EventHandler(this.TestGuide_MoveNext);
                            ((ResultView) this._ctlResult).MovePrevious += new EventHandler(this.TestGuide_MovePrevious);
                            ((ResultView) this._ctlResult).UpdateData += new EventHandler<AnsurProSimVti.EventArguments>(this.TestGuide_UpdateData);
                            ((ResultView) this._ctlResult).Repeat += new EventHandler(this.TestGuide_Repeat);
                            ((ResultView) this._ctlResult).StopStep += new EventHandler(this.TestGuide_StopStep);
                            ((ResultView) this._ctlResult).StopStepStatus += new EventHandler(this.TestGuide_StopStepStatus);
                            break;
                    }
                    // Zero Pressure is added before Disconnect, so it appears first in the tools
                    // menu when present.
                    this.AddZeroPresureMenuItem(iteOwner);
                    this.axtgToolbar.AddToolsMenu(BTN_DISCONNECT, "Disconnect instrument");
                    // Disconnect is enabled only while a ProSim profile string is stored;
                    // ProcessBtn clears it on Disconnect.
                    this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_DISCONNECT).Enabled = GlobalData.__strProSimProfile != string.Empty;
                    this._iProSimResult = (IProSimResults) this._ctlResult;
                    // For ID 100 the element is shown as a tree of its child tests instead of as a
                    // single result. That requires both a ResultView, which that ID gets from the
                    // switch, and an element that is a container.
                    if (iteOwner.TestID != 100)
                    {
                        this._iProSimResult.ShowResult(iteOwner.Result);
                    }
                    else
                    {
                        ((ResultView) this._ctlResult).AddTestElements((AnsurTypeLib.ITestContainer) iteOwner);
                    }
                    // The result control is added after the designer controls and brought to the
                    // front so that it is drawn over the pane.
                    base.Controls.Add(this._ctlResult);
                    this._ctlResult.BringToFront();
                    // _iteMainElement must be set before this line; it was set at the top of this
                    // block.
                    this._iProSimResult.Limits = this._iteMainElement.Limits;
                    this._iProSimResult.TestStupStandards = itsSetup.SelectedStandards;
                    // Keeps the result control's bounds in step with the pane's result area; see
                    // axtgCPane_ResizeResultView.
                    this.axtgCPane.ResizeResultView += new AxrenmeLia.__XTgContentPane_ResizeResultViewEventHandler(this.axtgCPane_ResizeResultView);
                    this.InitTGWizard(this._iteMainElement, itsSetup, this._ctlResult);
                    this.InitToolbar(this._iteMainElement, itsSetup);
                    this.CheckProSimView();
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Resets _boolZeroPresure, then looks for the zero-pressure test ID. A single test is
        /// checked directly, while a group is searched through IsTestExist. When the test is found,
        /// a Zero Pressure tools-menu entry is added and enabled, and the flag is set for
        /// ProcessBtn.
        /// </summary>
        private void AddZeroPresureMenuItem(AnsurTypeLib.ITestElement iteOwner)
        {
            bool blnExists = false;
            this._boolZeroPresure = false;
            if (iteOwner is TestSingle)
            {
                iteOwner = (TestSingle)iteOwner;
                blnExists = iteOwner.TestID == 750;
            }
            else if (iteOwner is TestGroup)
            {
                this.IsTestExist(ref blnExists, 750, (AnsurTypeLib.ITestContainer)iteOwner);
            }
            if (blnExists)
            {
                this._boolZeroPresure = true;
                this.axtgToolbar.AddToolsMenu(BTN_ZERO_PRESS, "Zero Pressure");
                this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = true;
            }
        }

        /// <summary>
        /// Chooses how instructions are shown. HTML-file and rich-text procedures use the .NET rich
        /// text box, with the description loaded as RTF after tag-like text is stripped. Other
        /// formats leave the pane to draw them. The pane is then initialised, and window settings
        /// saved by an earlier ClearObjects are reapplied.
        /// </summary>
        [STAThread]
        private void InitTGWizard(AnsurTypeLib.ITestElement ite, AnsurTypeLib.ITestSetup its, object objResult)
        {
            try
            {
                AnsurTypeLib.IElementInfo2 info = (AnsurTypeLib.IElementInfo2) ite.Info;
                if ((info.ProcedureFormat == AnsurTypeLib.EProcedureFormat.efProcedureHTMLFile) || (info.ProcedureFormat == AnsurTypeLib.EProcedureFormat.efProcedureRichText))
                {
                    this.axtgCPane.DotNetRtf = true;
                    this.rtbEdit.Visible = true;
                    string input = ite.Info.Description;
                    if (input != null)
                    {
                        // Lazy match from a '<' to the next '>', across newlines. Example:
                        // "<b>Step</b>" becomes "Step".
                        string pattern = @"<(.|\n)*?>";
                        input = Regex.Replace(input, pattern, string.Empty);
                    }
                    this.rtbEdit.Rtf = input;
                }
                else
                {
                    this.axtgCPane.DotNetRtf = false;
                    this.rtbEdit.Visible = false;
                }
                this.axtgCPane.Initialize(ite, its);
                // ClearObjects later sets this back to null.
                this.axtgCPane.ResultView = new object();
                this.axtgCPane.ApplyWindowSettings(base.Handle.ToInt32());
                // Two test IDs get no click wiring. For the rest, a click in the result control
                // raises ChangeStatus. The else branch casts to ResultView, so any non-pass/fail
                // control must be a ResultView.
                switch (ite.TestID)
                {
                    case 720:
                    case 730:
                        break;

                    default:
                        if (this._ctlResult is TestPassFail)
                        {
                            ((TestPassFail) this._ctlResult).ItemClicked += new EventHandler(this.TestGuide_UpdateStatus);
                        }
                        else
                        {
                            ((ResultView) this._ctlResult).ColumnClicked += new EventHandler(this.TestGuide_UpdateStatus);
                        }
                        break;
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Builds the toolbar button set. Without settings, and for any ID other than 100, the
        /// toolbar is neither defined nor initialised. ID 100 uses the default subset. Other IDs
        /// use the settings' EnableButton value with 4 ORed in. Example: EnableButton 1 gives 1|4 =
        /// 5, and 4 stays 4. The standards button is hidden when the element has no limits.
        /// </summary>
        [STAThread]
        private void InitToolbar(AnsurTypeLib.ITestElement ite, AnsurTypeLib.ITestSetup its)
        {
            try
            {
                renmeLia.ETgToolbarActionButtons dwButtons = renmeLia.ETgToolbarActionButtons.tgBtnSubset;
                AnsurTypeLib.ITestGuideSettings testGuideSettings = null;
                testGuideSettings = this.GetTestGuideSettings(ite.Configuration);
                if ((testGuideSettings != null) || (ite.TestID == 100))
                {
                    if (ite.TestID != 100)
                    {
                        dwButtons = (renmeLia.ETgToolbarActionButtons)(((int)testGuideSettings.EnableButton) | 4);
                        this.axtgToolbar.DefineButtons(dwButtons, renmeLia.ETgToolbarRunButtons.tgBtnRunAll);
                    }
                    else
                    {
                        this.axtgToolbar.DefineButtons(dwButtons, renmeLia.ETgToolbarRunButtons.tgBtnRunAll);
                    }
                    this.axtgToolbar.Initialize(ite, its);
                    if (ite.Limits == null)
                    {
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStandardsSel).Visible = false;
                    }
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Runs one element modally. It initialises the form, sets the idle state with Start off,
        /// enables Next for a group that already has a final status, and then looks for a runnable
        /// test. It then adjusts the layout and buttons, resumes a started step, and checks the
        /// steps. ShowDialog blocks until the form closes, and the owner's handlers run during that
        /// time.
        /// </summary>
        internal void Perform(AnsurTypeLib.ITestContainer itcContainer, AnsurTypeLib.ITestSetup itsSetup)
        {
            try
            {
                AnsurTypeLib.ITestElement element = (AnsurTypeLib.ITestElement) itcContainer;
                this.Initialize(element, itsSetup, null);
                this.SetTestGuideState(GlobalClasses.ETestState.etsIdle, false);
                // Start must be disabled before EnableStartButton, whose early exit tests whether
                // Start is enabled.
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = false;
                if ((itcContainer is TestGroup) && (element.Result != null))
                {
                    // Only passed, failed or inconclusive results enable Next; any other status
                    // leaves it as the idle state set it.
                    if ((element.Result.Status == AnsurTypeLib.EResultStatus.erPassed) || (element.Result.Status == AnsurTypeLib.EResultStatus.erFailed) || (element.Result.Status == AnsurTypeLib.EResultStatus.erInconclusive))
                    {
                        this.EnableNext(true);
                    }
                }
                this.EnableStartButton(itcContainer);
                // When no single test was found, the wizard is hidden and the rich text box is
                // widened by the wizard's width to use the freed space.
                if (!this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled)
                {
                    this.rtbEdit.SetBounds(this.rtbEdit.Left, this.rtbEdit.Top, this.rtbEdit.Width + this.axtwTestWiz.Width, this.rtbEdit.Height);
                    this.axtwTestWiz.Visible = false;
                }
                this.DisableAutoSeqButtons();
                // Resumes an element that reports it has already started, without waiting for a
                // click.
                if ((itcContainer is ansurCore.IStepExe) && ((ansurCore._IStepExe) itcContainer).IsTestStarted)
                {
                    this.StartTest(this, EventArgs.Empty);
                }
                this.ValidateAutoSequence();
                // In ProSim view, standard selection is switched off for the run.
                if (this._boolProSimView)
                {
                    this.EnableStandards(false);
                }
                // ShowDialog cannot be called on a form that is already visible, so the form is
                // hidden first.
                base.Visible = false;
                base.ShowDialog();
                base.Hide();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Reads the translator's view setting; a false value leaves the flag unchanged.
        /// </summary>
        private void CheckProSimView()
        {
            if (((ansurCore._GTranslate) GlobalData.Translator).ProSimPlugInView)
            {
                this._boolProSimView = true;
            }
        }

        /// <summary>
        /// For a container element, this builds the group's commands and then scans its children.
        /// Each TestGroup child sets both flags, and the first valid one clears _boolNotValidSteps
        /// and stops the scan. Example: children [single, invalid group, valid group] end with
        /// NotValid false and step execution true. With no group children, step execution becomes
        /// false and _boolNotValidSteps keeps its earlier value. The cast requires the container to
        /// be a TestGroup.
        /// </summary>
        private void ValidateAutoSequence()
        {
            if (this._iteMainElement is AnsurTypeLib.ITestContainer)
            {
                this._boolStepExecution = false;
                ((TestGroup) this._iteMainElement).MakeCommands();
                foreach (AnsurTypeLib.ITestElement element in (AnsurTypeLib.ITestContainer) this._iteMainElement)
                {
                    if (element is TestGroup)
                    {
                        this._boolNotValidSteps = true;
                        this._boolStepExecution = true;
                        if (((TestGroup) element).IsValidStep)
                        {
                            this._boolNotValidSteps = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a fresh connection with the stored profile, switches the instrument to remote mode
        /// and sends the resource command for ID 751. An empty reply, or one that starts with '!',
        /// is reported as a wrong command. Any other reply has its CR/LF pairs removed and is shown
        /// as the zero factor in mmHg. The instrument is then returned to local mode and
        /// disconnected. If the connection fails, only a message is shown.
        /// </summary>
        public void ZeroPressure()
        {
            string strResponse = string.Empty;
            AnsurProSimVti.ProSimVti proSim = new AnsurProSimVti.ProSimVti();
            try
            {
                int intCommandID = 751;
                if (proSim.Connect(ref GlobalData.__strProSimProfile, true))
                {
                    strResponse = proSim.SendCommand("REMOTE", 6);
                    strResponse = proSim.SendCommand(proSim.ResourceCommand(intCommandID, ""), 100);
                    // An empty or '!'-prefixed reply counts as an error; local mode and disconnect
                    // still follow.
                    if ((strResponse == "") || strResponse.StartsWith("!"))
                    {
                        MessageBox.Show(GlobalClasses.Translate("21064::Communication error : Wrong command sent to the instrument"), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        strResponse = strResponse.Replace("\r\n", "");
                        string strMessage = string.Format("{0} {1} mmHg", GlobalClasses.Translate("20955::Zeroed the Pressure. The pressure Zero factor = "), strResponse);
                        MessageBox.Show(strMessage, GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    strResponse = proSim.SendCommand("LOCAL", 5);
                    proSim.DisConnect();
                }
                else
                {
                    // The '@' in the translated text is replaced with '8' before display.
                    MessageBox.Show(GlobalClasses.Translate("20751::Please check that ProSim @ is connected and powered ON").Replace('@', '8'), GlobalClasses.Translate("20752::Ansur ProSim Plug-In Response"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Dispatches toolbar buttons and tools-menu entries to the internal events. Each event is
        /// invoked directly, so the owner must subscribe before clicks arrive. Start and Stop use
        /// guard flags so that a handler reacting to a nested click does not raise the same event
        /// twice. The Zero Pressure entry is disabled while Start runs and re-enabled afterwards.
        /// </summary>
        [STAThread]
        internal void ProcessBtn(renmeLia.CTgToolbarButton cttButton, bool boolAccel)
        {
            try
            {
                // A new model is created on every click. It is used only for KillProcess after an
                // abort and for the wireless check on Stop.
                ConfigurationUtilityModel _model = new ConfigurationUtilityModel();
                switch (cttButton.ID)
                {
                    case renmeLia.ETgToolbarButtonID.tgButtonAbort:
                        // Start is re-enabled before the abort question, so it stays enabled even
                        // when the user declines.
                        this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = true;
                        if (((ansurCore._GAnsurCoreUtils) GlobalData.Core).QueryAbortTest())
                        {
                            this.AbortTest(this, EventArgs.Empty);
                            if (_model != null)
                            {
                                _model.KillProcess();
                            }
                        }
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonPrevious:
                        this.Previous(this, EventArgs.Empty);
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonStart:
                        {
                            if (this._boolZeroPresure)
                            {
                                this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = false;
                            }
                            if (this._boolStepExecution)
                            {
                                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = false;
                            }
                            // An accelerator press while Next is enabled advances instead of
                            // starting. Start's Checked state is tested only on the accelerator
                            // path.
                            if (boolAccel && this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNext).Enabled)
                            {
                                this.NextTest(this, EventArgs.Empty);
                            }
                            else if (boolAccel && this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Checked)
                            {
                                if (!this._boolStartClicked)
                                {
                                    this._boolStartClicked = true;
                                    this.StartTest(this, EventArgs.Empty);
                                    // StartTest handlers run synchronously, so DisplayMessage
                                    // called from them sees the flag as true; it is cleared right
                                    // after they return.
                                    this._boolStartClicked = false;
                                }
                            }
                            else if (!this._boolStartClicked)
                            {
                                this._boolStartClicked = true;
                                this.StartTest(this, EventArgs.Empty);
                                this._boolStartClicked = false;
                            }
                            if (this._boolZeroPresure)
                            {
                                this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = true;
                            }
                            return;
                        }
                    case renmeLia.ETgToolbarButtonID.tgButtonStep:
                        this.StepTest(this, EventArgs.Empty);
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonStop:
                        if (!this._boolStopClicked)
                        {
                            this._boolStopClicked = true;
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStop).Enabled = false;
                            // In wireless mode, pending window messages are processed first. The
                            // UI thread then blocks for 3000 ms before StopTest is raised.
                            if (_model.IsWireless)
                            {
                                Application.DoEvents();
                                Thread.Sleep(3000);
                            }
                            this.StopTest(this, EventArgs.Empty);
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = true;
                            this._boolStopClicked = false;
                        }
                        if (this._boolZeroPresure)
                        {
                            this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = true;
                        }
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonNext:
                        this.NextTest(this, EventArgs.Empty);
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonNA:
                        this.NA(this, EventArgs.Empty);
                        return;

                    case renmeLia.ETgToolbarButtonID.tgButtonSkip:
                        this.Skip(this, EventArgs.Empty);
                        return;

                    default:
                        // Disconnect clears the stored profile and disables its own entry.
                        // Initialize enables the entry again only when a profile is present.
                        if (cttButton.ID == (renmeLia.ETgToolbarButtonID) BTN_DISCONNECT)
                        {
                            if (GlobalData.__strProSimProfile != string.Empty)
                            {
                                GlobalData.__strProSimProfile = string.Empty;
                            }
                            this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_DISCONNECT).Enabled = false;
                        }
                        else if (cttButton.ID == (renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS)
                        {
                            // The entry is disabled while ZeroPressure runs, which blocks a second
                            // click during the instrument exchange.
                            this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = false;
                            this.ZeroPressure();
                            this.axtgToolbar.get_Button((renmeLia.ETgToolbarButtonID) BTN_ZERO_PRESS).Enabled = true;
                        }
                        return;
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Asks the result view to repeat the current step.
        /// </summary>
        internal void RepeatTest()
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).RepeatStep();
            }
        }

        /// <summary>
        /// Re-enables NA and Skip, then applies the settings' EnableButton value. 0 disables both,
        /// 1 disables NA, and 2 disables Skip; any other value, or no settings, leaves both
        /// enabled.
        /// </summary>
        internal void ReInitToolbar(AnsurTypeLib.ITestElement ite)
        {
            try
            {
                AnsurTypeLib.ITestGuideSettings testGuideSettings = null;
                testGuideSettings = this.GetTestGuideSettings(ite.Configuration);
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNA).Enabled = true;
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonSkip).Enabled = true;
                if (testGuideSettings != null)
                {
                    switch (testGuideSettings.EnableButton)
                    {
                        case 0:
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNA).Enabled = false;
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonSkip).Enabled = false;
                            break;

                        case 1:
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonNA).Enabled = false;
                            break;

                        case 2:
                            this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonSkip).Enabled = false;
                            break;
                    }
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        internal bool IsStepExecution
        {
            get
            {
                return this._boolStepExecution;
            }
        }

        internal bool IsDisplayMsg
        {
            get
            {
                return this._boolDisplayMsg;
            }
            set
            {
                this._boolDisplayMsg = value;
            }
        }

        /// <summary>
        /// Sets the toolbar's button state and status bar for idle or running. Idle uses the plain
        /// or disabled variant depending on boolEnable. Other states change neither, but every
        /// state ends with DisableAutoSeqButtons so that the ProSim-view rules are reapplied.
        /// </summary>
        [STAThread]
        internal void SetTestGuideState(GlobalClasses.ETestState etsState, bool boolEnable)
        {
            try
            {
                // Held as object variables because UpdateStatusBar takes its arguments as ref
                // object.
                object colued = null;
                object boolRange = false;
                switch (etsState)
                {
                    case GlobalClasses.ETestState.etsIdle:
                        if (boolEnable)
                        {
                            this.axtgToolbar.SetButtonState(renmeLia.ETgToolbarButtonState.tgStateIdle);
                        }
                        else
                        {
                            this.axtgToolbar.SetButtonState(renmeLia.ETgToolbarButtonState.tgStateIdleDisabled);
                        }
                        this.axtgToolbar.UpdateStatusBar(ref colued, ref boolRange, ref boolRange);
                        break;

                    case GlobalClasses.ETestState.etsRunning:
                        this.axtgToolbar.SetButtonState(renmeLia.ETgToolbarButtonState.tgStateRunning);
                        // The same boxed value is passed for both flag arguments, so running sets
                        // both to true and idle passes false for both.
                        boolRange = true;
                        this.axtgToolbar.UpdateStatusBar(ref colued, ref boolRange, ref boolRange);
                        break;
                }
                this.DisableAutoSeqButtons();
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        [STAThread]
        internal void ShowStatusText(string strMsg)
        {
            try
            {
                // The message is translated before it is shown, so callers pass the translation
                // key text.
                this.axtgToolbar.StatusBar.Message = GlobalClasses.Translate(strMsg);
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Null results are ignored; others go to the result control through its interface.
        /// </summary>
        [STAThread]
        internal void ShowTestResult(AnsurTypeLib.IResultData irdResult)
        {
            try
            {
                if (irdResult != null)
                {
                    this._iProSimResult.ShowResult(irdResult);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// Returns both names of the current standard through the ref parameters.
        /// </summary>
        internal void StandardName(ref string strAName, ref string strCName)
        {
            strAName = ((renmeLia._CTgStandardSel)this.axtgToolbar.StandardSelection).GroupName;
            strCName = ((renmeLia._CTgStandardSel)this.axtgToolbar.StandardSelection).CompleteName;
        }

        /// <summary>
        /// Disables Start and starts the countdown only with a ResultView; a pass/fail control is
        /// left unchanged.
        /// </summary>
        internal void StartTimer(int intSeconds)
        {
            if (this._ctlResult is ResultView)
            {
                this.axtgToolbar.get_Button(renmeLia.ETgToolbarButtonID.tgButtonStart).Enabled = false;
                ((ResultView) this._ctlResult).StartTimer(intSeconds);
            }
        }

        internal void StopTimer()
        {
            if (this._ctlResult is ResultView)
            {
                ((ResultView) this._ctlResult).StopTimer();
            }
        }

        /// <summary>
        /// Refreshes the result view's measurements for the given element.
        /// </summary>
        internal void UpdateMeasurementsInResult(AnsurTypeLib.ITestElement ite)
        {
            try
            {
                if (this._ctlResult is ResultView)
                {
                    ((ResultView) this._ctlResult).ShowMeasurements(ite);
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }

        /// <summary>
        /// The result status is cast to short to fit the status bar's property; null is ignored.
        /// </summary>
        [STAThread]
        internal void UpdateStatusBar(AnsurTypeLib.IResultData irdData)
        {
            try
            {
                if (irdData != null)
                {
                    this.axtgToolbar.StatusBar.Status = (short) irdData.Status;
                }
            
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + Environment.NewLine + exception.Source + Environment.NewLine + exception.StackTrace);
            }
        }
    }
}
