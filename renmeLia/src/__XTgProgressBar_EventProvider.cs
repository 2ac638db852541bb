/*
 * Keeps a COM connection-point container received in the constructor. Through Init, it looks up
 * the connection point for one event interface and starts an empty sink-helper list.
 */
namespace renmeLia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __XTgProgressBar_EventProvider : __XTgProgressBar_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            tmp = null;
            Guid tmp2;
            // The 16 bytes form the interface identifier passed to FindConnectionPoint, and the
            // array must be exactly 16 bytes.
            tmp2 = new Guid(new byte[] { 0x77, 0x3a, 0x42, 0xb6, 0x63, 0x44, 0x75, 0x4c, 0x90, 0x24, 0xeb, 0xe5, 0x2c, 0x29, 0xcf, 0x0d });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }
        // Constructor
        public __XTgProgressBar_EventProvider(System.Object connectionPointContainer)
        {
            // The cast throws if the object does not implement IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        // IDisposable
        public void Dispose()
        {
            // Only suppresses finalization and releases no COM reference.
            GC.SuppressFinalize(this);
        }
    }
}
