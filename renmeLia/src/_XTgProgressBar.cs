/*
 * Declares the hidden dual COM interface of a progress bar. Text, XpStyle, Value and Animate are
 * read-write properties on the native control, Value is limited to the 16-bit short range, and
 * Refresh is the only method.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace renmeLia
{
    [ComImport, Guid("5A97DDB1-FC76-40D8-BB50-A97C3CCCD963"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _XTgProgressBar
    {
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [DispId(1745027072)]
        string Text { get; set; }
        [DispId(1745027073)]
        bool XpStyle { get; set; }
        [DispId(1745027074)]
        short Value { get; set; }
        [DispId(1745027075)]
        bool Animate { get; set; }
    }
}
