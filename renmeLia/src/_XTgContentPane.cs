/*
 * Declares the hidden dual COM interface of a content pane control. It is set up through
 * Initialize with an owner and a setup, selects and shows tabs by ETgContentPaneTab, accepts extra
 * tab pages through AddCustomTab, and saves or restores window settings against a form passed in.
 * A Terminate call is also declared.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsurTypeLib;

namespace renmeLia
{
    [ComImport, Guid("D92B5D62-25C4-4D48-8604-407318056C78"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _XTgContentPane
    {
        [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In, MarshalAs(UnmanagedType.Interface)] ITestElement iteOwner, [In, MarshalAs(UnmanagedType.Interface)] ITestSetup itsSetup);
        /// <summary>
        /// The form crosses as IDispatch, so the control can reach it only through late binding and
        /// the object passed must be visible to COM.
        /// </summary>
        [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall)]
        void ApplyWindowSettings([In, MarshalAs(UnmanagedType.IDispatch)] object oForm);
        [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)]
        void StoreWindowSettings([In, MarshalAs(UnmanagedType.IDispatch)] object oForm);
        /// <summary>
        /// Hands over a CTabProperties interface and the page control as IDispatch, and returns a
        /// 16-bit value from the control.
        /// </summary>
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall)]
        short AddCustomTab([In, MarshalAs(UnmanagedType.Interface)] CTabProperties ctpProperties, [In, MarshalAs(UnmanagedType.IDispatch)] object oTabPageControl);
        [DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall)]
        void LostMouseFocus();
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectTab([In] ETgContentPaneTab eTab);
        /// <summary>
        /// fShow is marshalled as a VARIANT_BOOL, the default for bool in COM interfaces.
        /// </summary>
        [DispId(1610809358), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowTab([In] ETgContentPaneTab eTab, [In] bool fShow);
        [DispId(1610809359), MethodImpl(MethodImplOptions.InternalCall)]
        void Terminate();
        [DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall)]
        void ResizeLabel([In] int lLeft, [In] int lTop, [In] int lWidth, [In] int lHeight);
    }
}
