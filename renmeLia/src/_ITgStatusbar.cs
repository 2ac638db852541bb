/*
 * Declares the hidden dual status-bar interface that XTgToolbarClass implements. SetStandardName
 * exchanges two BSTR names in both directions, while Message and Status are setters only.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace renmeLia
{
    [ComImport, Guid("49124623-15DF-4DBF-A21E-568DA28810A5"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ITgStatusbar
    {
        [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandardName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sAlphaName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sCompleteName);
        [DispId(1745027072)]
        string Message { set; }
        [DispId(1745027073)]
        short Status { set; }
    }
}
