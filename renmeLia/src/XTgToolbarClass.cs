/*
 * Declares a COM class that creates a licensed ActiveX toolbar control and drives it from managed
 * code. Every member is an extern InternalCall, so the runtime forwards each call to the native
 * object and no logic runs in managed code. The class implements the toolbar interface _XTgToolbar
 * and the status-bar interface _ITgStatusbar, so one object serves both roles. ComSourceInterfaces
 * names its event source.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsurTypeLib;

namespace renmeLia
{
    /// <summary>
    /// FLicensed means creation goes through COM licensing, so creating the class fails if the
    /// control's license is unavailable. The Guid is the CLSID used for creation. The
    /// ComSourceInterfaces string is a null-separated list that ends in a double null.
    /// </summary>
    [ComImport, Guid("D91A5406-0336-483B-8DA9-C00FBDFA78C8"), TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("renmeLia.__XTgToolbar\0\0")]
    public class XTgToolbarClass : _XTgToolbar, XTgToolbar, __XTgToolbar_Event, _ITgStatusbar
    {
        /// <summary>
        /// The DispIds here repeat those of _XTgToolbar, so late-bound callers reach the same
        /// native members. When eCtrlMask is omitted it defaults to etgKeyMaskNone, and because it
        /// is passed by ref the control may write a new value back.
        /// </summary>
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddAccelerator([In] ETgToolbarButtonID idBtn, [In] short iKey, [In, Out, Optional, DefaultParameterValue(ETgToolbarKeyCtrlMask.etgKeyMaskNone)] ref ETgToolbarKeyCtrlMask eCtrlMask);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CTgToolbarButton AddToolsMenu([In] int idNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ITestElement iteOwner, [In, MarshalAs(UnmanagedType.Interface)] ITestSetup itsSetup);
        [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetButtonState([In] ETgToolbarButtonState eState);
        [DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DefineButtons([In] ETgToolbarActionButtons eActionButtons, [In] ETgToolbarRunButtons eRunButtons);
        /// <summary>
        /// Each optional ref object is marshalled as a VARIANT, so omitted arguments travel as
        /// missing values and any value the control sets comes back through the reference.
        /// </summary>
        [DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowStandardsPopup([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object iFlags, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object X, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object y);
        [DispId(1610809361), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateStatusBar([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object sMessage, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object fShowProgBar, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object fAnimateProgBar);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        public virtual extern void Refresh();
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UserControl_Initialize();
        [DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CTgToolbarButton AddPopUpToolsMenu([In] int idNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        [DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CTgToolbarButton AddPopUpChildMenu([In] int idParent, [In] int idChildNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        /// <summary>
        /// Implements the _ITgStatusbar member of the same signature. Both names are BSTRs passed
        /// in and out, so the control may replace either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStandardName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sAlphaName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sCompleteName);
        /// <summary>
        /// Message and Status have setters only, matching _ITgStatusbar, so status text and code
        /// can be written but never read back here.
        /// </summary>
        public virtual extern string Message { [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern short Status { [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
