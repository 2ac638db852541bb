/*
 * Receives grid events through the __dalvinexGrid interface and hands each one to a matching
 * public delegate field, so managed code reacts to an event by setting that field. Every event
 * method checks its own field and, when it is null, returns without doing anything, leaving any
 * ref arguments exactly as the caller passed them. When a delegate is set, ref arguments are
 * passed through by reference, so values a handler writes, such as a cancel flag, a width or a row
 * height, flow back to whoever raised the event. The constructor starts every field at null or 0,
 * and no method here assigns a field afterwards.
 */
namespace dorneVan {
    using System.Runtime.InteropServices;
    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops COM
    /// from generating a class interface, so COM clients see this object only through the
    /// interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __dalvinexGrid_SinkHelper : __dalvinexGrid {
        
        /// <summary>
        /// Assigning one of these fields replaces any handler already there, while combining with
        /// += builds a multicast delegate whose targets run in order.
        /// </summary>
        public __dalvinexGrid_ColumnClickEventHandler m_ColumnClickDelegate;
        
        public __dalvinexGrid_ColumnWidthStartChangeEventHandler m_ColumnWidthStartChangeDelegate;
        
        public __dalvinexGrid_ColumnWidthChangingEventHandler m_ColumnWidthChangingDelegate;
        
        public __dalvinexGrid_ColumnWidthChangedEventHandler m_ColumnWidthChangedDelegate;
        
        public __dalvinexGrid_ColumnDividerDblClickEventHandler m_ColumnDividerDblClickDelegate;
        
        public __dalvinexGrid_ColumnOrderChangedEventHandler m_ColumnOrderChangedDelegate;
        
        public __dalvinexGrid_HeaderRightClickEventHandler m_HeaderRightClickDelegate;
        
        public __dalvinexGrid_SelectionChangeEventHandler m_SelectionChangeDelegate;
        
        public __dalvinexGrid_HotItemChangeEventHandler m_HotItemChangeDelegate;
        
        public __dalvinexGrid_RequestEditEventHandler m_RequestEditDelegate;
        
        public __dalvinexGrid_PreCancelEditEventHandler m_PreCancelEditDelegate;
        
        public __dalvinexGrid_CancelEditEventHandler m_CancelEditDelegate;
        
        public __dalvinexGrid_KeyDownEventHandler m_KeyDownDelegate;
        
        public __dalvinexGrid_KeyPressEventHandler m_KeyPressDelegate;
        
        public __dalvinexGrid_KeyUpEventHandler m_KeyUpDelegate;
        
        public __dalvinexGrid_MouseDownEventHandler m_MouseDownDelegate;
        
        public __dalvinexGrid_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public __dalvinexGrid_MouseUpEventHandler m_MouseUpDelegate;
        
        public __dalvinexGrid_DblClickEventHandler m_DblClickDelegate;
        
        public __dalvinexGrid_ScrollChangeEventHandler m_ScrollChangeDelegate;
        
        public __dalvinexGrid_RowGroupingStateChangeEventHandler m_RowGroupingStateChangeDelegate;
        
        public __dalvinexGrid_RequestRowEventHandler m_RequestRowDelegate;
        
        public __dalvinexGrid_RequestRowDataEventHandler m_RequestRowDataDelegate;
        
        /// <summary>
        /// Starts at 0, and no method in this class reads it or writes it again.
        /// </summary>
        public int m_dwCookie;
        
        public void ColumnClick(int column) {
            // A missing handler is not an error: the event is dropped silently.
            if ((this.m_ColumnClickDelegate != null)) {
                this.m_ColumnClickDelegate(column);
            }
        }
        
        /// <summary>
        /// With width passed in as 120, a handler that sets width to 150 hands 150 back to the
        /// caller. With no handler, width stays 120 and cancel keeps the caller's value.
        /// </summary>
        public void ColumnWidthStartChange(int column, ref int width, ref bool cancel) {
            if ((this.m_ColumnWidthStartChangeDelegate != null)) {
                this.m_ColumnWidthStartChangeDelegate(column, ref width, ref cancel);
            }
        }
        
        public void ColumnWidthChanging(int column, ref int width, ref bool cancel) {
            if ((this.m_ColumnWidthChangingDelegate != null)) {
                this.m_ColumnWidthChangingDelegate(column, ref width, ref cancel);
            }
        }
        
        /// <summary>
        /// The width and cancel are passed by ref here too, so a handler can still write values
        /// back after the change.
        /// </summary>
        public void ColumnWidthChanged(int column, ref int width, ref bool cancel) {
            if ((this.m_ColumnWidthChangedDelegate != null)) {
                this.m_ColumnWidthChangedDelegate(column, ref width, ref cancel);
            }
        }
        
        /// <summary>
        /// When a multicast delegate is set, every target sees the cancel value left by the one
        /// before it, and the last write wins. If the first target sets true and the second sets
        /// false, the caller gets false.
        /// </summary>
        public void ColumnDividerDblClick(int column, ref bool cancel) {
            if ((this.m_ColumnDividerDblClickDelegate != null)) {
                this.m_ColumnDividerDblClickDelegate(column, ref cancel);
            }
        }
        
        public void ColumnOrderChanged() {
            if ((this.m_ColumnOrderChangedDelegate != null)) {
                this.m_ColumnOrderChangedDelegate();
            }
        }
        
        /// <summary>
        /// Coordinates are passed by value, so a handler's changes to x or y never reach the
        /// caller.
        /// </summary>
        public void HeaderRightClick(float x, float y) {
            if ((this.m_HeaderRightClickDelegate != null)) {
                this.m_HeaderRightClickDelegate(x, y);
            }
        }
        
        public void SelectionChange(int row, int column) {
            if ((this.m_SelectionChangeDelegate != null)) {
                this.m_SelectionChangeDelegate(row, column);
            }
        }
        
        public void HotItemChange(int row, int column) {
            if ((this.m_HotItemChangeDelegate != null)) {
                this.m_HotItemChangeDelegate(row, column);
            }
        }
        
        /// <summary>
        /// keyAscii is passed by value, so only cancel can carry a handler's decision back.
        /// </summary>
        public void RequestEdit(int row, int column, short keyAscii, ref bool cancel) {
            if ((this.m_RequestEditDelegate != null)) {
                this.m_RequestEditDelegate(row, column, keyAscii, ref cancel);
            }
        }
        
        /// <summary>
        /// newValue is an object passed by ref, so a handler can swap in a value of any type or
        /// null. stayInEditMode returns through the same reference.
        /// </summary>
        public void PreCancelEdit(int row, int column, ref object newValue, ref bool stayInEditMode) {
            if ((this.m_PreCancelEditDelegate != null)) {
                this.m_PreCancelEditDelegate(row, column, ref newValue, ref stayInEditMode);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so nothing flows back from the handler.
        /// </summary>
        public void CancelEdit() {
            if ((this.m_CancelEditDelegate != null)) {
                this.m_CancelEditDelegate();
            }
        }
        
        /// <summary>
        /// Every argument is by ref, so a handler can rewrite keyCode or shift, not just doDefault.
        /// With no handler, all three return unchanged.
        /// </summary>
        public void KeyDown(ref short keyCode, ref short shift, ref bool doDefault) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(ref keyCode, ref shift, ref doDefault);
            }
        }
        
        /// <summary>
        /// A handler can replace keyAscii, and the caller sees the new value.
        /// </summary>
        public void KeyPress(ref short keyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref keyAscii);
            }
        }
        
        public void KeyUp(ref short keyCode, ref short shift) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(ref keyCode, ref shift);
            }
        }
        
        /// <summary>
        /// Of the three mouse events, only MouseDown carries doDefault. MouseMove and MouseUp can
        /// only rewrite button, shift and the coordinates.
        /// </summary>
        public void MouseDown(ref short button, ref short shift, ref float x, ref float y, ref bool doDefault) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(ref button, ref shift, ref x, ref y, ref doDefault);
            }
        }
        
        public void MouseMove(ref short button, ref short shift, ref float x, ref float y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(ref button, ref shift, ref x, ref y);
            }
        }
        
        public void MouseUp(ref short button, ref short shift, ref float x, ref float y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(ref button, ref shift, ref x, ref y);
            }
        }
        
        public void DblClick(int row, int column) {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate(row, column);
            }
        }
        
        /// <summary>
        /// barType is an ECGScrollBarTypes enum passed by value.
        /// </summary>
        public void ScrollChange(ECGScrollBarTypes barType) {
            if ((this.m_ScrollChangeDelegate != null)) {
                this.m_ScrollChangeDelegate(barType);
            }
        }
        
        /// <summary>
        /// newState is passed by value, so only cancel reports back.
        /// </summary>
        public void RowGroupingStateChange(int row, ECGGroupRowState newState, ref bool cancel) {
            if ((this.m_RowGroupingStateChangeDelegate != null)) {
                this.m_RowGroupingStateChangeDelegate(row, newState, ref cancel);
            }
        }
        
        /// <summary>
        /// Four values come back through ref: itemData, visible, height and noMoreRows. With no
        /// handler, none changes, so a caller that passes noMoreRows as false receives false.
        /// </summary>
        public void RequestRow(int row, ref int itemData, ref bool visible, ref int height, ref bool noMoreRows) {
            if ((this.m_RequestRowDelegate != null)) {
                this.m_RequestRowDelegate(row, ref itemData, ref visible, ref height, ref noMoreRows);
            }
        }
        
        /// <summary>
        /// Only the row index goes to the handler, and nothing is returned through this call.
        /// </summary>
        public void RequestRowData(int row) {
            if ((this.m_RequestRowDataDelegate != null)) {
                this.m_RequestRowDataDelegate(row);
            }
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can create the helper. The explicit zero and
        /// null assignments match the defaults the runtime already gives these fields.
        /// </summary>
        internal __dalvinexGrid_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ColumnClickDelegate = null;
            this.m_ColumnWidthStartChangeDelegate = null;
            this.m_ColumnWidthChangingDelegate = null;
            this.m_ColumnWidthChangedDelegate = null;
            this.m_ColumnDividerDblClickDelegate = null;
            this.m_ColumnOrderChangedDelegate = null;
            this.m_HeaderRightClickDelegate = null;
            this.m_SelectionChangeDelegate = null;
            this.m_HotItemChangeDelegate = null;
            this.m_RequestEditDelegate = null;
            this.m_PreCancelEditDelegate = null;
            this.m_CancelEditDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ScrollChangeDelegate = null;
            this.m_RowGroupingStateChangeDelegate = null;
            this.m_RequestRowDelegate = null;
            this.m_RequestRowDataDelegate = null;
        }
    }
}
