#pragma warning disable CS1591

namespace dorneVan
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime supplies the implementation: casting a COM object to this interface makes the
    /// wrapper query for the GUID below, and each call then goes through the vtable slot matching
    /// the member's position. With no InterfaceType attribute the interface is treated as dual.
    /// Adding, removing or reordering members shifts every later slot, so calls would reach the
    /// wrong native method. Signatures are the HRESULT-stripped form, so a failing HRESULT from the
    /// grid is raised as an exception rather than returned.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    [System.Runtime.InteropServices.GuidAttribute("CCA2E620-B807-451F-BAFD-2057AF9025FE")]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface _dalvinexGrid {
        
        /// <summary>
        /// The path crosses as a BSTR; a null managed string is passed as a null BSTR, and any
        /// failure reported by the grid comes back as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809452)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveGridData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFile);
        
        /// <summary>
        /// Counterpart of SaveGridData with the same BSTR marshaling; it returns nothing, so
        /// success can only be inferred from the absence of an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadGridData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFile);
        
        /// <summary>
        /// This dispatch ID is shared with the let_ and set_ accessors below, so all three reach
        /// one property; late-bound callers are told apart by invoke flags, while early-bound calls
        /// use the vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.IGridCellOwnerDraw get_OwnerDrawImpl();
        
        /// <summary>
        /// The handler is passed by reference with In and Out, so the callee may write back and
        /// replace the caller's variable; a literal or property cannot be passed, only a variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_OwnerDrawImpl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dorneVan.IGridCellOwnerDraw p0);
        
        /// <summary>
        /// Same dispatch ID and by-reference interface marshaling as let_OwnerDrawImpl; both
        /// accessors are kept because each holds its own vtable slot after the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_OwnerDrawImpl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dorneVan.IGridCellOwnerDraw p0);
        
        /// <summary>
        /// Takes no arguments, so whatever ordering it applies must come from state already set on
        /// the grid, such as the per-column sort type and sort order accessors further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Sort();
        
        /// <summary>
        /// Takes a cell coordinate and returns an int; bForceNoModify is optional with a default of
        /// true, so a C# call such as get_EvaluateTextWidth(2, 3) passes true for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027167)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_EvaluateTextWidth([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bForceNoModify);
        
        /// <summary>
        /// Takes a position in the selection, not a row number, and returns the row for that
        /// position as a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027159)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_SelectedRowByIndex([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// <summary>
        /// Unlike the row counterpart this returns a VARIANT, so the caller gets an object whose
        /// runtime type is whatever the grid stored and must check or convert it before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027158)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        object get_SelectedColByIndex([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// <summary>
        /// The formatted text always arrives as a managed string, converted from a BSTR; a null
        /// BSTR arrives as null, so callers comparing text should allow for that.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_CellFormattedText([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Returns the raw cell value as a VARIANT, so a number stays boxed as a number and a
        /// string as a string; it shares its dispatch ID with set_CellText.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        object get_CellText([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// The object is marshaled as a VARIANT: a boxed int becomes an integer VARIANT, a string
        /// becomes a BSTR VARIANT, and null becomes an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellText([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object p2);
        
        /// <summary>
        /// The flags enum crosses as its underlying integer, so combined values made with bitwise
        /// OR are passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.ECGTextAlignFlags get_CellTextAlign([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Setter paired with get_CellTextAlign through the shared dispatch ID; the value is passed
        /// by value, unlike the by-reference global setters later in the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellTextAlign([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] dorneVan.ECGTextAlignFlags p2);
        
        /// <summary>
        /// Row and column come first in every per-cell accessor, in that order; swapping them
        /// addresses a different cell without any error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027149)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CellIndent([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Setter for the per-cell indent, passed as a plain int by value; its getter above shares
        /// the same dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027149)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellIndent([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] int p2);
        
        /// <summary>
        /// Returns the extra icon value as an int; CellDetails uses -1 as the default for the
        /// matching lExtraIconIndex argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027148)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CellExtraIcon([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Writes the extra icon value for one cell; the same value can also be given through the
        /// lExtraIconIndex argument of CellDetails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027148)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellExtraIcon([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] int p2);
        
        /// <summary>
        /// Per-cell integer payload; it is separate from the per-row value read by get_RowItemData,
        /// so the two can hold different numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CellItemData([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Stores a 32-bit int against one cell; CellDetails defaults the matching lItemData
        /// argument to 0 when it is omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellItemData([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] int p2);
        
        /// <summary>
        /// Returns the selection state of one cell as a bool, marshaled from the COM boolean type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_CellSelected([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Changes the selection state of a single cell; ClearSelection further down takes no
        /// coordinates and so works on the grid as a whole.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellSelected([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] bool p2);
        
        /// <summary>
        /// Returns the main icon value for a cell as an int; AddColumn and CellDetails both use -1
        /// as their default icon index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_CellIcon([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Sets the main icon value for one cell as a plain int passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellIcon([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] int p2);
        
        /// <summary>
        /// OLE_COLOR is carried in a uint; for a plain RGB colour the layout is 0x00BBGGRR, so pure
        /// red reads back as 255 and pure blue as 0xFF0000, which is 16711680.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027144)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        uint get_CellBackColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Expects the same 0x00BBGGRR layout, so a managed colour with components R, G and B must
        /// be packed as R + G*256 + B*65536 before being passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027144)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellBackColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint p2);
        
        /// <summary>
        /// Foreground counterpart of get_CellBackColor with the same OLE_COLOR encoding in a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027143)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        uint get_CellForeColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Same packing rule as set_CellBackColor; passing 0 gives black.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027143)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellForeColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint p2);
        
        /// <summary>
        /// An ordinary method, not a property accessor: it takes only the cell coordinates, carries
        /// no colour value, and has its own dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellDefaultForeColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Background counterpart of CellDefaultForeColor with the same coordinate-only signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809461)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellDefaultBackColor([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// The font crosses as a COM interface pointer, so the caller receives a wrapper around a
        /// COM font object, not a System.Drawing font.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027142)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        stdole.StdFont get_CellFont([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Takes the font as an interface pointer by value; converting from a managed font to the
        /// StdFont type has to happen before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027142)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CellFont([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.StdFont p2);
        
        /// <summary>
        /// Coordinate-only method like CellDefaultForeColor and CellDefaultBackColor, with no font
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellDefaultFont([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Read-only through this interface: no setter with this dispatch ID is declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_RowIsGroup([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Returns the grouping state for a row as the ECGGroupRowState enum, shared by dispatch ID
        /// with the setter below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.ECGGroupRowState get_RowGroupingState([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// The new state is the second argument after the row; the enum is passed as its underlying
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RowGroupingState([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] dorneVan.ECGGroupRowState p1);
        
        /// <summary>
        /// Read-only row property; no setter is declared, so the level can only be read here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_RowGroupingLevel([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Returns a column position for the row; AddRow takes the same kind of value through
        /// lGroupColStartIndex, with 0 as its default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_RowGroupStartColumn([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Setter for the same value; the row comes first and the column position second.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RowGroupStartColumn([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Here the setter comes before the getter, unlike the other pairs; that order fixes the
        /// vtable slots and must be kept. The picture is passed by reference, so the caller's
        /// variable may be replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_BackgroundPicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref stdole.StdPicture p0);
        
        /// <summary>
        /// Returns the picture as a wrapped COM interface pointer; it shares its dispatch ID with
        /// set_BackgroundPicture.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        stdole.StdPicture get_BackgroundPicture();
        
        /// <summary>
        /// Grid-wide colour with no coordinates, returned as an OLE_COLOR in a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        uint get_HighlightBackColor();
        
        /// <summary>
        /// Unlike the per-cell colour setters this takes the value by reference, so a variable must
        /// be passed, such as uint c = 255; then set_HighlightBackColor(ref c), and c may be
        /// overwritten on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_HighlightBackColor([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] ref uint p0);
        
        /// <summary>
        /// Grid-wide foreground colour read as an OLE_COLOR in a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        uint get_HighlightForeColor();
        
        /// <summary>
        /// By-reference setter like set_HighlightBackColor, so a local variable must hold the
        /// colour before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_HighlightForeColor([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] ref uint p0);
        
        /// <summary>
        /// A parameterless call; none of the setters above take an argument that would trigger it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809464)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Draw();
        
        /// <summary>
        /// All four ranges are filled through In/Out references, so callers declare four int
        /// variables, pass them with ref, and read them after the call; bSplitArea defaults to
        /// false when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809471)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetVisibleCellRange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int iStartRow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int iStartCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int iEndRow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int iEndCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool bSplitArea);
        
        /// <summary>
        /// Coordinates are in pixels and the result is a single int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809473)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ColumnHeaderFromPoint([System.Runtime.InteropServices.InAttribute()] int xPixels, [System.Runtime.InteropServices.InAttribute()] int yPixels);
        
        /// <summary>
        /// The pixel point goes in by value and the cell comes back through the two by-reference
        /// ints; their incoming values are also passed in because of the In attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809474)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellFromPoint([System.Runtime.InteropServices.InAttribute()] int xPixels, [System.Runtime.InteropServices.InAttribute()] int yPixels, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lRow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lCol);
        
        /// <summary>
        /// The cell goes in by value and its left, top, width and height come back through four
        /// by-reference ints, in that argument order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809475)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellBoundary([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lLeft, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lTop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lWidth, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lHeight);
        
        /// <summary>
        /// Takes a cell coordinate and returns nothing; errors such as an out-of-range cell would
        /// come back as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809476)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnsureVisible([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// No arguments, in contrast to set_CellSelected which changes one cell at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809477)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearSelection();
        
        /// <summary>
        /// Every parameter is optional. In a C# call giving only vKey and sHeader, the compiler
        /// supplies iIconIndex -1, lColumnWidth -1, bVisible true, bFixedWidth false,
        /// bIncludeInSelect true, bRowTextColumn false, eSortType CCLSortString and bOwnerDraw
        /// false; eAlign, having no default, gets 0, and vKeyBefore, an object, gets Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809478)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string vKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sHeader, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] dorneVan.ECGHdrTextAlignFlags eAlign, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int iIconIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lColumnWidth, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bVisible, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool bFixedWidth, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKeyBefore, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bIncludeInSelect, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFmtString, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool bRowTextColumn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(dorneVan.ECGSortTypeConstants.CCLSortString)] dorneVan.ECGSortTypeConstants eSortType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool bOwnerDraw);
        
        /// <summary>
        /// The column is identified by a VARIANT, so the runtime type of the boxed value decides
        /// what the grid receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809481)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Parameterless; column headers are set one by one through set_ColumnHeader or given when
        /// calling AddColumn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809482)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaders();
        
        /// <summary>
        /// The only column lookup here that takes the key as a BSTR; it maps that string to an int
        /// that the VARIANT-keyed members can be given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ColumnIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sColumnKey);
        
        /// <summary>
        /// Column members take their column as a VARIANT; a string key and an int index box to
        /// different VARIANT types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ColumnImage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Column first, then the new value; both arguments are passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnImage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Returns a bool for the column given as a VARIANT; the setter below shares the dispatch
        /// ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_ColumnImageOnRight([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Setter for the same flag, taking the column VARIANT and a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnImageOnRight([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] bool p1);
        
        /// <summary>
        /// Header alignment uses ECGHdrTextAlignFlags, a separate enum from the per-cell
        /// ECGTextAlignFlags, so values from one cannot be passed for the other without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.ECGHdrTextAlignFlags get_ColumnAlign([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Setter for header alignment, paired by dispatch ID with get_ColumnAlign.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnAlign([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] dorneVan.ECGHdrTextAlignFlags p1);
        
        /// <summary>
        /// Returns whether the column takes part in grouping, as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_ColumnIsGrouped([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Setter paired with get_ColumnIsGrouped; get_ColumnGroupOrder below exposes the related
        /// ordering value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnIsGrouped([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] bool p1);
        
        /// <summary>
        /// Read-only through this interface: no setter with this dispatch ID is declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ColumnGroupOrder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Reads the column's key back as a string, taking the column as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_ColumnKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Renames a column's key; get_ColumnIndex lookups made with the old string would then no
        /// longer refer to this column.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// The tag is a free string stored per column, returned as a managed string from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_ColumnTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn);
        
        /// <summary>
        /// Writes the per-column tag string; it is independent of the key and header.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vColumn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Sets many cell attributes in one call, and all but the coordinates are optional. Omitted
        /// ints get -1 for lIconIndex and lExtraIconIndex and 0 for lIndent and lItemData; omitted
        /// colours get 0, which is black as an OLE_COLOR. The text alignment default is a fixed
        /// flags value, and sText, an object, gets Type.Missing when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809490)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellDetails([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object sText, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((dorneVan.ECGTextAlignFlags)(262176)))] dorneVan.ECGTextAlignFlags eTextAlign, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lIconIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint oBackColor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint oForeColor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.CompilerServices.IDispatchConstantAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.StdFont oFont, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int lIndent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lExtraIconIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int lItemData);
        
        /// <summary>
        /// Returns a per-cell object as a COM interface pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.cGridCell get_cell([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// The cell object is passed by reference with In and Out, so a variable is required and
        /// may be replaced on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_cell([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dorneVan.cGridCell p2);
        
        /// <summary>
        /// Reads the height of one row as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_RowHeight([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Sets a row's height; AddRow uses -1 as its default for the equivalent lHeight argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RowHeight([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Reads the display position of the column named by the VARIANT key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ColumnOrder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Moves a column by writing a new position; positions read earlier with get_ColumnOrder
        /// may then be stale.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnOrder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Reads the column's sort type; AddColumn defaults the same setting to CCLSortString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.ECGSortTypeConstants get_ColumnSortType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Changes how a column sorts; Sort takes no arguments, so settings like this one must be
        /// in place before it is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnSortType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] dorneVan.ECGSortTypeConstants p1);
        
        /// <summary>
        /// Reads the column's sort order as the ECGSortOrderConstants enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        dorneVan.ECGSortOrderConstants get_ColumnSortOrder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Sets the sort order for one column; it is read by nothing here, but Sort has no other
        /// way to receive ordering input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnSortOrder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] dorneVan.ECGSortOrderConstants p1);
        
        /// <summary>
        /// Reads the column width as an int; AddColumn uses -1 as the default width.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ColumnWidth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Sets the column width; get_ColumnFixedWidth exposes a separate flag for the same column.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnWidth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Reads header text as a managed string converted from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_ColumnHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Changes header text after the column exists; AddColumn sets the initial text through
        /// sHeader.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Reads the column's format string; AddColumn supplies it through sFmtString.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_ColumnFormatString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Writes a new format string, which may change what get_CellFormattedText returns for that
        /// column's cells.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnFormatString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        /// <summary>
        /// Reads the fixed-width flag; AddColumn defaults it to false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_ColumnFixedWidth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Setter for the fixed-width flag, paired by dispatch ID with the getter above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnFixedWidth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] bool p1);
        
        /// <summary>
        /// Read-only here: no setter is declared, and the matching AddColumn argument is
        /// bRowTextColumn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_ColumnIsRowTextColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Reads column visibility; AddColumn defaults bVisible to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_ColumnVisible([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// Shows or hides a column without removing it; RemoveColumn is the call that deletes one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ColumnVisible([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey, [System.Runtime.InteropServices.InAttribute()] bool p1);
        
        /// <summary>
        /// All arguments are optional: a bare AddRow() passes lRowBefore -1, lItemData 0, bVisible
        /// true, lHeight -1 and lGroupColStartIndex 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809498)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRow([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lRowBefore, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int lItemData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bVisible, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lHeight, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int lGroupColStartIndex);
        
        /// <summary>
        /// Takes no arguments and returns an int, acting on whichever row is last at call time, so
        /// it belongs straight after an AddRow call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809499)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ShiftLastRowToSortLocation();
        
        /// <summary>
        /// Takes a row number; later row numbers may refer to different rows afterwards, so indices
        /// held across the call should be rechecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809502)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveRow([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Per-row integer payload, distinct from the per-cell value read by get_CellItemData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_RowItemData([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Writes the row payload; AddRow supplies the initial value through lItemData, default 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RowItemData([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int p1);
        
        /// <summary>
        /// Reads row visibility; AddRow defaults bVisible to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_RowVisible([System.Runtime.InteropServices.InAttribute()] int lRow);
        
        /// <summary>
        /// Hides or shows a row; FindSearchMatchRow's bVisibleRowsOnly argument refers to this
        /// state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RowVisible([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] bool p1);
        
        /// <summary>
        /// bRemoveCols defaults to false, so Clear() with no argument keeps the columns; passing
        /// true also removes them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809503)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool bRemoveCols);
        
        /// <summary>
        /// The search text is required; bLoop and bVisibleRowsOnly both default to true when
        /// omitted, and the result is an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809507)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FindSearchMatchRow([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSearchString, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bLoop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool bVisibleRowsOnly);
        
        /// <summary>
        /// One of three editing calls alongside StartEdit and CancelEdit; it takes no arguments, so
        /// it acts on whatever edit is active.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809508)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndEdit();
        
        /// <summary>
        /// Begins an edit at the given row and column; EndEdit or CancelEdit then finishes it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809509)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartEdit([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] int lCol);
        
        /// <summary>
        /// Parameterless counterpart of EndEdit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809510)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CancelEdit();
        
        /// <summary>
        /// Takes the column as a VARIANT and returns nothing; any width it sets can be read back
        /// with get_ColumnWidth.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809516)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoWidthColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vKey);
        
        /// <summary>
        /// The row is required; lMinimumHeight defaults to -1 when omitted, and the outcome can be
        /// read with get_RowHeight.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809517)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoHeightRow([System.Runtime.InteropServices.InAttribute()] int lRow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int lMinimumHeight);
    }
}
