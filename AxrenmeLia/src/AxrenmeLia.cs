/*
 * Forwards toolbar events from a COM event interface to the owning wrapper control: each callback
 * builds an event-args object and calls the parent's matching Raise method, with the parent as
 * sender. The progress-bar class only stores its parent.
 */
namespace AxrenmeLia
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxXTgToolbarEventMulticaster : renmeLia.__XTgToolbar
    {
        private AxrenmeLia.AxXTgToolbar parent;
        public AxXTgToolbarEventMulticaster(AxrenmeLia.AxXTgToolbar parent)
        {
            this.parent = parent;
        }
        public virtual void ButtonClick(renmeLia.CTgToolbarButton btn, bool fAccelerator)
        {
            // Packs both callback arguments into one object so handlers get the button and the
            // accelerator flag together.
            __XTgToolbar_ButtonClickEvent evBtn = new __XTgToolbar_ButtonClickEvent(btn, fAccelerator);
            parent.RaiseOnButtonClick(parent, evBtn);
        }
        public virtual void Resize()
        {
            // Resize carries no data, so an empty EventArgs is passed.
            parent.RaiseOnResizeEvent(parent, new System.EventArgs());
        }
        public virtual void StandardSelectionChange()
        {
            parent.RaiseOnStandardSelectionChange(parent, new System.EventArgs());
        }
    }
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxXTgProgressBarEventMulticaster : renmeLia.__XTgProgressBar
    {
        private AxrenmeLia.AxXTgProgressBar parent;
        public AxXTgProgressBarEventMulticaster(AxrenmeLia.AxXTgProgressBar parent)
        {
            this.parent = parent;
        }
    }
}
