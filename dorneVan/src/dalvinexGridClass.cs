/*
 * Declares the managed wrapper through which .NET code creates and drives a COM grid control.
 * Callers add rows and columns, fill and style cells by row and column index, and request
 * grouping, sorting, selection, editing, painting and hit-testing. All of this work happens inside
 * the COM object, because every member is an extern InternalCall and no managed code runs in this
 * class. A property's getter and setter appear as a get_/set_ pair that shares one DispId. Column
 * members take a VARIANT key, cell members take a row and a column, and the _ISubclass members let
 * the control receive window messages.
 */
namespace dorneVan
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with a Guid means that `new dalvinexGridClass()` activates the registered COM
	/// class with that CLSID, and it throws a COMException if that class is not registered.
	/// ClassInterfaceType.None generates no class interface, so late-bound clients reach members
	/// through the implemented interfaces. ComSourceInterfaces names __dalvinexGrid as the event
	/// source in a null-terminated list, which is what allows handlers to attach through
	/// __dalvinexGrid_Event.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FControl), Guid("C5DA1F2B-B2BF-4DFC-BC9A-439133543A67"), ComSourceInterfaces("dorneVan.__dalvinexGrid\0\0"), ClassInterface(ClassInterfaceType.None)]
	public class dalvinexGridClass : dorneVan._dalvinexGrid, dorneVan.dalvinexGrid, dorneVan.__dalvinexGrid_Event, SSubTimer6._ISubclass
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809452)]
		public virtual extern void SaveGridData([In, MarshalAs(UnmanagedType.BStr)] string sFile);
		/// <summary>
		/// Takes its path the same way as SaveGridData, marshalled as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809453)]
		public virtual extern void LoadGridData([In, MarshalAs(UnmanagedType.BStr)] string sFile);
		/// <summary>
		/// The three OwnerDrawImpl accessors share one DispId. let_ is the by-value put and set_ is
		/// the by-reference put of a COM property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027179)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGridCellOwnerDraw get_OwnerDrawImpl();
		/// <summary>
		/// The interface is passed by ref with In and Out, so the caller must supply a variable,
		/// and whatever the callee leaves in it is copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027179)]
		public virtual extern void let_OwnerDrawImpl([In, Out, MarshalAs(UnmanagedType.Interface)] ref IGridCellOwnerDraw p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027179)]
		public virtual extern void set_OwnerDrawImpl([In, Out, MarshalAs(UnmanagedType.Interface)] ref IGridCellOwnerDraw p0);
		/// <summary>
		/// Has no parameters, so any sort criteria must already be held by the control, for
		/// instance through the ColumnSortType and ColumnSortOrder setters below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809458)]
		public virtual extern void Sort();
		/// <summary>
		/// When a C# caller omits bForceNoModify, the DefaultParameterValue supplies true. The
		/// width comes back as an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027167)]
		public virtual extern int get_EvaluateTextWidth([In] int lRow, [In] int lCol, [Optional, In, DefaultParameterValue(true)] bool bForceNoModify);
		/// <summary>
		/// Rows come back as an int index, while the column counterpart below returns a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027159)]
		public virtual extern int get_SelectedRowByIndex([In] int lIndex);
		/// <summary>
		/// The column comes back as a VARIANT boxed into object, so callers must check or cast its
		/// runtime type before using it as an index or key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027158)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_SelectedColByIndex([In] int lIndex);
		/// <summary>
		/// Read-only and returned as a BSTR string. It has its own DispId, separate from CellText,
		/// which reads and writes the raw VARIANT value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027152)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CellFormattedText([In] int lRow, [In] int lCol);
		/// <summary>
		/// The getter and setter exchange the cell value as a VARIANT, so the type the caller
		/// stores is the type a later read hands back as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027151)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_CellText([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027151)]
		public virtual extern void set_CellText([In] int lRow, [In] int lCol, [In, MarshalAs(UnmanagedType.Struct)] object p2);
		/// <summary>
		/// ECGTextAlignFlags values can be combined, as the CellDetails default DT_SINGLELINE |
		/// DT_WORD_ELLIPSIS shows.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027150)]
		public virtual extern ECGTextAlignFlags get_CellTextAlign([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027150)]
		public virtual extern void set_CellTextAlign([In] int lRow, [In] int lCol, [In] ECGTextAlignFlags p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027149)]
		public virtual extern int get_CellIndent([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027149)]
		public virtual extern void set_CellIndent([In] int lRow, [In] int lCol, [In] int p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027148)]
		public virtual extern int get_CellExtraIcon([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027148)]
		public virtual extern void set_CellExtraIcon([In] int lRow, [In] int lCol, [In] int p2);
		/// <summary>
		/// Stores a caller-defined integer per cell. The row-level counterpart is RowItemData.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027147)]
		public virtual extern int get_CellItemData([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027147)]
		public virtual extern void set_CellItemData([In] int lRow, [In] int lCol, [In] int p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027146)]
		public virtual extern bool get_CellSelected([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027146)]
		public virtual extern void set_CellSelected([In] int lRow, [In] int lCol, [In] bool p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027145)]
		public virtual extern int get_CellIcon([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027145)]
		public virtual extern void set_CellIcon([In] int lRow, [In] int lCol, [In] int p2);
		/// <summary>
		/// Colours cross as OLE_COLOR in a uint, not as System.Drawing.Color. For example,
		/// ColorTranslator.ToOle gives an int, which must be cast unchecked to uint before it is
		/// passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027144)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint get_CellBackColor([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027144)]
		public virtual extern void set_CellBackColor([In] int lRow, [In] int lCol, [In, ComAliasName("stdole.OLE_COLOR")] uint p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027143)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint get_CellForeColor([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027143)]
		public virtual extern void set_CellForeColor([In] int lRow, [In] int lCol, [In, ComAliasName("stdole.OLE_COLOR")] uint p2);
		/// <summary>
		/// A plain method rather than a property, since it has no SpecialName, taking only the cell
		/// address.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809460)]
		public virtual extern void CellDefaultForeColor([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809461)]
		public virtual extern void CellDefaultBackColor([In] int lRow, [In] int lCol);
		/// <summary>
		/// Fonts are exchanged as stdole.StdFont COM interfaces, so a System.Drawing.Font must be
		/// converted before set_CellFont.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027142)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern stdole.StdFont get_CellFont([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027142)]
		public virtual extern void set_CellFont([In] int lRow, [In] int lCol, [In, MarshalAs(UnmanagedType.Interface)] stdole.StdFont p2);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809462)]
		public virtual extern void CellDefaultFont([In] int lRow, [In] int lCol);
		/// <summary>
		/// Only a getter exists, so whether a row is a group row cannot be set through this member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027137)]
		public virtual extern bool get_RowIsGroup([In] int lRow);
		/// <summary>
		/// Grouping state can be read and written per row. RowGroupingLevel below is read-only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027136)]
		public virtual extern ECGGroupRowState get_RowGroupingState([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027136)]
		public virtual extern void set_RowGroupingState([In] int lRow, [In] ECGGroupRowState p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027135)]
		public virtual extern int get_RowGroupingLevel([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027134)]
		public virtual extern int get_RowGroupStartColumn([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027134)]
		public virtual extern void set_RowGroupStartColumn([In] int lRow, [In] int p1);
		/// <summary>
		/// The setter takes the picture by ref with In and Out, so the caller passes a variable
		/// that may be updated on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
		public virtual extern void set_BackgroundPicture([In, Out, MarshalAs(UnmanagedType.Interface)] ref stdole.StdPicture p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern stdole.StdPicture get_BackgroundPicture();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027123)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint get_HighlightBackColor();
		/// <summary>
		/// Unlike the per-cell colour setters, which take the uint by value, the highlight colour
		/// setters take it by ref, so a variable is required.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027123)]
		public virtual extern void set_HighlightBackColor([In, Out, ComAliasName("stdole.OLE_COLOR")] ref uint p0);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027122)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint get_HighlightForeColor();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027122)]
		public virtual extern void set_HighlightForeColor([In, Out, ComAliasName("stdole.OLE_COLOR")] ref uint p0);
		/// <summary>
		/// Takes no arguments and returns nothing. Drawing is left entirely to the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809464)]
		public virtual extern void Draw();
		/// <summary>
		/// All four range values are ref with In and Out. They are sent in and overwritten with the
		/// result, so callers pass variables and read them after the call. bSplitArea defaults to
		/// false when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809471)]
		public virtual extern void GetVisibleCellRange([In, Out] ref int iStartRow, [In, Out] ref int iStartCol, [In, Out] ref int iEndRow, [In, Out] ref int iEndCol, [Optional, In, DefaultParameterValue(false)] bool bSplitArea);
		/// <summary>
		/// Coordinates are in pixels, and the header hit comes back as an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809473)]
		public virtual extern int ColumnHeaderFromPoint([In] int xPixels, [In] int yPixels);
		/// <summary>
		/// Like GetVisibleCellRange, this returns the hit row and column through the two ref
		/// parameters rather than a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809474)]
		public virtual extern void CellFromPoint([In] int xPixels, [In] int yPixels, [In, Out] ref int lRow, [In, Out] ref int lCol);
		/// <summary>
		/// Reports the cell rectangle as left, top, width and height through four ref ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809475)]
		public virtual extern void CellBoundary([In] int lRow, [In] int lCol, [In, Out] ref int lLeft, [In, Out] ref int lTop, [In, Out] ref int lWidth, [In, Out] ref int lHeight);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809476)]
		public virtual extern void EnsureVisible([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809477)]
		public virtual extern void ClearSelection();
		/// <summary>
		/// Only the C# defaults are fixed here. For example, AddColumn("name", "Name") also sends
		/// iIconIndex -1, lColumnWidth -1, bVisible true, bFixedWidth false, bIncludeInSelect true,
		/// bRowTextColumn false, eSortType CCLSortString and bOwnerDraw false. vKeyBefore is a
		/// VARIANT, and the result is an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809478)]
		public virtual extern int AddColumn([Optional, In, MarshalAs(UnmanagedType.BStr)] string vKey, [Optional, In, MarshalAs(UnmanagedType.BStr)] string sHeader, [Optional, In] ECGHdrTextAlignFlags eAlign, [Optional, In, DefaultParameterValue(-1)] int iIconIndex, [Optional, In, DefaultParameterValue(-1)] int lColumnWidth, [Optional, In, DefaultParameterValue(true)] bool bVisible, [Optional, In, DefaultParameterValue(false)] bool bFixedWidth, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vKeyBefore, [Optional, In, DefaultParameterValue(true)] bool bIncludeInSelect, [Optional, In, MarshalAs(UnmanagedType.BStr)] string sFmtString, [Optional, In, DefaultParameterValue(false)] bool bRowTextColumn, [Optional, In, DefaultParameterValue(ECGSortTypeConstants.CCLSortString)] ECGSortTypeConstants eSortType, [Optional, In, DefaultParameterValue(false)] bool bOwnerDraw);
		/// <summary>
		/// Columns are addressed by a VARIANT key here and in the column properties below, while
		/// get_ColumnIndex accepts only a string key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809481)]
		public virtual extern void RemoveColumn([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809482)]
		public virtual extern void SetHeaders();
		/// <summary>
		/// The only column member that takes its key as a string, returning the column as an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027109)]
		public virtual extern int get_ColumnIndex([In, MarshalAs(UnmanagedType.BStr)] string sColumnKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027108)]
		public virtual extern int get_ColumnImage([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027108)]
		public virtual extern void set_ColumnImage([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In] int p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027107)]
		public virtual extern bool get_ColumnImageOnRight([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027107)]
		public virtual extern void set_ColumnImageOnRight([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In] bool p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027106)]
		public virtual extern ECGHdrTextAlignFlags get_ColumnAlign([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027106)]
		public virtual extern void set_ColumnAlign([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In] ECGHdrTextAlignFlags p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027105)]
		public virtual extern bool get_ColumnIsGrouped([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027105)]
		public virtual extern void set_ColumnIsGrouped([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In] bool p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027104)]
		public virtual extern int get_ColumnGroupOrder([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		/// <summary>
		/// The key can be both read and reassigned through the matching setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ColumnKey([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027103)]
		public virtual extern void set_ColumnKey([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In, MarshalAs(UnmanagedType.BStr)] string p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027102)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ColumnTag([In, MarshalAs(UnmanagedType.Struct)] object vColumn);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027102)]
		public virtual extern void set_ColumnTag([In, MarshalAs(UnmanagedType.Struct)] object vColumn, [In, MarshalAs(UnmanagedType.BStr)] string p1);
		/// <summary>
		/// Sets several cell attributes in one call. When arguments are omitted, C# supplies
		/// eTextAlign DT_SINGLELINE | DT_WORD_ELLIPSIS, lIconIndex -1, lIndent 0, lExtraIconIndex
		/// -1 and lItemData 0. oFont is marked IDispatchConstant.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809490)]
		public virtual extern void CellDetails([In] int lRow, [In] int lCol, [Optional, In, MarshalAs(UnmanagedType.Struct)] object sText, [Optional, In, DefaultParameterValue(ECGTextAlignFlags.DT_SINGLELINE | ECGTextAlignFlags.DT_WORD_ELLIPSIS)] ECGTextAlignFlags eTextAlign, [Optional, In, DefaultParameterValue(-1)] int lIconIndex, [Optional, In, ComAliasName("stdole.OLE_COLOR")] uint oBackColor, [Optional, In, ComAliasName("stdole.OLE_COLOR")] uint oForeColor, [Optional, In, MarshalAs(UnmanagedType.Interface), IDispatchConstant] stdole.StdFont oFont, [Optional, In, DefaultParameterValue(0)] int lIndent, [Optional, In, DefaultParameterValue(-1)] int lExtraIconIndex, [Optional, In, DefaultParameterValue(0)] int lItemData);
		/// <summary>
		/// Returns the cell as a cGridCell COM interface. The setter takes it by ref with In and
		/// Out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027092)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern cGridCell get_cell([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027092)]
		public virtual extern void set_cell([In] int lRow, [In] int lCol, [In, Out, MarshalAs(UnmanagedType.Interface)] ref cGridCell p2);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
		public virtual extern int get_RowHeight([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
		public virtual extern void set_RowHeight([In] int lRow, [In] int p1);
		/// <summary>
		/// Order, sort type, sort order, width, header and format string are each a get/set pair
		/// addressed by the same VARIANT column key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027089)]
		public virtual extern int get_ColumnOrder([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027089)]
		public virtual extern void set_ColumnOrder([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] int p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
		public virtual extern ECGSortTypeConstants get_ColumnSortType([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
		public virtual extern void set_ColumnSortType([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] ECGSortTypeConstants p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
		public virtual extern ECGSortOrderConstants get_ColumnSortOrder([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
		public virtual extern void set_ColumnSortOrder([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] ECGSortOrderConstants p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
		public virtual extern int get_ColumnWidth([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
		public virtual extern void set_ColumnWidth([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] int p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ColumnHeader([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
		public virtual extern void set_ColumnHeader([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.BStr)] string p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ColumnFormatString([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
		public virtual extern void set_ColumnFormatString([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.BStr)] string p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027082)]
		public virtual extern bool get_ColumnFixedWidth([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027082)]
		public virtual extern void set_ColumnFixedWidth([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] bool p1);
		/// <summary>
		/// No setter is declared. This flag is supplied through AddColumn's bRowTextColumn
		/// parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027081)]
		public virtual extern bool get_ColumnIsRowTextColumn([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
		public virtual extern bool get_ColumnVisible([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
		public virtual extern void set_ColumnVisible([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In] bool p1);
		/// <summary>
		/// Returns nothing, so the new row's number is not reported by this call. The
		/// omitted-argument defaults are lRowBefore -1, lItemData 0, bVisible true, lHeight -1 and
		/// lGroupColStartIndex 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809498)]
		public virtual extern void AddRow([Optional, In, DefaultParameterValue(-1)] int lRowBefore, [Optional, In, DefaultParameterValue(0)] int lItemData, [Optional, In, DefaultParameterValue(true)] bool bVisible, [Optional, In, DefaultParameterValue(-1)] int lHeight, [Optional, In, DefaultParameterValue(0)] int lGroupColStartIndex);
		/// <summary>
		/// Takes no arguments and returns an int, so it acts on whatever row is last when it is
		/// called.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809499)]
		public virtual extern int ShiftLastRowToSortLocation();
		/// <summary>
		/// Removes a row by its number, so row numbers held by the caller for rows after it may no
		/// longer match.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809502)]
		public virtual extern void RemoveRow([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027075)]
		public virtual extern int get_RowItemData([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027075)]
		public virtual extern void set_RowItemData([In] int lRow, [In] int p1);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027074)]
		public virtual extern bool get_RowVisible([In] int lRow);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027074)]
		public virtual extern void set_RowVisible([In] int lRow, [In] bool p1);
		/// <summary>
		/// bRemoveCols defaults to false when omitted, which is the case that leaves columns in
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809503)]
		public virtual extern void Clear([Optional, In, DefaultParameterValue(false)] bool bRemoveCols);
		/// <summary>
		/// When omitted, bLoop and bVisibleRowsOnly both default to true. The matching row comes
		/// back as an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809507)]
		public virtual extern int FindSearchMatchRow([In, MarshalAs(UnmanagedType.BStr)] string sSearchString, [Optional, In, DefaultParameterValue(true)] bool bLoop, [Optional, In, DefaultParameterValue(true)] bool bVisibleRowsOnly);
		/// <summary>
		/// EndEdit, StartEdit and CancelEdit form the editing calls. Only StartEdit names a cell,
		/// so the other two act on whatever edit the control holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809508)]
		public virtual extern void EndEdit();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809509)]
		public virtual extern void StartEdit([In] int lRow, [In] int lCol);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809510)]
		public virtual extern void CancelEdit();
		/// <summary>
		/// Takes a VARIANT column key, like the other column members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809516)]
		public virtual extern void AutoWidthColumn([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		/// <summary>
		/// lMinimumHeight defaults to -1 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809517)]
		public virtual extern void AutoHeightRow([In] int lRow, [Optional, In, DefaultParameterValue(-1)] int lMinimumHeight);
		
		/// <summary>
		/// The _ISubclass members carry no DispId, unlike the grid members above. MsgResponse is
		/// exchanged as SSubTimer6.EMsgResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern SSubTimer6.EMsgResponse get_MsgResponse();
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_MsgResponse([In] SSubTimer6.EMsgResponse MsgResponse);
		
		/// <summary>
		/// Receives a window message as handle, message number and two parameters, all declared as
		/// 32-bit ints, and returns the int result for that message.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int WindowProc([In] int hwnd, [In] int iMsg, [In] int wParam, [In] int lParam);
	}
}
