/*
 * Wraps an ActiveX progress bar in a Windows Forms AxHost so that .NET code can place it on a form
 * and read or set its animation, value, XP style and text. AttachInterfaces stores the control's
 * COM interface in ocx. Every property and Refresh forward to ocx and throw
 * InvalidActiveXStateException while it is still null. CreateSink and DetachSink connect and
 * disconnect an event sink through a connection point cookie and swallow any failure, so the
 * control still works without a sink but then delivers no events.
 */
namespace AxrenmeLia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This CLSID and the string passed to the base constructor name the same COM class, and AxHost
    /// creates the control from the constructor string, so the two must change together.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{09e68294-d2a9-42dd-a181-522a7b762539}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxXTgProgressBar : System.Windows.Forms.AxHost
    {
        
        private renmeLia._XTgProgressBar ocx;
        
        private AxXTgProgressBarEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxXTgProgressBar() : 
                base("09e68294-d2a9-42dd-a181-522a7b762539")
        {
        }
        
        /// <summary>
        /// Hidden keeps the designer from writing the value into generated form code, so a value is
        /// only kept when it is set at run time on the live control; the other three properties do
        /// the same.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027075)]
        public virtual bool Animate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Animate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Animate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Animate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Animate = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027074)]
        public virtual short Value
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Value;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Value = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027073)]
        public virtual bool XpStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XpStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XpStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XpStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XpStyle = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027072)]
        public virtual string CtlText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Text;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Text = value;
            }
        }
        
        /// <summary>
        /// Declared virtual rather than override, so it hides Control.Refresh: a call made through
        /// a Control or AxHost reference runs the inherited repaint, not the ActiveX control's
        /// Refresh.
        /// </summary>
        public virtual void Refresh()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        /// <summary>
        /// Builds the multicaster around this host and registers it on the __XTgProgressBar
        /// connection point of ocx, so it needs AttachInterfaces to have run. The cookie kept here
        /// is what DetachSink later disconnects.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxXTgProgressBarEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(renmeLia.__XTgProgressBar));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink failed, cookie is null, and the exception this raises is
                // swallowed like any other.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // If the created object does not support _XTgProgressBar, the cast throws and the
                // exception is swallowed, so ocx stays null and every later member call throws
                // InvalidActiveXStateException.
                this.ocx = ((renmeLia._XTgProgressBar)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
