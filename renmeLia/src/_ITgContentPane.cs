/*
 * Declares a hidden dual COM interface with one method, SetProcedure. It passes a short format
 * code and a procedure string marshalled as a BSTR in both directions, so the callee can rewrite
 * sProc.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace renmeLia
{
    [ComImport, Guid("33BC37A7-60C6-4EFC-9F93-C0ADC5889E6B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ITgContentPane
    {
        [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
        void SetProcedure([In] short iFormat, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sProc);
    }
}
