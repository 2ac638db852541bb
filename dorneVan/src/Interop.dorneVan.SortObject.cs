namespace dorneVan
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// A dual COM interface bound by its GUID, so calls can go through the native vtable or through
    /// IDispatch by DispId; because vtable calls go by slot, the members must keep this exact
    /// order, and moving or removing one would send later calls to the wrong native method.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("497B84D4-FB2F-4AB0-A280-8AACFB4B355F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _cGridSortObject
    {
        /// <summary>
        /// InternalCall means there is no managed body; the runtime's COM interop forwards the call
        /// to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        void Remove([In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void ClearNongrouped();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027076)]
        void set_SortColumn([In] short iSortIndex, [In] short value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027076)]
        short get_SortColumn([In] short iSortIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool get_GroupBy([In] short iSortIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027075)]
        void set_GroupBy([In] short iSortIndex, [In] [MarshalAs(UnmanagedType.VariantBool)] bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        ECGSortOrderConstants get_SortOrder([In] short iSortIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        void set_SortOrder([In] short iSortIndex, [In] ECGSortOrderConstants value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        ECGSortTypeConstants get_SortType([In] short iSortIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        void set_SortType([In] short iSortIndex, [In] ECGSortTypeConstants value);
    }
}
