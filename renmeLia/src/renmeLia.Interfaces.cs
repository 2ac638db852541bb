/*
 * Declares COM interfaces, each tied to a fixed GUID, so managed code can cast COM objects to
 * them. The dual interfaces expose properties by dispatch ID. The empty ones only give a type that
 * can be cast to or derived from.
 */
namespace renmeLia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces and event interfaces that the toolbar, content pane and progress bar
    /// types above name; only the members their callers use are declared.
    /// </summary>
    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E01"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CTgToolbarButton
    {
        /// <summary>
        /// Late-bound callers reach each member through its DispId. Changing a number points calls
        /// at a different member of the COM object.
        /// </summary>
        [DispId(1)]
        ETgToolbarButtonID ID { get; }
        [DispId(2)]
        bool Enabled { get; set; }
        [DispId(3)]
        bool Visible { get; set; }
        [DispId(4)]
        bool Checked { get; set; }
    }

    /// <summary>
    /// FHidden keeps this base interface out of type browsers. Callers use CTgStandardSel, which
    /// inherits these three read-only properties.
    /// </summary>
    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E02"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _CTgStandardSel
    {
        [DispId(1)]
        string GroupName { get; }
        [DispId(2)]
        string CompleteName { get; }
        [DispId(3)]
        bool CalculateLimits { get; }
    }

    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E03")]
    public interface CTgStandardSel : _CTgStandardSel
    {
    }

    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E04")]
    public interface ITgProgressBar
    {
    }

    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E05")]
    public interface CTabProperties
    {
    }

    /// <summary>
    /// Adds no members of its own, so every call goes through its base interface.
    /// </summary>
    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E06")]
    public interface XTgContentPane : _XTgContentPane
    {
    }

    [ComImport, Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E07")]
    public interface XTgToolbar : _XTgToolbar
    {
    }

    /// <summary>
    /// Has no ComImport and declares no methods.
    /// </summary>
    [Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E08"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface __XTgToolbar_Event
    {
    }

    [Guid("A5C3F1D2-6B0E-4C1A-9E57-3F2B8D4C6E09"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface __XTgDetailsPane_Event
    {
    }

    /// <summary>Dispatch interface for CTgProgressBar Class; it raises no events.</summary>
    [ComImport, Guid("B6423A77-4463-4C75-9024-EBE52C29CF0D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4240)]
    public interface __XTgProgressBar
    {
    }
}
