namespace AxrenmeLia
{
    using System;
    
    
    /// <summary>
    /// Delegates and argument classes for the content pane's events; no host class appears here, so
    /// what raises them is not visible.
    /// </summary>
    public delegate void __XTgContentPane_KeyPressEventHandler(object sender, __XTgContentPane_KeyPressEvent e);
    
    public delegate void __XTgContentPane_RequestPageEventHandler(object sender, __XTgContentPane_RequestPageEvent e);
    
    public delegate void __XTgContentPane_ResizePanProcedureEventHandler(object sender, __XTgContentPane_ResizePanProcedureEvent e);
    
    public delegate void __XTgContentPane_ResizeRTFPaneEventHandler(object sender, __XTgContentPane_ResizeRTFPaneEvent e);
    
    public delegate void __XTgContentPane_ResizeResultViewEventHandler(object sender, __XTgContentPane_ResizeResultViewEvent e);
    
    public delegate void __XTgContentPane_ResultViewPositionEventHandler(object sender, __XTgContentPane_ResultViewPositionEvent e);
    
    public delegate void __XTgContentPane_TabClickEventHandler(object sender, __XTgContentPane_TabClickEvent e);
    
    /// <summary>
    ///Summary description for __XTgContentPane_KeyPressEvent.
    ///</summary>
    public class __XTgContentPane_KeyPressEvent
    {

        /// <summary>
        /// Both values are 16-bit shorts, matching the control's integer type; Index is passed
        /// through as received.
        /// </summary>
        public short KeyCode;
        
        public short Index;
        
        public __XTgContentPane_KeyPressEvent(short KeyCode, short Index)
        {
            this.KeyCode = KeyCode;
            this.Index = Index;
        }
    }

    /// <summary>
    ///Summary description for __XTgContentPane_RequestPageEvent.
    ///</summary>
    public class __XTgContentPane_RequestPageEvent
    {
        
        /// <summary>
        /// Typed as object because the values arrive as untyped VARIANTs; handlers must cast them
        /// to the right type themselves.
        /// </summary>
        public object vPageRequest;
        
        public object vGDI;
        
        public object vGraphics;
        
        public __XTgContentPane_RequestPageEvent(object vPageRequest, object vGDI, object vGraphics)
        {
            this.vPageRequest = vPageRequest;
            this.vGDI = vGDI;
            this.vGraphics = vGraphics;
        }
    }
    
    /// <summary>
    ///Summary description for __XTgContentPane_ResizePanProcedureEvent.
    ///</summary>
    public class __XTgContentPane_ResizePanProcedureEvent
    {
        
        /// <summary>
        /// Width and Height are passed through in the control's units without conversion.
        /// </summary>
        public int Width;
        
        public int Height;
        
        public __XTgContentPane_ResizePanProcedureEvent(int Width, int Height)
        {
            this.Width = Width;
            this.Height = Height;
        }
    }
    
    /// <summary>
    ///Summary description for __XTgContentPane_ResizeRTFPaneEvent.
    ///</summary>
    public class __XTgContentPane_ResizeRTFPaneEvent
    {
        
        /// <summary>
        /// The instruction area in twips, as the pane's ResizeRTFPane event gives it by reference:
        /// a handler may narrow dx, and the pane takes the new width back.
        /// </summary>
        public float x;
        
        public float y;
        
        public float dx;
        
        public float dy;
        
        public __XTgContentPane_ResizeRTFPaneEvent(float x, float y, float dx, float dy)
        {
            this.x = x;
            this.y = y;
            this.dx = dx;
            this.dy = dy;
        }
    }
    
    /// <summary>
    ///Summary description for __XTgContentPane_ResizeResultViewEvent.
    ///</summary>
    public class __XTgContentPane_ResizeResultViewEvent
    {
        
        /// <summary>
        /// The result area in twips, as the pane's ResizeResultView event gives it.
        /// </summary>
        public float left;
        
        public float top;
        
        public float width;
        
        public float height;
        
        public __XTgContentPane_ResizeResultViewEvent(float left, float top, float width, float height)
        {
            this.left = left;
            this.top = top;
            this.width = width;
            this.height = height;
        }
    }
    
    /// <summary>
    ///Summary description for __XTgContentPane_ResultViewPositionEvent.
    ///</summary>
    public class __XTgContentPane_ResultViewPositionEvent
    {
        
        public int Width;
        
        public int Height;
        
        /// <summary>
        /// Position and Segment are untyped VARIANTs; only Width and Height are typed.
        /// </summary>
        public object Position;
        
        public object Segment;
        
        public __XTgContentPane_ResultViewPositionEvent(int Width, int Height, object Position, object Segment)
        {
            this.Width = Width;
            this.Height = Height;
            this.Position = Position;
            this.Segment = Segment;
        }
    }
    
    /// <summary>
    ///Summary description for __XTgContentPane_TabClickEvent.
    ///</summary>
    public class __XTgContentPane_TabClickEvent
    {
        
        /// <summary>
        /// The tab the user clicked.
        /// </summary>
        public renmeLia.ETgContentPaneTab eTab;
        
        public __XTgContentPane_TabClickEvent(renmeLia.ETgContentPaneTab eTab)
        {
            this.eTab = eTab;
        }
    }
}
