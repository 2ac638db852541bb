#pragma warning disable 1591

namespace renmeLia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ResultView state
    /// </summary>
    [Guid("889bf00f-9e77-439a-9dd0-191d943cd3d5")]
    public enum ETgResultViewState
    {
        
        ervsNormal = 0,
        
        ervsLarge = 1,
        
        ervsMaximized = 2,
        
        ervsMinimized = 3,
        
        ervsHideResults = 4,
        
        ervsHideProcedure = 5,
    }
    
    /// <summary>
    /// Defines the position of the details pane
    /// </summary>
    [Guid("dd0b7d8e-16fc-48ae-bd06-3a87acd03112")]
    public enum EDetailsPaneOrientation
    {
        
        edpoOrientRightTop = 0,
        
        edpoOrientRightBottom = 1,
        
        edpoOrientLeftTop = 2,
        
        edpoOrientLeftBottom = 3,
    }
    
    /// <summary>
    /// Defines tabs that can be hidden/shown at runtime
    /// </summary>
    [Guid("4d7b44aa-ca48-4547-b283-4a8fb73e78e8")]
    public enum ETgContentPaneTab
    {
        
        etgProcedureTab = 0,
        
        etgCommentTab = 1,
        
        etgDutInfoTab = 2,
        
        etgHelpTab = 3,
        
        // The names the plug-in uses for these values.
        ctgInstructionsTab = etgProcedureTab,
    }
    
    /// <summary>
    /// Legal values for accelerator key
    /// </summary>
    [Guid("d95f9213-f48e-4123-8cfc-0357b41d72ae")]
    public enum ETgToolbarAcceleratorKey
    {
        
        /// <summary>
        /// These are raw key codes, and the control compares them unchanged. Changing a value
        /// changes which key triggers the button.
        /// </summary>
        etgKeyAbort = 27,
        
        etgKeyPrevious = 66,
        
        etgKeyNext = 78,
        
        etgKeyStop = 69,
        
        etgKeyStart = 120,
        
        etgKeyNA = 65,
        
        etgKeySkip = 75,
    }
    
    /// <summary>
    /// Types of action buttons on the TestGuide toolbar
    /// </summary>
    [Guid("a9c3e4bd-6c3b-4f0e-b726-42c1309fa04b")]
    public enum ETgToolbarActionButtons
    {
        
        etgActionNone = 0,
        
        etgActionSkip = 1,
        
        etgActionNA = 2,
        
        /// <summary>
        /// This is etgActionSkip | etgActionNA (1 | 2 = 3), so the values combine as bit flags. A
        /// new action must take a free bit, such as 8, and not the next integer.
        /// </summary>
        etgActionSkipAndNa = 3,
        
        etgActionStandards = 4,
        
        /// <summary>
        /// This is 1 | 2 | 4 = 7, every action button defined here. If an action bit is added, this
        /// value stops covering it unless it is widened.
        /// </summary>
        etgActionAll = 7,
        
        // The names the plug-in uses: the standards selection alone, as for test 100.
        tgBtnSubset = etgActionStandards,
    }
    
    /// <summary>
    /// Defines the TGCL2 toolbar fixed button id's
    /// </summary>
    [Guid("65fc9333-63e6-4272-bbf9-d93a1bc96664")]
    public enum ETgToolbarButtonID
    {
        
        ID_TGTBAR_ABORT = 101,
        
        ID_TGTBAR_PREV = 102,
        
        ID_TGTBAR_NEXT = 103,
        
        ID_TGTBAR_STOP = 201,
        
        ID_TGTBAR_START = 202,
        
        ID_TGTBAR_STEP = 203,
        
        ID_TGTBAR_NA = 301,
        
        ID_TGTBAR_SKIP = 302,
        
        ID_TGTBAR_TOOLS = 401,
        
        ID_TGTBAR_CUSTOMIZE = 402,
        
        ID_TGTBAR_STANDARDS = 500,
        
        ID_TGTBAR_CALCULATED = 501,
        
        /// <summary>
        /// Ids from FIRSTSTD to LASTSTD inclusive are kept for standard buttons, 510 to 599, which
        /// is 90 ids. An id in this range must not be reused for a fixed button.
        /// </summary>
        ID_TGTBAR_FIRSTSTD = 510,
        
        ID_TGTBAR_LASTSTD = 599,
        
        ID_TGTBAR_STATUS = 600,
        
        /// <summary>
        /// Ids from CUSTOM_FIRST to CUSTOM_LAST inclusive are kept for custom buttons, 900 to 999,
        /// which is 100 ids.
        /// </summary>
        ID_TGTBAR_CUSTOM_FIRST = 900,
        
        ID_TGTBAR_CUSTOM_LAST = 999,
        
        // The names the plug-in uses for these values.
        tgButtonAbort = ID_TGTBAR_ABORT,
        tgButtonPrevious = ID_TGTBAR_PREV,
        tgButtonNext = ID_TGTBAR_NEXT,
        tgButtonStop = ID_TGTBAR_STOP,
        tgButtonStart = ID_TGTBAR_START,
        tgButtonStep = ID_TGTBAR_STEP,
        tgButtonNA = ID_TGTBAR_NA,
        tgButtonSkip = ID_TGTBAR_SKIP,
        tgButtonStandardsSel = ID_TGTBAR_STANDARDS,
    }
    
    /// <summary>
    /// Legal values for button size
    /// </summary>
    [Guid("0b8c78ea-ab57-4c8c-9286-bac0348dba08")]
    public enum ETgToolbarButtonSize
    {
        
        etgButtonSizeSmall = 0,
        
        etgButtonSizeMedium = 1,
        
        etgButtonSizeLarge = 2,
    }
    
    /// <summary>
    /// Used to display appropriate button image
    /// </summary>
    [Guid("03b24270-4617-45fe-8f52-6f50c15e3589")]
    public enum ETgToolbarButtonState
    {
        
        etgStateIdle = 0,
        
        etgStateRunning = 1,
        
        etgStateCompleted = 2,
        
        // The names the plug-in uses; idle with the buttons disabled has no name above.
        tgStateIdle = etgStateIdle,
        tgStateRunning = etgStateRunning,
        tgStateIdleDisabled = 3,
    }
    
    /// <summary>
    /// Legal values for controlling key release mask when defining an accelerator key
    /// // Can be bianary OR combination of these values
    /// </summary>
    [Guid("20e5a4ca-a6a9-4478-9ae5-21d455c3a9b3")]
    public enum ETgToolbarKeyCtrlMask
    {
        
        /// <summary>
        /// The masks are separate bits that can be ORed together, so Shift plus Ctrl is 4 | 8 = 12.
        /// Zero means no modifier is required.
        /// </summary>
        etgKeyMaskNone = 0,
        
        etgKeyMaskShift = 4,
        
        etgKeyMaskCtrl = 8,
        
        etgKeyMaskAlt = 16,
    }
    
    /// <summary>
    /// Types of action buttons on the TestGuide toolbar
    /// </summary>
    [Guid("390f7bda-3b00-47e6-b6b8-0f8c193793ef")]
    public enum ETgToolbarRunButtons
    {
        
        etgRunNone = 0,
        
        etgRunStop = 1,
        
        etgRunStart = 2,
        
        /// <summary>
        /// This is etgRunStop | etgRunStart (1 | 2 = 3). The run buttons use the same bit-flag
        /// scheme as the action buttons.
        /// </summary>
        etgRunStartAndStop = 3,
        
        etgRunStep = 4,
        
        /// <summary>
        /// This is 1 | 2 | 4 = 7: stop, start and step together.
        /// </summary>
        etgRunAllButtons = 7,
        
        // The name the plug-in uses for this value.
        tgBtnRunAll = etgRunAllButtons,
    }
    
    /// <summary>
    /// Toolbar text label type
    /// </summary>
    [Guid("0224255b-a4f0-4b86-9794-9c5e0b62c058")]
    public enum ETgToolbarTextLabels
    {
        
        etgLabelsNone = 0,
        
        etgLabelsSelective = 1,
        
        etgLabelsAll = 2,
    }
    
    /// <summary>
    /// Currently only for 2003 and XP versions
    /// </summary>
    [Guid("6be5df1e-69ac-4f5f-a1fc-8870dfb7dfa0")]
    public enum ETgToolbarVisualStyle
    {
        
        /// <summary>
        /// Only 2 and 3 are defined. Passing 0 or 1 sends a value that this enum does not name.
        /// </summary>
        etgOffice2003 = 2,
        
        etgWindowsXP = 3,
    }
    
    /// <summary>
    /// The string lists source interface names separated by nulls, and a double null ends the list.
    /// Dropping the terminator or misspelling the namespace-qualified name stops the runtime from
    /// finding the event source. FLicensed means the COM runtime may refuse to create this control
    /// without a valid license.
    /// </summary>
    [ComSourceInterfaces("renmeLia.__XTgContentPane\0\0")]
    [Guid("E3594081-B07F-470D-9D91-A60D094C65B1")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class XTgContentPaneClass : _XTgContentPane, XTgContentPane, __XTgContentPane_Event, _ITgContentPane
    {
        
        /// <summary>
        /// Each extern member here is implemented by the native COM object, and the runtime routes
        /// each call through the declared interfaces. Its signature and marshaling must match the
        /// type library, or the call corrupts its arguments.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestElement iteOwner, [In()] [MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestSetup itsSetup);
        
        /// <summary>
        /// oForm is marshaled as IDispatch, so the object passed must expose IDispatch.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyWindowSettings([In()] [MarshalAs(UnmanagedType.IDispatch)] object oForm);
        
        /// <summary>
        /// StoreWindowSettings takes the same kind of form object as ApplyWindowSettings.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StoreWindowSettings([In()] [MarshalAs(UnmanagedType.IDispatch)] object oForm);
        
        /// <summary>
        /// AddCustomTab returns a short from the native control. The meaning of the returned number
        /// is defined by the control and not by this wrapper.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short AddCustomTab([In()] [MarshalAs(UnmanagedType.Interface)] CTabProperties ctpProperties, [In()] [MarshalAs(UnmanagedType.IDispatch)] object oTabPageControl);
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LostMouseFocus();
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectTab([In()] ETgContentPaneTab eTab);
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowTab([In()] ETgContentPaneTab eTab, [In()] bool fShow);
        
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Terminate();
        
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResizeLabel([In()] int lLeft, [In()] int lTop, [In()] int lWidth, [In()] int lHeight);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetProcedure([In()] short iFormat, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sProc);
    }
    
    /// <summary>
    /// In a COM import interface, the order of the members sets the vtable slots. Reordering,
    /// inserting or removing a member shifts every later call onto the wrong native method.
    /// </summary>
    [Guid("3FAE533E-F1DC-4C8E-8C06-F0E1979FE5E8")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface XTgContentPane___v0
    {
        
        /// <summary>
        /// Every DispId must match the type library exactly. Late-bound callers invoke members by
        /// this number and not by name.
        /// </summary>
        [DispId(1745027079)]
        _ITgContentPane Content
        {
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027078)]
        ETgResultViewState ResultViewState
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1745027078)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1745027077)]
        string SplitterCaption
        {
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1745027077)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// HelpPageControl has only a setter, so the pane can be given a control, but the control
        /// cannot be read back through this interface. ResultView and TestDetailsView below are the
        /// same.
        /// </summary>
        [DispId(1745027076)]
        object HelpPageControl
        {
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1745027075)]
        object ResultView
        {
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1745027074)]
        object TestDetailsView
        {
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestElement iteOwner, [In()] [MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestSetup itsSetup);
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyWindowSettings([In()] [MarshalAs(UnmanagedType.IDispatch)] object oForm);
        
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StoreWindowSettings([In()] [MarshalAs(UnmanagedType.IDispatch)] object oForm);
        
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AddCustomTab([In()] [MarshalAs(UnmanagedType.Interface)] CTabProperties ctpProperties, [In()] [MarshalAs(UnmanagedType.IDispatch)] object oTabPageControl);
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LostMouseFocus();
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectTab([In()] ETgContentPaneTab eTab);
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowTab([In()] ETgContentPaneTab eTab, [In()] bool fShow);
        
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Terminate();
        
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResizeLabel([In()] int lLeft, [In()] int lTop, [In()] int lWidth, [In()] int lHeight);
        
        /// <summary>
        /// DotNetRtf is declared last, so its vtable slot comes after ResizeLabel. Moving it
        /// changes the slot that native callers reach.
        /// </summary>
        [DispId(1745027088)]
        bool DotNetRtf
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1745027088)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// This event interface declares no methods, so no event can be handled through it as declared.
    /// </summary>
    [Guid("AB42B3A7-A7FD-4B23-B54D-B240E8C6D657")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface __XTgContentPane_Event
    {
    }

    [Guid("31D24549-922F-4741-9898-9FB5A559EAA2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ITgContentPaneClass : _ITgContentPane, ITgContentPane
    {
        
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetProcedure([In()] short iFormat, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sProc);
    }
    
    /// <summary>
    /// ITgContentPane is dual, so SetProcedure can be reached both through the vtable and through
    /// IDispatch with DispId 1610809346.
    /// </summary>
    [Guid("7403DEDE-CFB7-409D-B516-D8AF0CD9F602")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITgContentPane
    {
        
        /// <summary>
        /// sProc is marshaled as an in/out BSTR, so the callee may replace the string. After the
        /// call, the caller's variable can hold a different value than the one it passed.
        /// </summary>
        [DispId(1610809346)]
        void SetProcedure([In()] short iFormat, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sProc);
    }
    
#if RENMELIA_DUP_STUBS
    /// <summary>
    /// This is a hidden IUnknown interface with no members. It exists so that the coclass can be
    /// cast to it and queried for it.
    /// </summary>
    [Guid("E96F4E55-3766-4A41-A054-CE90AB83ED63")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _XTgContentPane
    {
    }
#endif
    
#if RENMELIA_DUP_STUBS
    [Guid("E03CEE33-DCBD-4F3F-8553-9B4845A30DD2")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITgContentPane
    {
    }
#endif

    [Guid("F9F6436D-CD32-4384-B6D2-1EB11226C830")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ITgStatusbarClass : _ITgStatusbar, ITgStatusbar
    {
        
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStandardName([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sAlphaName, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sCompleteName);
        
        public virtual extern string Message { [DispId(1745027072)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        public virtual extern short Status { [DispId(1745027073)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
    
    [Guid("1A5202E9-969A-4C2B-9A20-3820143902E0")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITgStatusbar
    {
        
        /// <summary>
        /// Both names are in/out BSTRs passed by reference. Either one may be rewritten by the
        /// status bar during the call.
        /// </summary>
        [DispId(1610809346)]
        void SetStandardName([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sAlphaName, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sCompleteName);
    }
    
#if RENMELIA_DUP_STUBS
    [Guid("73B8B81F-37A2-44C4-9D7F-D63C75B2CE46")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITgStatusbar
    {
    }
#endif
    
    [Guid("09E68294-D2A9-42DD-A181-522A7B762539")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("renmeLia.__XTgProgressBar\0\0")]
    [ComImport()]
    public class XTgProgressBarClass : _XTgProgressBar, XTgProgressBar, __XTgProgressBar_Event
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern void Refresh();
        
        public virtual extern string Text { [DispId(1745027072)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027072)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        public virtual extern bool XpStyle { [DispId(1745027073)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027073)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        public virtual extern short Value { [DispId(1745027074)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027074)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        public virtual extern bool Animate { [DispId(1745027075)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1745027075)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
    
    /// <summary>
    /// XTgProgressBar is a dual interface with a single Refresh method. Its DispId must stay
    /// 1610809348 to match the class.
    /// </summary>
    [Guid("2EDEDB45-0884-4D13-9D21-D9DF5275FC5C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface XTgProgressBar
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        void Refresh();
    }
    
#if RENMELIA_DUP_STUBS
    [Guid("ABAF6A24-2BFE-44B6-8A13-7B89D7A4C385")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface _XTgProgressBar
    {
    }
#endif
    
    /// <summary>
    /// This event interface also declares no methods.
    /// </summary>
    [Guid("31B6536A-E00B-49B1-8C9D-4F512843A523")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface __XTgProgressBar_Event
    {
    }
}
