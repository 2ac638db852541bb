/*
 * Checks that a WndProc call made through the event sink interface reaches the control's WndProc
 * handlers with the control as sender; test parallelization is off for this assembly.
 */
using AxansurView;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AxansurView.Tests
{
    public class SubClasserTests
    {
        [Fact]
        public void WndProcEventReachesHandlersAndHandsTheirChangesBack()
        {
            using (AxXSubClasser ctl = new AxXSubClasser())
            {
                ctl.WndProc += (s, e) => { Assert.Same(ctl, s); e.result = e.msg + e.wParam; e.lParam = 7; };
                ansurView.__XSubClasser sink = new AxXSubClasserEventMulticaster(ctl);
                int msg = 15, wParam = 2, lParam = 3, result = 0;
                // The arguments go by ref, so the handler's changes come back here: result becomes
                // 15 + 2 = 17 and lParam becomes 7.
                sink.WndProc(ref msg, ref wParam, ref lParam, ref result);
                Assert.Equal(17, result);
                Assert.Equal(7, lParam);
            }
        }
    }
}
