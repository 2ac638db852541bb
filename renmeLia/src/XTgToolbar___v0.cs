/*
 * Declares a hidden COM interface for the toolbar that adds read-only accessors ahead of the
 * _XTgToolbar method set. These are a Button indexer keyed by ETgToolbarButtonID plus the standard
 * selection, status bar and progress bar objects. As with the other ComImport interfaces, member
 * order defines the vtable layout the native object expects. Reordering or inserting a member
 * shifts every later slot and sends calls to the wrong native entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsurTypeLib;

namespace renmeLia
{
    [ComImport, Guid("D0E5C9A6-7CD6-4099-A76E-610785253DE5"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface XTgToolbar___v0
    {
        /// <summary>
        /// IndexerName gives this indexer the COM name Button, while C# callers write toolbar[id].
        /// It has only a getter, so buttons can be fetched here but not replaced.
        /// </summary>
        [IndexerName("Button"), DispId(1745027082)]
        CTgToolbarButton this[[In] ETgToolbarButtonID ID] { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027081)]
        CTgStandardSel StandardSelection { [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The status bar comes back as _ITgStatusbar, whose Message and Status are write-only.
        /// </summary>
        [DispId(1745027080)]
        _ITgStatusbar StatusBar { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027079)]
        ITgProgressBar ProgressBar { [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// These eleven methods repeat the names, parameters and DispIds of _XTgToolbar one for
        /// one, so both declarations must be kept in step.
        /// </summary>
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall)]
        void AddAccelerator([In] ETgToolbarButtonID idBtn, [In] short iKey, [In, Out, Optional, DefaultParameterValue(ETgToolbarKeyCtrlMask.etgKeyMaskNone)] ref ETgToolbarKeyCtrlMask eCtrlMask);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTgToolbarButton AddToolsMenu([In] int idNew, [In, MarshalAs(UnmanagedType.BStr)] string sCaption, [In] int idBefore = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        void Initialize([In, MarshalAs(UnmanagedType.Interface)] ITestElement iteOwner, [In, MarshalAs(UnmanagedType.Interface)] ITestSetup itsSetup);
        [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
        void SetButtonState([In] ETgToolbarButtonState eState);
        [DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
        void DefineButtons([In] ETgToolbarActionButtons eActionButtons, [In] ETgToolbarRunButtons eRunButtons);
        [DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowStandardsPopup([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object iFlags, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object X, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object y);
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
