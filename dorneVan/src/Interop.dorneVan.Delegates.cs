/*
 * Declares the delegate signatures for a grid control's events, plus a COM-imported dual interface
 * for a grid cell. The delegates pass row and column indexes, key and mouse state, and ref
 * arguments that a handler can overwrite to send values back to the caller. The interface methods
 * have no managed body. They are runtime calls dispatched through COM, and the Font getter and
 * setter share one dispatch id.
 */
using stdole;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dorneVan
{
    [ComVisible(false)]
    public delegate void __dalvinexGrid_HotItemChangeEventHandler([In] int lRow, [In] int lCol);
    /// <summary>
    /// Each ref argument is [In][Out], so whatever the handler assigns to KeyCode, Shift or
    /// bDoDefault is marshalled back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_KeyDownEventHandler([In][Out] ref short KeyCode, [In][Out] ref short Shift, [In][Out] ref bool bDoDefault);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_KeyPressEventHandler([In][Out] ref short KeyAscii);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_KeyUpEventHandler([In][Out] ref short KeyCode, [In][Out] ref short Shift);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_MouseDownEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y, [In][Out] ref bool bDoDefault);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_MouseMoveEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_MouseUpEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float x, [In][Out] ref float y);
    /// <summary>
    /// Marshalling object as UnmanagedType.Struct passes newValue as a VARIANT, and a value the
    /// handler assigns is returned through the same slot.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_PreCancelEditEventHandler([In] int lRow, [In] int lCol, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object newValue, [In][Out] ref bool bStayInEditMode);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_RequestEditEventHandler([In] int lRow, [In] int lCol, [In] short iKeyAscii, [In][Out] ref bool bCancel);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_RequestRowDataEventHandler([In] int lRow);
    /// <summary>
    /// Only lRow is input-only. The handler fills lItemData, bVisible, lHeight and bNoMoreRows,
    /// which are all returned by reference.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_RequestRowEventHandler([In] int lRow, [In][Out] ref int lItemData, [In][Out] ref bool bVisible, [In][Out] ref int lHeight, [In][Out] ref bool bNoMoreRows);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_RowGroupingStateChangeEventHandler([In] int lRow, [In] ECGGroupRowState eNewState, [In][Out] ref bool bCancel);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_ScrollChangeEventHandler([In] ECGScrollBarTypes eBar);
    [ComVisible(false)]
    public delegate void __dalvinexGrid_SelectionChangeEventHandler([In] int lRow, [In] int lCol);
    /// <summary>
    /// ComImport with this Guid means an instance can only come from the COM object that implements
    /// the interface. Managed code cannot construct it.
    /// </summary>
    [ComImport]
    [Guid("464D3E06-7D5B-416F-A6EE-0FFB1A5E931B")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _cGridCell
    {
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StdFont get_Font();
        /// <summary>
        /// This shares DispId 1745027078 with get_Font, so the two calls form one Font property,
        /// and the setter takes its StdFont by reference.
        /// </summary>
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_Font([In][Out][MarshalAs(UnmanagedType.Interface)] ref StdFont p0);
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect happens inside the COM object.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DefaultBackColor();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809359)]
        void DefaultForeColor();
    }
}
