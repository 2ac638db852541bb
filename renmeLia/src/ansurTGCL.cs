/*
 * Declares three dispatch-only COM interfaces, for a toolbar, a details pane and a content pane,
 * each listing its methods by DispId. Each interface is followed by one delegate per method with a
 * matching parameter list, so the methods and their handler types line up one for one. The
 * delegates are marked ComVisible(false), so they are usable from .NET code but not exposed to
 * COM. Because the interfaces are IDispatch-based, callers reach the methods through Invoke by
 * DispId, so these numbers must agree with the COM side.
 */
namespace renmeLia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>Dispatch interface for CTgToolbar Class</summary>
    [ComImport()]
    [Guid("35885DC8-D357-4063-94A3-D32A60992CCC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4240)))]
    public interface __XTgToolbar
    {
        
        /// <param name="fAccelerator">VARIANT_BOOL</param>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ButtonClick([In(), MarshalAs(UnmanagedType.Interface)] CTgToolbarButton btn, [In()] bool fAccelerator);
        
        /// <summary>
        /// DispId 2 is the toolbar's Resize. Changing a DispId here would bind the call to a
        /// different method or to none.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Resize();
        
        /// <summary>
        /// Takes no arguments, so the handler learns of the change only by being called.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void StandardSelectionChange();
    }

    /// <param name="fAccelerator">VARIANT_BOOL</param>
    [ComVisible(false)]
    public delegate void __XTgToolbar_ButtonClickEventHandler([In(), MarshalAs(UnmanagedType.Interface)] CTgToolbarButton btn, [In()] bool fAccelerator);


    /// <summary>
    /// Has an empty parameter list to match Resize on the toolbar interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgToolbar_ResizeEventHandler();


    [ComVisible(false)]
    public delegate void __XTgToolbar_StandardSelectionChangeEventHandler();

    /// <summary>Dispatch interface for CTgDetailsPane Class</summary>
    [ComImport()]
    [Guid("1FD9D97E-64F7-44E0-80FA-E15A5A7FDEBC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4240)))]
    public interface __XTgDetailsPane
    {
        
        /// <summary>
        /// The name Resize is reused from the toolbar, but DispIds are scoped to each interface, so
        /// DispId 1 here does not clash.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Resize();
        
        /// <summary>
        /// Like Resize, it passes no data, so any expanded or collapsed state must be read
        /// elsewhere.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ExpandCollapse();
    }

    /// <summary>
    /// Mirrors the details pane Resize, with no parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgDetailsPane_ResizeEventHandler();


    /// <summary>
    /// Mirrors ExpandCollapse.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgDetailsPane_ExpandCollapseEventHandler();

    /// <summary>Dispatch interface for CTgContentPane Class</summary>
    [ComImport()]
    [Guid("B11B2277-5528-43D3-9277-3B1298FAE947")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4240)))]
    public interface __XTgContentPane
    {
        
        /// <summary>
        /// The tab arrives as an ETgContentPaneTab value passed by value, so the handler cannot
        /// change it.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void TabClick([In()] ETgContentPaneTab eTab);
        
        /// <summary>
        /// Passes no arguments.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void CommentChange();
        
        /// <param name="oPageControl">IDispatch*</param>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void RequestPage([In()] short iPageIndex, [In(), Out(), MarshalAs(UnmanagedType.IDispatch)] ref object oPageControl);
        
        /// <summary>
        /// Like RequestPage above, the argument is In and Out by ref, so a value the handler
        /// assigns to KeyAscii is marshaled back to the caller.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void KeyPress([In(), Out()] ref short KeyAscii);
        
        /// <summary>
        /// Position and size arrive as four floats, in the order Left, Top, Width, Height.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ResizeResultView([In()] float Left, [In()] float Top, [In()] float Width, [In()] float Height);
        
        /// <summary>
        /// Has the same four-float layout as ResizeResultView, so one routine could serve both
        /// handlers.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ResultViewPosition([In()] float Left, [In()] float Top, [In()] float Width, [In()] float Height);
        
        /// <summary>
        /// Unlike the float-based methods, this one uses ints for position and size and adds
        /// fExpand as a bool.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ResizePanProcedure([In()] int X, [In()] int y, [In()] int dx, [In()] int dy, [In()] bool fExpand);
        
        /// <param name="X">float*</param>
        /// <param name="y">float*</param>
        /// <param name="dx">float*</param>
        /// <param name="dy">float*</param>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ResizeRTFPane([In(), Out()] ref float X, [In(), Out()] ref float y, [In(), Out()] ref float dx, [In(), Out()] ref float dy);
    }

    /// <summary>
    /// Mirrors TabClick and keeps its enum parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_TabClickEventHandler([In()] ETgContentPaneTab eTab);


    /// <summary>
    /// Mirrors CommentChange.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_CommentChangeEventHandler();

    /// <param name="oPageControl">IDispatch*</param>
    [ComVisible(false)]
    public delegate void __XTgContentPane_RequestPageEventHandler([In()] short iPageIndex, [In(), Out(), MarshalAs(UnmanagedType.IDispatch)] ref object oPageControl);

    /// <summary>
    /// Keeps the ref parameter so that handler changes reach the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_KeyPressEventHandler([In(), Out()] ref short KeyAscii);

    /// <summary>
    /// Its parameter list must stay identical to ResizeResultView.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_ResizeResultViewEventHandler([In()] float Left, [In()] float Top, [In()] float Width, [In()] float Height);

    /// <summary>
    /// Mirrors ResultViewPosition.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_ResultViewPositionEventHandler([In()] float Left, [In()] float Top, [In()] float Width, [In()] float Height);

    /// <summary>
    /// Mirrors ResizePanProcedure, with ints plus the fExpand flag.
    /// </summary>
    [ComVisible(false)]
    public delegate void __XTgContentPane_ResizePanProcedureEventHandler([In()] int X, [In()] int y, [In()] int dx, [In()] int dy, [In()] bool fExpand);

    /// <param name="X">float*</param>
    /// <param name="y">float*</param>
    /// <param name="dx">float*</param>
    /// <param name="dy">float*</param>
    [ComVisible(false)]
    public delegate void __XTgContentPane_ResizeRTFPaneEventHandler([In(), Out()] ref float X, [In(), Out()] ref float y, [In(), Out()] ref float dx, [In(), Out()] ref float dy);
}
