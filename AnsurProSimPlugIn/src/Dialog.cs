/*
 * Hosts one setup control picked by name and forwards the host's IDialog calls to it.
 * CreateSetupCtl chooses the control from the designer-built children, or makes a new ResultView,
 * and stores both the control and its ICustomControl. Most IDialog members then forward to that
 * interface, so CreateSetupCtl must run first. Dock and Undock move the control's native window
 * between a host window and this form, and the docked flag decides whether Hide, Show and Move act
 * on the control or on the form. Unit-change events from the ECG, IBP and NIBP controls refresh
 * the owner's limits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AnsurTypeLib; //for the dialog interface
using System.Runtime.InteropServices;	//for unmanaged code

namespace AnsurProSimPlugIn
{
	/// <summary>
	/// This is the UI dialog that should be shown to the user for the data entry and options
	/// for creating a panel through AnsurProSim.
	/// </summary>
	public class Dialog : System.Windows.Forms.Form,IDialog
	{
        private System.ComponentModel.IContainer components;   //the windows container
        /// <summary>
        /// ActiveX limit view. It is the one child that is not cast to ICustomControl;
        /// CreateSetupCtl gets its interface through GetICustom instead.
        /// </summary>
        private AxansurView.AxXLimitView axvLimit;
        private ECGConfiguration ecgConfig;
        private PrefScreen prefScreen;
        private ResTemSpo2CardiacConfiguration resTemSpo2Config;
        private NIBPConfiguration nibpConfig;
        private IBPConfiguration ibpConfig;
        private Comments cmtsRstComment;

        /// <summary>
        /// Set only by CreateSetupCtl and null until then. Members that use it before that throw
        /// NullReferenceException, which their catch blocks turn into a message box.
        /// </summary>
        private AnsurTypeLib.ICustomControl _iccSetupCtl; //custom ctl interface reference
        /// <summary>
        /// The control chosen by the last CreateSetupCtl call. It is a designer-created child, or a
        /// new ResultView, and Dispose disposes it.
        /// </summary>
        private Control _ctlExtender; //the control reference
        /// <summary>
        /// Set true by Dock and cleared by Undock; it decides whether Hide, Show, Move
        /// and Unload act on the control or on the form.
        /// </summary>
        private Boolean boolDocked;
        /// <summary>
        /// Set through Owner and read only by UpdateUnits. While it is null, unit changes refresh
        /// nothing.
        /// </summary>
        private AnsurTypeLib.ITestElement _iteOwner;

		public Dialog()
		{
			//
			// Required for Windows Form Designer support
			//
            try//protect GUI thread
            {
                // Errors from InitializeComponent are shown and not rethrown, so the form can end
                // up built only in part.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The same report, message then source then stack trace joined by newlines, is
                // shown by each catch block in this class.
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )//release managed resources
			{
                _iccSetupCtl = null;
                // The chosen setup control is disposed here, before the designer container.
                if (_ctlExtender != null)
                {
                    _ctlExtender.Dispose();
                    _ctlExtender = null;
                }
				if( components != null )
					components.Dispose();
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Adds all setup controls to the form at overlapping positions. axvLimit is wrapped in
		/// BeginInit/EndInit so that its OcxState, loaded from the resources, is applied as one
		/// step.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog));
            this.axvLimit = new AxansurView.AxXLimitView();
            this.ibpConfig = new AnsurProSimPlugIn.IBPConfiguration();
            this.nibpConfig = new AnsurProSimPlugIn.NIBPConfiguration();
            this.resTemSpo2Config = new AnsurProSimPlugIn.ResTemSpo2CardiacConfiguration();
            this.prefScreen = new AnsurProSimPlugIn.PrefScreen();
            this.ecgConfig = new AnsurProSimPlugIn.ECGConfiguration();
            this.cmtsRstComment = new AnsurProSimPlugIn.Comments();
            ((System.ComponentModel.ISupportInitialize)(this.axvLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // axvLimit
            // 
            this.axvLimit.Enabled = true;
            this.axvLimit.Location = new System.Drawing.Point(2, 3);
            this.axvLimit.Name = "axvLimit";
            this.axvLimit.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axvLimit.OcxState")));
            this.axvLimit.Size = new System.Drawing.Size(603, 155);
            this.axvLimit.TabIndex = 0;
            // 
            // ibpConfig
            // 
            this.ibpConfig.Location = new System.Drawing.Point(119, 181);
            this.ibpConfig.Name = "ibpConfig";
            this.ibpConfig.Size = new System.Drawing.Size(673, 308);
            this.ibpConfig.TabIndex = 5;
            // 
            // nibpConfig
            // 
            this.nibpConfig.Location = new System.Drawing.Point(108, 196);
            this.nibpConfig.Name = "nibpConfig";
            this.nibpConfig.Size = new System.Drawing.Size(726, 306);
            this.nibpConfig.TabIndex = 4;
            // 
            // resTemSpo2Config
            // 
            this.resTemSpo2Config.Location = new System.Drawing.Point(69, 181);
            this.resTemSpo2Config.Name = "resTemSpo2Config";
            this.resTemSpo2Config.Size = new System.Drawing.Size(745, 392);
            this.resTemSpo2Config.TabIndex = 3;
            // 
            // prefScreen
            // 
            this.prefScreen.Location = new System.Drawing.Point(45, 165);
            this.prefScreen.Name = "prefScreen";
            this.prefScreen.Size = new System.Drawing.Size(565, 329);
            this.prefScreen.TabIndex = 2;
            // 
            // ecgConfig
            // 
            this.ecgConfig.Location = new System.Drawing.Point(108, 181);
            this.ecgConfig.Name = "ecgConfig";
            this.ecgConfig.Size = new System.Drawing.Size(740, 287);
            this.ecgConfig.TabIndex = 1;
            // 
            // cmtsRstComment
            // 
            this.cmtsRstComment.Location = new System.Drawing.Point(2, 165);
            this.cmtsRstComment.Name = "cmtsRstComment";
            this.cmtsRstComment.Size = new System.Drawing.Size(367, 150);
            this.cmtsRstComment.TabIndex = 6;
            // 
            // Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 255);
            this.Controls.Add(this.cmtsRstComment);
            this.Controls.Add(this.ibpConfig);
            this.Controls.Add(this.nibpConfig);
            this.Controls.Add(this.resTemSpo2Config);
            this.Controls.Add(this.prefScreen);
            this.Controls.Add(this.ecgConfig);
            this.Controls.Add(this.axvLimit);
            this.Name = "Dialog";
            this.Text = "FDialog";
            ((System.ComponentModel.ISupportInitialize)(this.axvLimit)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    
        /// <summary>
        /// Creates the required setup control based on the specified name. Extends from an existing control
        /// and then redraws the UI to allow the operator to enter specific data to be setup in AnsurProSim.
        /// </summary>
        /// <param name="strCtlName">
        /// The specific name of the setup control.
        /// <example>
        ///     "ECGConfiguration"
        /// </example>
        /// </param>
        /// <returns>
        /// The created setup control that was extended for the UI.
        /// </returns>
        public Control CreateSetupCtl(String strCtlName)
        {
            try
            {
                // An empty name skips the lookup and returns whatever _ctlExtender already holds,
                // either null or an earlier choice. A null name throws, is reported, and null is
                // returned.
                if (strCtlName.Length > 0)
                {
                    // An unknown name leaves _ctlExtender unchanged, so the earlier control, or
                    // null, is added again and returned.
                    switch (strCtlName)
                    {
                        case ("ECGConfiguration"):
                            _ctlExtender = ecgConfig;
                            // A handler is added on each call. Calling twice with
                            // "ECGConfiguration" attaches two handlers, and UpdateUnits then runs
                            // twice per change. The IBP and NIBP cases work the same way.
                            ecgConfig.UnitCallBack += new EventHandler(ecgConfig_UnitCallBack);
                            break;
                        case ("ResTemSpo2Configuration"):
                            _ctlExtender = resTemSpo2Config;
                            break;
                        case ("IBPConfiguration"):
                            _ctlExtender = ibpConfig;
                            ibpConfig.UnitCallBack += new EventHandler(ibpConfig_UnitCallBack);
                            break;
                        case ("NIBPConfiguration"):
                            _ctlExtender = nibpConfig;
                            nibpConfig.UnitCallBack += new EventHandler(nibpConfig_UnitCallBack);
                            break;
                        case ("Resultview"):
                            // Unlike the other cases, this makes a new control, and it is added to
                            // the form only below.
                            _ctlExtender = new ResultView();
                            break;
                        case ("XLimitView"):
                            _ctlExtender = axvLimit;
                            break;
                        case ("PrefScreen"):
                            _ctlExtender = prefScreen;
                            break;
                        case ("Comment"):
                            _ctlExtender = cmtsRstComment;
                            break;
                    }

                    if (_ctlExtender != null)
                    {
                        // Whatever was chosen is renamed to this fixed name, replacing its
                        // designer name.
                        _ctlExtender.Name = "ControlName"; //set the control internal AnsurProSim control name
                        this.Controls.Add(_ctlExtender); //add the tartget control to this Systems parent

                        //specific checking for controls or externals that don't support interface
                        if (_ctlExtender is AxansurView.AxXLimitView)
                        {
                            //translate to the control
                            _iccSetupCtl = axvLimit.GetICustom();
                        }
                        else
                        {
                            // A control without ICustomControl throws InvalidCastException here.
                            // The catch then returns null, but _ctlExtender stays set while
                            // _iccSetupCtl keeps its old value.
                            _iccSetupCtl = (ICustomControl)_ctlExtender;
                        }
                    }
                }
                return _ctlExtender;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Does the same as IDialog.Initialize, for callers inside this assembly.
        /// </summary>
        internal void Initialize(Object objData)
        {
            try
            {
                _iccSetupCtl.Initialize(objData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }

        #region IDialog
        AnsurTypeLib.ICallBack IDialog.CallBack
        {
            get
            {
                try
                {
                    // Passes straight through to the setup control. If none was created yet, the
                    // error is shown and null is returned.
                    return _iccSetupCtl.CallBack;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
                }
                return null;

            }
            set
            {
                try
                {
                    _iccSetupCtl.CallBack = value; 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
                }
 
            }
        }

        Boolean IDialog.IsDocked
        {
            get
            {
                try
                {
                    // Reports the flag that Dock sets and Undock clears.
                    return boolDocked;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
                }
                return false;
            }
        }
        Boolean IDialog.Locked
        {
            get
            {
                try
                {
                    // Locked is stored only on the setup control, and a failed read reports false.
                    return _iccSetupCtl.Locked;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
                }
                return false;
            }
            set
            {
                try
                {
                    _iccSetupCtl.Locked = value;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
                }
            }
        }
        void IDialog.Dock(Int32 hWndParent)
        {
            try
            {
                // A handle of zero or less is ignored, and the docked flag stays as it was.
                if (hWndParent > 0)
                {
                    GlobalAPIs.SetParent(new IntPtr(_iccSetupCtl.hWnd), new IntPtr(hWndParent));
                    // Set only after SetParent returns without throwing, so a failed dock leaves
                    // the form in undocked mode.
                    boolDocked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Hide()
        {
            try
            {
                // When docked only the setup control is hidden. Otherwise the whole form is
                // hidden.
                if (boolDocked)
                {
                    _ctlExtender.Visible = false;
                }
                else
                {
                    base.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Initialize(Object vInData)
        {
            try
            {
                _iccSetupCtl.Initialize(vInData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Move(Single rLeft, Single rTop, Single rWidth, Single rHeight)
        {
            try
            {
                if (boolDocked)
                {
                    // Each value is divided by 15 and truncated, so rLeft 1500 becomes 100 and
                    // rWidth 29 becomes 1. Docked, the control moves inside its host. Undocked,
                    // the form itself moves.
                    _ctlExtender.SetBounds((int)(rLeft / 15), (int)(rTop / 15), (int)(rWidth / 15), (int)(rHeight / 15));
                }
                else
                {
                    base.SetBounds((int)(rLeft / 15), (int)(rTop / 15), (int)(rWidth / 15), (int)(rHeight / 15));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Refresh()
        {
            try
            {
                // Refresh is forwarded to the setup control and does not repaint this form.
                _iccSetupCtl.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.SetFocus()
        {
            try
            {
                // Focus goes to the setup control and not to the form.
                _iccSetupCtl.SetFocus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Show(Int32 lMode)
        {
            try
            {
                // lMode is not read. When undocked nothing happens, so showing the form is left to
                // the caller.
                if (boolDocked)
                {
                    _ctlExtender.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Undock()
        {
            try
            {
                // Moves the setup control's native window back under this form, so it is hosted by
                // the dialog again. boolDocked is cleared once SetParent returns.
                GlobalAPIs.SetParent(new IntPtr(_iccSetupCtl.hWnd), new IntPtr(this.Handle.ToInt32()));
                boolDocked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        void IDialog.Unload()
        {
            try
            {
                if (boolDocked)
                {
                    // A docked control's window is brought back under this form before Close, so
                    // it is not left under the host window. boolDocked is not cleared here.
                    GlobalAPIs.SetParent(new IntPtr(_iccSetupCtl.hWnd), new IntPtr(this.Handle.ToInt32()));
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + ex.Source + System.Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion //IDialog

        /// <summary>
        /// Write-only. UpdateUnits uses the owner to reach its limit data.
        /// </summary>
        internal ITestElement Owner
        {
            set
            {
                _iteOwner = value;
            }
        }
        /// <summary>
        /// Event triggered when ECG units are changed. Updates Alarm Limits
        /// </summary>
        private void ecgConfig_UnitCallBack(object sender, EventArgs e)
        {
            // A unit change in ECG, NIBP or IBP leads to the same limit refresh, through
            // UpdateUnits.
            UpdateUnits();
        }

        /// <summary>
        /// Event triggered when NIBP units are changed. Updates Alarm Limits
        /// </summary>
        private void nibpConfig_UnitCallBack(object sender, EventArgs e)
        {
            UpdateUnits();
        }

        /// <summary>
        /// Event triggered when IBP units are changed. Updates Alarm Limits
        /// </summary>
        private void ibpConfig_UnitCallBack(object sender, EventArgs e)
        {
            UpdateUnits();
        }

        /// <summary>
        /// Updates Alarm Limits
        /// </summary>
        private void UpdateUnits()
        {
            // No try block here, so a Limits object that is not LimitData throws
            // InvalidCastException back to whatever raised the unit event.
            if (_iteOwner != null)
                ((LimitData)_iteOwner.Limits).RefreshLimits();
        }
	}
}
