/*
 * Hosts an ActiveX toolbar in a Windows Forms AxHost and forwards each call to its COM interface.
 * Through that interface it reads the standard selection, status bar and progress bar objects,
 * looks up buttons by ID, adds accelerators and tools or popup menu entries, and drives button
 * state, the standards popup and the status bar. AttachInterfaces stores the interface in ocx, and
 * each member throws InvalidActiveXStateException while ocx is null. Overloads with fewer
 * arguments fill in the rest, with a fixed value or, where parameters are by reference, through
 * reflection. CreateSink connects an event sink, and the three Raise methods pass events to the
 * handlers registered on ButtonClick, ResizeEvent and StandardSelectionChange.
 */
namespace AxrenmeLia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DefaultEvent makes ButtonClick the event that the form designer wires up when the control is
    /// double-clicked.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{d91a5406-0336-483b-8da9-c00fbdfa78c8}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [DefaultEvent("ButtonClick")]
    public class AxXTgToolbar : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds, and every public member checks it before
        /// forwarding.
        /// </summary>
        private renmeLia.XTgToolbar___v0 ocx;
        
        private AxXTgToolbarEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate chains for the three events. Each is null while nothing is subscribed,
        /// which the Raise methods check before invoking.
        /// </summary>
        private __XTgToolbar_ButtonClickEventHandler buttonClickHandler;
        
        private System.EventHandler resizeEventHandler;
        
        private System.EventHandler standardSelectionChangeHandler;
        
        public AxXTgToolbar() : 
                base("d91a5406-0336-483b-8da9-c00fbdfa78c8")
        {
        }
        
        /// <summary>
        /// The three object properties are get-only and hidden from the property grid by
        /// Browsable(false). They return whatever object the control hands back.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(1745027081)]
        public virtual renmeLia.CTgStandardSel StandardSelection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StandardSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StandardSelection;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(1745027080)]
        public virtual renmeLia._ITgStatusbar StatusBar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StatusBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StatusBar;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(1745027079)]
        public virtual renmeLia.ITgProgressBar ProgressBar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProgressBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProgressBar;
            }
        }
        
        /// <summary>
        /// Add and remove are Synchronized, so each takes a lock on this control instance while it
        /// combines or removes a delegate, and two concurrent subscriptions cannot overwrite each
        /// other. Removing a handler that was never added leaves the chain unchanged.
        /// </summary>
        public event __XTgToolbar_ButtonClickEventHandler ButtonClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.buttonClickHandler = ((__XTgToolbar_ButtonClickEventHandler)(System.Delegate.Combine(this.buttonClickHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonClickHandler = ((__XTgToolbar_ButtonClickEventHandler)(System.Delegate.Remove(this.buttonClickHandler, value)));
            }
        }
        
        /// <summary>
        /// Named ResizeEvent so that it stands apart from the Resize event inherited from Control;
        /// the two are separate events with separate subscribers.
        /// </summary>
        public event System.EventHandler ResizeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.resizeEventHandler = ((System.EventHandler)(System.Delegate.Combine(this.resizeEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.resizeEventHandler = ((System.EventHandler)(System.Delegate.Remove(this.resizeEventHandler, value)));
            }
        }
        
        public event System.EventHandler StandardSelectionChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.standardSelectionChangeHandler = ((System.EventHandler)(System.Delegate.Combine(this.standardSelectionChangeHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.standardSelectionChangeHandler = ((System.EventHandler)(System.Delegate.Remove(this.standardSelectionChangeHandler, value)));
            }
        }
        
        /// <summary>
        /// The COM property takes a button ID, which the ocx type exposes as an indexer. This
        /// method reads that indexer for iD and returns the button object the control gives back.
        /// </summary>
        public virtual renmeLia.CTgToolbarButton get_Button(renmeLia.ETgToolbarButtonID iD)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Button", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx[iD];
            return ret;
        }
        
        /// <summary>
        /// The two-argument overload always registers the shortcut with the default etgKeyMaskNone mask and calls
        /// through reflection, because the interface method takes that mask by reference.
        /// </summary>
        public virtual void AddAccelerator(renmeLia.ETgToolbarButtonID idBtn, short iKey)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAccelerator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Invoke the method on the default interface with parameterless properties fixed.
            object[] paramsArray = new object[3];
            // The slots follow the COM parameter order of button ID, key code and mask.
            paramsArray[0] = ((object)(idBtn));
            paramsArray[1] = ((object)(iKey));
            // The mask is boxed into the array, so any value the control writes back stays in
            // paramsArray[2] and is dropped when the method returns.
            paramsArray[2] = ((object)(renmeLia.ETgToolbarKeyCtrlMask.etgKeyMaskNone));
            System.Type t = typeof(renmeLia.XTgToolbar___v0);
            System.Reflection.MethodInfo m = t.GetMethod("AddAccelerator");
            // The method is looked up on the interface type but invoked on the live object in ocx.
            // An exception thrown by the control arrives wrapped in a TargetInvocationException.
            m.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// eCtrlMask goes by reference straight to the control, so the caller's variable receives
        /// any value the control writes back.
        /// </summary>
        public virtual void AddAccelerator(renmeLia.ETgToolbarButtonID idBtn, short iKey, ref renmeLia.ETgToolbarKeyCtrlMask eCtrlMask)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAccelerator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddAccelerator(idBtn, iKey, ref eCtrlMask);
        }
        
        /// <summary>
        /// Passes 0 for idBefore, so AddToolsMenu(7, "Tools") makes the same call as
        /// AddToolsMenu(7, "Tools", 0).
        /// </summary>
        public virtual renmeLia.CTgToolbarButton AddToolsMenu(int idNew, string sCaption)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddToolsMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddToolsMenu(idNew, sCaption, 0);
            return ret;
        }
        
        public virtual renmeLia.CTgToolbarButton AddToolsMenu(int idNew, string sCaption, int idBefore)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddToolsMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddToolsMenu(idNew, sCaption, idBefore);
            return ret;
        }
        
        /// <summary>
        /// Hands the owner element and setup to the control unchanged; neither argument is checked
        /// here.
        /// </summary>
        public virtual void Initialize(AnsurTypeLib.ITestElement iteOwner, AnsurTypeLib.ITestSetup itsSetup)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Initialize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Initialize(iteOwner, itsSetup);
        }
        
        public virtual void SetButtonState(renmeLia.ETgToolbarButtonState eState)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetButtonState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetButtonState(eState);
        }
        
        /// <summary>
        /// Sends both button-set values in one call, so the two sets are defined together.
        /// </summary>
        public virtual void DefineButtons(renmeLia.ETgToolbarActionButtons eActionButtons, renmeLia.ETgToolbarRunButtons eRunButtons)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefineButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DefineButtons(eActionButtons, eRunButtons);
        }
        
        public virtual void ShowStandardsPopup()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowStandardsPopup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Invoke the method on the default interface with parameterless properties fixed.
            object[] paramsArray = new object[3];
            // Missing.Value in each slot marks iFlags, x and y as not supplied, so the control
            // uses its own defaults for all three. Values written back into the array are
            // discarded.
            paramsArray[0] = ((object)(System.Reflection.Missing.Value));
            paramsArray[1] = ((object)(System.Reflection.Missing.Value));
            paramsArray[2] = ((object)(System.Reflection.Missing.Value));
            System.Type t = typeof(renmeLia.XTgToolbar___v0);
            System.Reflection.MethodInfo m = t.GetMethod("ShowStandardsPopup");
            m.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// All three arguments go by reference as object, so the caller must pass variables, and
        /// any value the control writes back replaces the caller's.
        /// </summary>
        public virtual void ShowStandardsPopup(ref object iFlags, ref object x, ref object y)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowStandardsPopup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowStandardsPopup(ref iFlags, ref x, ref y);
        }
        
        public virtual void UpdateStatusBar()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateStatusBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Invoke the method on the default interface with parameterless properties fixed.
            object[] paramsArray = new object[3];
            // As in ShowStandardsPopup, sMessage, fShowProgBar and fAnimateProgBar all go as not
            // supplied, and values written back are discarded.
            paramsArray[0] = ((object)(System.Reflection.Missing.Value));
            paramsArray[1] = ((object)(System.Reflection.Missing.Value));
            paramsArray[2] = ((object)(System.Reflection.Missing.Value));
            System.Type t = typeof(renmeLia.XTgToolbar___v0);
            System.Reflection.MethodInfo m = t.GetMethod("UpdateStatusBar");
            m.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// The full form lets the caller supply the message and both progress bar flags; because
        /// they travel by reference, any value the control writes back lands in the caller's
        /// variables.
        /// </summary>
        public virtual void UpdateStatusBar(ref object sMessage, ref object fShowProgBar, ref object fAnimateProgBar)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateStatusBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UpdateStatusBar(ref sMessage, ref fShowProgBar, ref fAnimateProgBar);
        }
        
        /// <summary>
        /// Like the progress bar wrapper, this hides Control.Refresh rather than overriding it, so
        /// only a call made through this type reaches the ActiveX Refresh.
        /// </summary>
        public virtual void Refresh()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        /// <summary>
        /// Forwards directly to the control's UserControl_Initialize, adding nothing beyond the
        /// null check.
        /// </summary>
        public virtual void UserControl_Initialize()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UserControl_Initialize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UserControl_Initialize();
        }
        
        /// <summary>
        /// Passes 0 for idBefore, matching AddPopUpToolsMenu(idNew, sCaption, 0).
        /// </summary>
        public virtual renmeLia.CTgToolbarButton AddPopUpToolsMenu(int idNew, string sCaption)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPopUpToolsMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddPopUpToolsMenu(idNew, sCaption, 0);
            return ret;
        }
        
        public virtual renmeLia.CTgToolbarButton AddPopUpToolsMenu(int idNew, string sCaption, int idBefore)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPopUpToolsMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddPopUpToolsMenu(idNew, sCaption, idBefore);
            return ret;
        }
        
        /// <summary>
        /// Passes 0 for idBefore, so AddPopUpChildMenu(3, 9, "Item") makes the same call as
        /// AddPopUpChildMenu(3, 9, "Item", 0).
        /// </summary>
        public virtual renmeLia.CTgToolbarButton AddPopUpChildMenu(int idParent, int idChildNew, string sCaption)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPopUpChildMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddPopUpChildMenu(idParent, idChildNew, sCaption, 0);
            return ret;
        }
        
        public virtual renmeLia.CTgToolbarButton AddPopUpChildMenu(int idParent, int idChildNew, string sCaption, int idBefore)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPopUpChildMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            renmeLia.CTgToolbarButton ret = this.ocx.AddPopUpChildMenu(idParent, idChildNew, sCaption, idBefore);
            return ret;
        }
        
        /// <summary>
        /// Builds the multicaster around this control and connects it to the __XTgToolbar
        /// connection point of ocx. If either step throws, the exception is dropped and no events
        /// arrive through the sink.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxXTgToolbarEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(renmeLia.__XTgToolbar));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink failed, cookie is null, and the exception this raises is
                // swallowed.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // If the cast fails, the exception is swallowed and ocx stays null, so every
                // public member then throws InvalidActiveXStateException.
                this.ocx = ((renmeLia.XTgToolbar___v0)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Each Raise method passes the sender and arguments through unchanged to the registered
        /// handlers; with no subscriber the call does nothing.
        /// </summary>
        internal void RaiseOnButtonClick(object sender, __XTgToolbar_ButtonClickEvent e)
        {
            if ((this.buttonClickHandler != null))
            {
                this.buttonClickHandler(sender, e);
            }
        }
        
        internal void RaiseOnResizeEvent(object sender, System.EventArgs e)
        {
            if ((this.resizeEventHandler != null))
            {
                this.resizeEventHandler(sender, e);
            }
        }
        
        internal void RaiseOnStandardSelectionChange(object sender, System.EventArgs e)
        {
            if ((this.standardSelectionChangeHandler != null))
            {
                this.standardSelectionChangeHandler(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Handlers receive the sender and an object whose public fields btn and fAccelerator carry the
    /// event data.
    /// </summary>
    public delegate void __XTgToolbar_ButtonClickEventHandler(object sender, __XTgToolbar_ButtonClickEvent e);
    
    /// <summary>
    ///Summary description for __XTgToolbar_ButtonClickEvent.
    ///</summary>
    public class __XTgToolbar_ButtonClickEvent
    {
        
        /// <summary>
        /// Set once by the constructor, but public and writable, so any handler in the chain can
        /// change what later handlers see.
        /// </summary>
        public renmeLia.CTgToolbarButton btn;
        
        public bool fAccelerator;
        
        /// <summary>
        /// Stores both values exactly as given, with no null check on btn.
        /// </summary>
        public __XTgToolbar_ButtonClickEvent(renmeLia.CTgToolbarButton btn, bool fAccelerator)
        {
            this.btn = btn;
            this.fAccelerator = fAccelerator;
        }
    }
}
