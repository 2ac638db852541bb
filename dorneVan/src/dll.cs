/*
 * Declares managed views of COM grid-cell and grid-sort objects, so .NET code can create them and
 * call into them. No member has a managed body: the runtime forwards every call to the underlying
 * COM object. The two classes bind to COM classes through their Guid attributes, and the two
 * interfaces list the members reached through them, each tagged with a DispId for late-bound
 * dispatch. A getter and setter of one COM property share a DispId. Properties that take an index
 * are split into get_ and set_ methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace dorneVan
{
	/// <summary>
	/// The Guid selects the COM class that new creates. A class interface type of zero (None) means
	/// no class interface is generated, so callers reach the object only through the interfaces
	/// listed after the colon.
	/// </summary>
	[ComImport, ClassInterface((short)0), Guid("9BD3A001-42A2-491E-AACA-9512F6CF4CDB")]
	public class cGridCellClass : _cGridCell, cGridCell
	{
		/// <summary>
		/// extern with InternalCall and MethodCodeType.Runtime means there is no IL body, and the
		/// runtime routes the call to the COM object. This DispId equals the one on
		/// DefaultBackColor in cGridCell___v0, so late-bound calls reach the same member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809358)]
		public virtual extern void DefaultBackColor();
		/// <summary>
		/// get_Font and set_Font share one DispId, forming the get/put pair of a single COM Font
		/// property. The result is marshaled as an interface pointer to a StdFont.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030006)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StdFont get_Font();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809359)]
		public virtual extern void DefaultForeColor();
		/// <summary>
		/// Because the parameter is ref with In and Out, the callee may replace the reference, so
		/// the caller's variable can point to a different StdFont afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030006)]
		public virtual extern void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref StdFont p0);
	}

	/// <summary>
	/// With no InterfaceType attribute the interface is treated as dual, and declaration order
	/// fixes the vtable slots for early-bound calls. Inserting or reordering members therefore
	/// shifts every later slot.
	/// </summary>
	[ComImport, TypeLibType((short)0x10), Guid("3E9FB490-7EE2-46E9-B52A-9DE91DD218F4")]
	public interface cGridCell___v0
	{
		/// <summary>
		/// Row has only a getter, so assigning it does not compile.
		/// </summary>
		[DispId(0x6803000D)]
		int Row { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000D)] get; }

		[DispId(0x6803000C)]
		int Column { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000C)] get; }

		/// <summary>
		/// Selected is read/write, with getter and setter both under one DispId.
		/// </summary>
		[DispId(0x6803000B)]
		bool Selected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000B)] [param: In] set; }

		[DispId(0x6803000A)]
		bool Hot { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000A)] get; }

		[DispId(0x68030009)]
		int ItemData { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030009)] [param: In] set; }

		[DispId(0x68030008)]
		ECGTextAlignFlags TextAlign { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030008)] [param: In] set; }

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT. A boxed value crosses as whatever
		/// variant type it converts to, and the getter returns a boxed value whose runtime type
		/// depends on what the COM side holds.
		/// </summary>
		[DispId(0x68030007)]
		object Text { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

		/// <summary>
		/// Font is reached through this explicit method pair rather than a C# property. Both
		/// methods must keep the same DispId to stay a single COM property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030006)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdFont get_Font();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030006)]
		void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref StdFont p0);

		[DispId(0x68030005)]
		int IconIndex { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030005)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030005)] [param: In] set; }

		[DispId(0x68030004)]
		int ExtraIconIndex { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030004)] [param: In] set; }

		[DispId(0x68030003)]
		int Indent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030003)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030003)] [param: In] set; }

		/// <summary>
		/// The color is carried as a uint tagged OLE_COLOR, so all 32 bits pass through unchanged
		/// and values above int.MaxValue stay positive.
		/// </summary>
		[DispId(0x68030002), ComAliasName("stdole.OLE_COLOR")]
		uint BackColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030002)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030002)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

		/// <summary>
		/// DefaultBackColor takes no arguments and returns nothing. Its DispId is written in
		/// decimal but must stay equal to the one on the class method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809358)]
		void DefaultBackColor();

		[DispId(0x68030001), ComAliasName("stdole.OLE_COLOR")]
		uint ForeColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809359)]
		void DefaultForeColor();
	}

	/// <summary>
	/// As with the cell class, the Guid picks the COM class, and callers use the listed interfaces.
	/// </summary>
	[ComImport, ClassInterface((short)0), Guid("D2129738-6A78-4BCB-915A-412982CAA23D")]
	public class cGridSortObjectClass : _cGridSortObject, cGridSortObject
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809355)]
		public virtual extern void Clear();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
		public virtual extern void Remove([In] int lIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809357)]
		public virtual extern void ClearNongrouped();
		/// <summary>
		/// The setter takes the sort index first and the new value second in p1, while
		/// get_SortColumn takes only the index. A call such as set_SortColumn(1, 3) assigns 3 at
		/// index 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030004)]
		public virtual extern void set_SortColumn([In] short iSortIndex, [In] short p1);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030004)]
		public virtual extern short get_SortColumn([In] short iSortIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030003)]
		public virtual extern bool get_GroupBy([In] short iSortIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030003)]
		public virtual extern void set_GroupBy([In] short iSortIndex, [In] bool p1);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030002)]
		public virtual extern ECGSortOrderConstants get_SortOrder([In] short iSortIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030002)]
		public virtual extern void set_SortOrder([In] short iSortIndex, [In] ECGSortOrderConstants p1);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)]
		public virtual extern ECGSortTypeConstants get_SortType([In] short iSortIndex);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030001)]
		public virtual extern void set_SortType([In] short iSortIndex, [In] ECGSortTypeConstants p1);
	}

	/// <summary>
	/// Declaration order again defines the vtable layout, so the order of members here must not
	/// change.
	/// </summary>
	[ComImport, Guid("BC39A57D-DF2C-45B4-BFFD-7D55E911C1B2"), TypeLibType((short)0x10)]
	public interface cGridSortObject___v0
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809355)]
		void Clear();

		/// <summary>
		/// Count is read-only; nothing in this declaration sets it directly.
		/// </summary>
		[DispId(0x68030007)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030007)] get; }

		/// <summary>
		/// IndexerName makes the indexer appear in metadata as IndexOf instead of Item. C# callers
		/// still write obj[lCol], and the indexer is read-only.
		/// </summary>
		[DispId(0x68030006), IndexerName("IndexOf")]
		int this[[In] int lCol] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030006)] get; }

		/// <summary>
		/// Remove takes an int index, while the per-index accessors below take short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
		void Remove([In] int lIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809357)]
		void ClearNongrouped();

		/// <summary>
		/// LastSortIndex is a read/write short, the same type as the iSortIndex arguments.
		/// </summary>
		[DispId(0x68030005)]
		short LastSortIndex { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030005)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030005)] [param: In] set; }

		/// <summary>
		/// Here set_SortColumn comes before get_SortColumn, and since order fixes the slots,
		/// swapping them would misroute calls.
		/// </summary>
		[DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_SortColumn([In] short iSortIndex, [In] short p1);
		[DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short get_SortColumn([In] short iSortIndex);
		[DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_GroupBy([In] short iSortIndex);
		[DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_GroupBy([In] short iSortIndex, [In] bool p1);
		[DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ECGSortOrderConstants get_SortOrder([In] short iSortIndex);
		[DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_SortOrder([In] short iSortIndex, [In] ECGSortOrderConstants p1);
		/// <summary>
		/// ECG enum values cross the boundary as their underlying integers, so the COM side sees
		/// plain numbers.
		/// </summary>
		[DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ECGSortTypeConstants get_SortType([In] short iSortIndex);
		[DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_SortType([In] short iSortIndex, [In] ECGSortTypeConstants p1);
	}
}
