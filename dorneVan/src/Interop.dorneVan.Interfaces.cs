using System.Runtime.InteropServices;

namespace dorneVan
{
    /// <summary>
    /// Coclass interfaces of the grid library: each one is the default interface of its class.
    /// </summary>
    [ComImport, Guid("9BD3A002-42A2-491E-AACA-9512F6CF4CDB")]
    public interface cGridCell : _cGridCell { }

    [ComImport, Guid("DC90EAA7-69B8-4DE4-9A7B-5B2C5B3FEACD")]
    public interface IGridCellOwnerDraw : _IGridCellOwnerDraw { }

    [ComImport, Guid("D2129739-6A78-4BCB-915A-412982CAA23D")]
    public interface cGridSortObject : _cGridSortObject { }

    [ComImport, Guid("C5DA1F2C-0000-0000-0000-000000000000")]
    public interface dalvinexGrid : _dalvinexGrid { }

    /// <summary>
    /// The grid's event interface; like the other event interfaces it declares no methods.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface __dalvinexGrid_Event { }
}

namespace SSubTimer6
{
    /// <summary>
    /// The subclassing library that the grid implements for its window messages.
    /// </summary>
    public enum EMsgResponse { }

    public interface _ISubclass { }
}
