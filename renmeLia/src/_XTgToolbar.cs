/*
 * Declares the hidden dual COM interface through which the toolbar control is driven. Callers
 * initialize it with an owner and a setup, define and set its buttons, add accelerators and tools
 * or popup menu entries, and update the status bar. Because it is dual it can be called through
 * the vtable or by DispId through IDispatch. Being nonextensible, its dispatch names are limited
 * to this set.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsurTypeLib;

namespace renmeLia
{
    [ComImport, Guid("3D13D6F5-5586-4B7C-AD5A-2C0CE24E70C3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _XTgToolbar
    {
        /// <summary>
        /// When eCtrlMask is omitted, etgKeyMaskNone is passed. Because it is a ref parameter, the
        /// control may write a new value back.
        /// </summary>
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall)]
        void AddAccelerator([In] ETgToolbarButtonID idBtn, [In] short iKey, [In, Out, Optional, DefaultParameterValue(ETgToolbarKeyCtrlMask.etgKeyMaskNone)] ref ETgToolbarKeyCtrlMask eCtrlMask);
        /// <summary>
        /// Each add method returns a CTgToolbarButton interface from the control, and idBefore is 0
        /// when the caller omits it.
        /// </summary>
        [DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTgToolbarButton AddToolsMenu([In] int idNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In, MarshalAs(UnmanagedType.Interface)] ITestElement iteOwner, [In, MarshalAs(UnmanagedType.Interface)] ITestSetup itsSetup);
        [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
        void SetButtonState([In] ETgToolbarButtonState eState);
        [DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
        void DefineButtons([In] ETgToolbarActionButtons eActionButtons, [In] ETgToolbarRunButtons eRunButtons);
        [DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowStandardsPopup([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object iFlags, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object X, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object y);
        /// <summary>
        /// All three arguments are optional VARIANTs, so any subset can be supplied and the control
        /// handles the missing ones. For example, a caller using named arguments can set only
        /// sMessage.
        /// </summary>
        [DispId(1610809361), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateStatusBar([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object sMessage, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object fShowProgBar, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object fAnimateProgBar);
        [DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall)]
        void UserControl_Initialize();
        [DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTgToolbarButton AddPopUpToolsMenu([In] int idNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        [DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTgToolbarButton AddPopUpChildMenu([In] int idParent, [In] int idChildNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
    }
}
