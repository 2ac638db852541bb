/*
 * Declares the managed view of a COM grid control's type library: option enums, a cell owner-draw
 * callback, the grid's event dispatch interface, and delegates for its events. Enum values cross
 * the COM boundary as plain integers, so each member's number must stay as declared. For
 * owner-draw, Draw receives the cell, a device-context handle, a stage and the cell rectangle, and
 * can write back through bSkipDefault. Events arrive as IDispatch calls matched by DispId, and the
 * delegates copy those signatures so handlers can change the by-ref arguments.
 */
namespace dorneVan {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [Guid("77AAD4C9-3919-4642-B2BE-0DC1037B3EE3")]
    public enum ECGBorderStyle {
        
        ecgBorderStyleNone = 0,
        
        ecgBorderStyle3d = 1,
        
        ecgBorderStyle3dThin = 2,
    }

    /// <summary>
    /// The values are spaced by ten rather than numbered in sequence, so code receiving a stage
    /// should compare against these members and not assume 0, 1, 2.
    /// </summary>
    [Guid("78231450-C954-4FAF-B445-6C36CD63AB15")]
    public enum ECGDrawStage {
        
        ecgBeforeAll = 0,

        ecgBeforeIconAndText = 10,

        ecgAfter = 20,
    }

    [Guid("72659F41-2FE5-4774-9424-A75078AA585B")]
    public enum ECGGridLineMode {
        
        ecgGridStandard = 0,
        
        ecgGridFillControl = 1,
    }

    /// <summary>
    /// RowGroupingStateChange receives the new state as one of these values, together with a by-ref
    /// bCancel.
    /// </summary>
    [Guid("1D6FDFCB-9163-4A37-AA61-06CBCA0152CB")]
    public enum ECGGroupRowState {
        
        ecgCollapsed = 0,
        
        ecgExpanded = 1,
    }

    /// <summary>
    /// Here right is 1 and centre is 2, the reverse of DT_RIGHT and DT_CENTER in ECGTextAlignFlags,
    /// so a value from one enum must not be cast directly to the other.
    /// </summary>
    [Guid("9861A76D-89E6-4535-91EE-6A22C40E16DF")]
    public enum ECGHdrTextAlignFlags {
        
        ecgHdrTextALignLeft = 0,
        
        ecgHdrTextALignCentre = 2,
        
        ecgHdrTextALignRight = 1,
    }

    [Guid("0454F3A7-1F1D-4429-B8C9-2B5059234580")]
    public enum ECGScrollBarStyles {
        
        ecgSbrRegular = 0,
        
        ecgSbrEncarta = 1,
        
        ecgSbrFlat = 2,
    }
    
    /// <summary>
    /// ScrollChange receives one of these values in eBar.
    /// </summary>
    [Guid("8EAF53FA-CB78-4E7C-8592-CF9842A87669")]
    public enum ECGScrollBarTypes {
        ecgScrollBarHorizontal = 0,
        ecgScrollBarVertical = 1,
    }
    
    [Guid("157B8F86-5DBF-438C-B52D-04AF101D08E9")]
    public enum ECGSerialiseTypes {
        ecgSerialiseSGRID = 0,
        ecgSerialiseSGRIDLayout = 1,
        ecgSerialiseTextTabNewLine = 2,
        ecgSerialiseCSV = 3,
    }

    /// <summary>
    /// Zero means no ordering; only 1 and 2 give a direction.
    /// </summary>
    [Guid("9D49EC8E-D44A-43B5-8B0C-C9DD5503E3CF")]
    public enum ECGSortOrderConstants {
        CCLOrderNone = 0,
        CCLOrderAscending = 1,
        CCLOrderDescending = 2,
    }

    /// <summary>
    /// The values are grouped in hundreds by kind of key: numbers, strings, dates, icons, colours,
    /// font, selection, indentation and item data. The date accuracies 250 to 254 sit beside the
    /// plain date value 200, and these numbers cross COM unchanged.
    /// </summary>
    [Guid("24054A30-16D7-42E7-831C-C4AC8404F0CC")]
    public enum ECGSortTypeConstants {
        CCLSortNumeric = 100,
        CCLSortString = 102,
        CCLSortStringNoCase = 103,
        CCLSortDate = 200,
        CCLSortDateYearAccuracy = 250,
        CCLSortDateMonthAccuracy = 251,
        CCLSortDateDayAccuracy = 252,
        CCLSortDateHourAccuracy = 253,
        CCLSortDateMinuteAccuracy = 254,
        CCLSortIcon = 300,
        CCLSortExtraIcon = 301,
        CCLSortForeColor = 400,
        CCLSortBackColor = 401,
        CCLSortFontIndex = 500,
        CCLSortSelected = 600,
        CCLSortIndentation = 700,
        CCLSortItemData = 800,
    }

    /// <summary>
    /// The members match the Win32 DrawText format flags and are combined with bitwise OR. DT_TOP
    /// and DT_LEFT both equal 0, so they apply whenever no vertical or horizontal bit is set, and a
    /// mask test against them is always true.
    /// </summary>
    [Guid("07EF6262-9A24-4469-9F68-D65804761BA7")]
    public enum ECGTextAlignFlags {
        DT_TOP = 0,
        DT_LEFT = 0,
        DT_CENTER = 1,
        DT_RIGHT = 2,
        DT_VCENTER = 4,
        DT_BOTTOM = 8,
        DT_WORDBREAK = 16,
        DT_SINGLELINE = 32,
        DT_EXPANDTABS = 64,
        DT_TABSTOP = 128,
        DT_NOCLIP = 256,
        DT_EXTERNALLEADING = 512,
        DT_CALCRECT = 1024,
        DT_NOPREFIX = 2048,
        DT_INTERNAL = 4096,
        DT_EDITCONTROL = 8192,
        DT_PATH_ELLIPSIS = 16384,
        DT_END_ELLIPSIS = 32768,
        DT_MODIFYSTRING = 65536,
        DT_RTLREADING = 131072,
        DT_WORD_ELLIPSIS = 262144,
        /// <summary>
        /// Names the driver library's step grid uses: a single line, vertically centred, left
        /// (DT_LEFT | DT_VCENTER | DT_SINGLELINE) or centred (DT_CENTER | DT_VCENTER | DT_SINGLELINE).
        /// </summary>
        CGTA_Left = 36,
        CGTA_Centre = 37,
    }
    
    /// <summary>
    /// ComImport with this Guid lets new activate the registered COM class. ClassInterface None
    /// adds no class interface, so Draw is reached through the implemented interfaces. The extern
    /// InternalCall member has no managed body; the runtime forwards each call to the COM object.
    /// </summary>
    [Guid("DC90EAA6-69B8-4DE4-9A7B-5B2C5B3FEACD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class IGridCellOwnerDrawClass : _IGridCellOwnerDraw, IGridCellOwnerDraw {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public virtual extern void Draw([In, Out, MarshalAs(UnmanagedType.Interface)] ref cGridCell cell, [In] int lhDC, [In] ECGDrawStage eDrawStage, [In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In, Out] ref bool bSkipDefault);
    }

    /// <summary>
    /// This hidden interface has the same Draw signature and DispId as _IGridCellOwnerDraw. No
    /// InterfaceType is given, so the runtime treats it as dual, and its member order fixes the
    /// vtable slot.
    /// </summary>
    [Guid("66718B8E-A382-4FE2-AA7A-926F9D8C4621")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IGridCellOwnerDraw___v0 {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void Draw([In, Out, MarshalAs(UnmanagedType.Interface)] ref cGridCell cell, [In] int lhDC, [In] ECGDrawStage eDrawStage, [In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In, Out] ref bool bSkipDefault);
    }

    /// <summary>
    /// Dual, non-extensible interface: callers may bind through the vtable or through IDispatch
    /// with DispId 1610809344, so the signature and the DispId must both stay as declared. The cell
    /// is passed by ref as an interface pointer, and bSkipDefault is in/out, so the value the
    /// implementation leaves there returns to the caller.
    /// </summary>
    [Guid("459A91BC-193F-4A70-959C-BFF69D781142")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IGridCellOwnerDraw {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void Draw([In, Out, MarshalAs(UnmanagedType.Interface)] ref cGridCell cell, [In] int lhDC, [In] ECGDrawStage eDrawStage, [In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In, Out] ref bool bSkipDefault);
    }

    /// <summary>
    /// Dispatch-only event source: each event is found by its DispId, not by its position.
    /// PreserveSig stops the runtime from turning a failed HRESULT into an exception. Ref
    /// parameters are both read and written, so a handler's assignment to bCancel, bDoDefault,
    /// lWidth or a key code travels back to the caller.
    /// </summary>
    [Guid("1EDFD7DF-030D-4144-952E-9D7D86691CDB")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __dalvinexGrid {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ColumnClick([In] int lCol);

        /// <summary>
        /// The three width members share one signature; a handler may change lWidth or set bCancel
        /// at each of them, and the caller reads both back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ColumnWidthStartChange([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ColumnWidthChanging([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void ColumnWidthChanged([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ColumnDividerDblClick([In] int lCol, [In, Out] ref bool bCancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ColumnOrderChanged();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void HeaderRightClick([In] float x, [In] float y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SelectionChange([In] int lRow, [In] int lCol);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void HotItemChange([In] int lRow, [In] int lCol);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void RequestEdit([In] int lRow, [In] int lCol, [In] short iKeyAscii, [In, Out] ref bool bCancel);

        /// <summary>
        /// newValue is marshalled as a VARIANT, so any COM-representable value may arrive, and a
        /// replacement can be written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void PreCancelEdit([In] int lRow, [In] int lCol, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object newValue, [In, Out] ref bool bStayInEditMode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void CancelEdit();

        /// <summary>
        /// KeyCode and Shift are 16-bit values passed by ref, so a handler that changes them alters
        /// what the caller sees after the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void KeyDown([In, Out] ref short KeyCode, [In, Out] ref short Shift, [In, Out] ref bool bDoDefault);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void KeyPress([In, Out] ref short KeyAscii);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        void KeyUp([In, Out] ref short KeyCode, [In, Out] ref short Shift);

        /// <summary>
        /// Mouse button, shift state and coordinates are all by ref here, unlike HeaderRightClick,
        /// which takes x and y by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        void MouseDown([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y, [In, Out] ref bool bDoDefault);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        void MouseMove([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        void MouseUp([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        void DblClick([In] int lRow, [In] int lCol);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        void ScrollChange([In] ECGScrollBarTypes eBar);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        void RowGroupingStateChange([In] int lRow, [In] ECGGroupRowState eNewState, [In, Out] ref bool bCancel);

        /// <summary>
        /// Only lRow goes in by value. The handler supplies the row's item data, visibility and
        /// height through the by-ref arguments and sets bNoMoreRows, which the caller reads back
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        void RequestRow([In] int lRow, [In, Out] ref int lItemData, [In, Out] ref bool bVisible, [In, Out] ref int lHeight, [In, Out] ref bool bNoMoreRows);

        /// <summary>
        /// Unlike RequestRow, this member passes only the row index and returns nothing through its
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        void RequestRowData([In] int lRow);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees. Each one copies the
    /// parameter list and by-ref markings of the matching __dalvinexGrid member, so a handler bound
    /// through it can write back the same values.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_CancelEditEventHandler();

    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnClickEventHandler([In] int lCol);

    /// <summary>
    /// bCancel is by ref, so a handler's value reaches the caller when the handler returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnDividerDblClickEventHandler([In] int lCol, [In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnOrderChangedEventHandler();

    /// <summary>
    /// The three width delegates have identical signatures but stay separate types, so a handler
    /// for one width event cannot be assigned to another without conversion.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnWidthChangedEventHandler([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnWidthChangingEventHandler([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __dalvinexGrid_ColumnWidthStartChangeEventHandler([In] int lCol, [In, Out] ref int lWidth, [In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __dalvinexGrid_DblClickEventHandler([In] int lRow, [In] int lCol);

    /// <summary>
    /// x and y arrive by value as floats, so changes made inside the handler are not seen by the
    /// caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __dalvinexGrid_HeaderRightClickEventHandler([In] float x, [In] float y);
}
