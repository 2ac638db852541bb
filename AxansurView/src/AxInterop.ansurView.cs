/*
 * Wraps an ActiveX control, identified by its CLSID, as a Windows Forms control and re-exposes its
 * hWnd property, Messages accessors, CallWndProc and WndProc event. AxHost calls AttachInterfaces
 * to fetch the control's interface into ocx. Every wrapper member forwards to ocx and throws
 * InvalidActiveXStateException while it is still null. CreateSink connects an
 * AxXSubClasserEventMulticaster to the control's __XSubClasser connection point, and
 * RaiseOnWndProc passes incoming events on to the WndProc subscribers. The small event classes
 * carry each event's arguments as public fields.
 */
namespace AxansurView {
	using Microsoft.Win32;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	
	
	[System.Windows.Forms.AxHost.ClsidAttribute("{17ef4911-647e-11d4-bf79-0050da3393d8}")]
	[DefaultEvent("WndProc")]
	[DesignTimeVisible(true)]
	public class AxXSubClasser : System.Windows.Forms.AxHost {
		
		private ansurView._XSubClasser ocx;
		
		private AxXSubClasserEventMulticaster eventMulticaster;
		
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		
		/// <summary>
		/// Backing delegate for WndProc, which is null while there are no subscribers;
		/// RaiseOnWndProc checks for null before invoking it for that reason.
		/// </summary>
		private __XSubClasser_WndProcEventHandler WndProcEvent;
		
		public AxXSubClasser()
			: 
				base("17ef4911-647e-11d4-bf79-0050da3393d8") {
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(1745027072)]
		[ComAliasName("System.Int32")]
		public virtual int hWnd {
			get {
				if ((this.ocx == null)) {
					throw new AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.hWnd;
			}
			set {
				if ((this.ocx == null)) {
					throw new AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.hWnd = value;
			}
		}
		
		public event __XSubClasser_WndProcEventHandler WndProc {
			// Synchronized locks on the instance, so concurrent add and remove calls cannot
			// overwrite each other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.WndProcEvent = (__XSubClasser_WndProcEventHandler)System.Delegate.Combine(this.WndProcEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				this.WndProcEvent = (__XSubClasser_WndProcEventHandler)System.Delegate.Remove(this.WndProcEvent, value);
			}
		}
		
		public virtual bool get_Messages(int iMessage) {
			if ((this.ocx == null)) {
				throw new AxHost.InvalidActiveXStateException("get_Messages", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool pRetVal = default(bool);
			pRetVal = this.ocx.get_Messages(iMessage);
			return pRetVal;
		}
		
		public virtual void set_Messages(int iMessage, bool param0) {
			if ((this.ocx == null)) {
				throw new AxHost.InvalidActiveXStateException("set_Messages", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.set_Messages(iMessage, param0);
		}
		
		/// <summary>
		/// The three arguments are passed by reference, so any values the control writes back to
		/// them are visible to the caller after the call.
		/// </summary>
		public virtual int CallWndProc(ref int msg, ref int wParam, ref int lParam) {
			if ((this.ocx == null)) {
				throw new AxHost.InvalidActiveXStateException("CallWndProc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = default(int);
			result = this.ocx.CallWndProc(ref msg, ref wParam, ref lParam);
			return result;
		}
		
		protected override void CreateSink() {
			// Create the event multicaster and hook the control's connection point.
			try {
				this.eventMulticaster = new AxXSubClasserEventMulticaster(this);
				// The cookie keeps the event connection open until DetachSink disconnects it.
				this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ansurView.__XSubClasser));
			}
			catch (System.Exception ) {
			}
		}
		
		protected override void DetachSink() {
			try {
				// Any exception from Disconnect is discarded, including the one raised when
				// CreateSink never set cookie.
				this.cookie.Disconnect();
			}
			catch (System.Exception ) {
			}
		}
		
		protected override void AttachInterfaces() {
			try {
				// If GetOcx fails or its result does not implement _XSubClasser, the exception is
				// swallowed and ocx stays null, so later member calls throw
				// InvalidActiveXStateException.
				this.ocx = ((ansurView._XSubClasser)(this.GetOcx()));
			}
			catch (System.Exception ) {
			}
		}
		
		internal void RaiseOnWndProc(object sender, __XSubClasser_WndProcEvent e) {
			if ((this.WndProcEvent != null)) {
				this.WndProcEvent(sender, e);
			}
		}
	}
	
	public class __XSubClasser_WndProcEvent {
		
		public int msg;
		
		public int wParam;
		
		public int lParam;
		
		public int result;
		
		public __XSubClasser_WndProcEvent(int msg, int wParam, int lParam, int result) {
			this.msg = msg;
			this.wParam = wParam;
			this.lParam = lParam;
			this.result = result;
		}
	}
	
	public class __XElementSetup_ElementNameChangeEvent {
		
		public string sName;
		
		public __XElementSetup_ElementNameChangeEvent(string sName) {
			this.sName = sName;
		}
	}
	
	public class __XDDTreeView_NodeClickEvent {
		
		public mscomctl.Node node;
		
		public __XDDTreeView_NodeClickEvent(mscomctl.Node node) {
			this.node = node;
		}
	}
}
