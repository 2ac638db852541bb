namespace AxansurView {
	
	public delegate void __XSubClasser_WndProcEventHandler(object sender, __XSubClasser_WndProcEvent e);
	
	/// <summary>
	/// Receives the control's WndProc event and raises it on the wrapper, copying back what the
	/// handlers changed.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxXSubClasserEventMulticaster : ansurView.__XSubClasser {
		
		private AxXSubClasser parent;
		
		public AxXSubClasserEventMulticaster(AxXSubClasser parent) {
			this.parent = parent;
		}
		
		public virtual void WndProc(ref int msg, ref int wParam, ref int lParam, ref int result) {
			__XSubClasser_WndProcEvent wndprocEvent = new __XSubClasser_WndProcEvent(msg, wParam, lParam, result);
			this.parent.RaiseOnWndProc(this.parent, wndprocEvent);
			msg = wndprocEvent.msg;
			wParam = wndprocEvent.wParam;
			lParam = wndprocEvent.lParam;
			result = wndprocEvent.result;
		}
	}
}
