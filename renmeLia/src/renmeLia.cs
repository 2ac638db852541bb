/*
 * These classes turn callbacks on COM event interfaces into .NET delegate calls. Each sink
 * implements one event interface, and each of its methods forwards its arguments unchanged to the
 * matching public delegate field. When that field is null, the call does nothing. Every class also
 * keeps an int cookie field, which its constructor sets to zero and nothing shown here reads.
 */
namespace renmeLia {
    using System.Runtime.InteropServices;

    #region Class __XTgDetailsPane_SinkHelper
    /// <summary>
    /// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops a
    /// class interface being generated, so COM sees only the implemented event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XTgDetailsPane_SinkHelper : __XTgDetailsPane {
        
        /// <summary>
        /// Public so the code that creates the sink can attach or detach a handler by assigning
        /// this field directly; only one delegate value is held per event.
        /// </summary>
        public __XTgDetailsPane_ResizeEventHandler m_ResizeDelegate;
        
        public __XTgDetailsPane_ExpandCollapseEventHandler m_ExpandCollapseDelegate;
        
        /// <summary>
        /// Starts at zero; no shown method reads or changes it.
        /// </summary>
        public int m_dwCookie;
        
        public void Resize() {
            // The null check makes an unsubscribed event a silent no-op instead of a
            // NullReferenceException thrown back into the COM caller.
            if ((this.m_ResizeDelegate != null)) {
                this.m_ResizeDelegate();
            }
        }
        
        public void ExpandCollapse() {
            if ((this.m_ExpandCollapseDelegate != null)) {
                this.m_ExpandCollapseDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so only code inside this assembly can create a sink; every handler field
        /// starts null, so no event does anything until one is assigned.
        /// </summary>
        internal __XTgDetailsPane_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ResizeDelegate = null;
            this.m_ExpandCollapseDelegate = null;
        }
    }
    #endregion
    
    #region Class __XTgContentPane_SinkHelper
    /// <summary>
    /// Same pattern as the details-pane sink, but with eight forwarded events, several of which
    /// pass values back through ref parameters.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XTgContentPane_SinkHelper : __XTgContentPane {
        
        public __XTgContentPane_TabClickEventHandler m_TabClickDelegate;
        
        public __XTgContentPane_CommentChangeEventHandler m_CommentChangeDelegate;
        
        public __XTgContentPane_RequestPageEventHandler m_RequestPageDelegate;
        
        public __XTgContentPane_KeyPressEventHandler m_KeyPressDelegate;
        
        public __XTgContentPane_ResizeResultViewEventHandler m_ResizeResultViewDelegate;
        
        public __XTgContentPane_ResultViewPositionEventHandler m_ResultViewPositionDelegate;
        
        public __XTgContentPane_ResizePanProcedureEventHandler m_ResizePanProcedureDelegate;
        
        public __XTgContentPane_ResizeRTFPaneEventHandler m_ResizeRTFPaneDelegate;
        
        public int m_dwCookie;
        
        public void TabClick(ETgContentPaneTab tab) {
            if ((this.m_TabClickDelegate != null)) {
                this.m_TabClickDelegate(tab);
            }
        }
        
        public void CommentChange() {
            if ((this.m_CommentChangeDelegate != null)) {
                this.m_CommentChangeDelegate();
            }
        }
        
        /// <summary>
        /// The page travels by ref, so a handler can hand an object back to the caller; with no
        /// handler, page keeps whatever value the caller passed in.
        /// </summary>
        public void RequestPage(short pageNumber, ref object page) {
            if ((this.m_RequestPageDelegate != null)) {
                this.m_RequestPageDelegate(pageNumber, ref page);
            }
        }
        
        /// <summary>
        /// keyAscii is by ref, so a handler can rewrite the key code the caller sees afterwards,
        /// for example replacing 97 with 65.
        /// </summary>
        public void KeyPress(ref short keyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref keyAscii);
            }
        }
        
        public void ResizeResultView(float left, float top, float width, float height) {
            if ((this.m_ResizeResultViewDelegate != null)) {
                this.m_ResizeResultViewDelegate(left, top, width, height);
            }
        }
        
        public void ResultViewPosition(float left, float top, float width, float height) {
            if ((this.m_ResultViewPositionDelegate != null)) {
                this.m_ResultViewPositionDelegate(left, top, width, height);
            }
        }
        
        public void ResizePanProcedure(int left, int top, int width, int height, bool flag) {
            if ((this.m_ResizePanProcedureDelegate != null)) {
                this.m_ResizePanProcedureDelegate(left, top, width, height, flag);
            }
        }
        
        /// <summary>
        /// All four coordinates are by ref, so a handler can adjust the rectangle in place; without
        /// a handler they return exactly as passed.
        /// </summary>
        public void ResizeRTFPane(ref float left, ref float top, ref float width, ref float height) {
            if ((this.m_ResizeRTFPaneDelegate != null)) {
                this.m_ResizeRTFPaneDelegate(ref left, ref top, ref width, ref height);
            }
        }
        
        internal __XTgContentPane_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_TabClickDelegate = null;
            this.m_CommentChangeDelegate = null;
            this.m_RequestPageDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_ResizeResultViewDelegate = null;
            this.m_ResultViewPositionDelegate = null;
            this.m_ResizePanProcedureDelegate = null;
            this.m_ResizeRTFPaneDelegate = null;
        }
    }
    #endregion
    
    #region Class __XTgProgressBar_SinkHelper
    /// <summary>
    /// Implements __XTgProgressBar but declares no event methods or delegate fields of its own,
    /// only the cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XTgProgressBar_SinkHelper : __XTgProgressBar {
        
        public int m_dwCookie;
        
        internal __XTgProgressBar_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    #endregion
    
    #region Class __XTgToolbar_SinkHelper
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XTgToolbar_SinkHelper : __XTgToolbar {
        
        public __XTgToolbar_ButtonClickEventHandler m_ButtonClickDelegate;
        
        public __XTgToolbar_ResizeEventHandler m_ResizeDelegate;
        
        public __XTgToolbar_StandardSelectionChangeEventHandler m_StandardSelectionChangeDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// The button object and the bool state are passed through as received, with no checks on
        /// either.
        /// </summary>
        public void ButtonClick(CTgToolbarButton button, bool state) {
            if ((this.m_ButtonClickDelegate != null)) {
                this.m_ButtonClickDelegate(button, state);
            }
        }
        
        public void Resize() {
            if ((this.m_ResizeDelegate != null)) {
                this.m_ResizeDelegate();
            }
        }
        
        public void StandardSelectionChange() {
            if ((this.m_StandardSelectionChangeDelegate != null)) {
                this.m_StandardSelectionChangeDelegate();
            }
        }
        
        /// <summary>
        /// As in the other sinks, every delegate starts null, so clicks and resizes are ignored
        /// until a handler is assigned.
        /// </summary>
        internal __XTgToolbar_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ButtonClickDelegate = null;
            this.m_ResizeDelegate = null;
            this.m_StandardSelectionChangeDelegate = null;
        }
    }
    #endregion
}
