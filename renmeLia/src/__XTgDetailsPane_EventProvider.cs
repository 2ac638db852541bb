/*
 * Connects .NET delegates for the Resize and ExpandCollapse events to one COM connection point.
 * Each add_ advises a new sink helper and keeps it in a shared list. Each remove_ unadvises the
 * first helper holding an equal delegate. Init creates the connection point and list lazily on the
 * first add, and the last removal releases both. All adds and removes lock on the instance.
 */
namespace renmeLia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __XTgDetailsPane_EventProvider : __XTgDetailsPane_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and asked again for the connection point each time Init
        /// runs.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per successful add for either event. It is null before the first add and
        /// after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active, and it is the field the add_ methods test before
        /// calling Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            tmp = null;
            Guid tmp2;
            // The 16 bytes are the event interface identifier. The Guid constructor throws unless
            // the array has exactly 16 bytes.
            tmp2 = new Guid(new byte[] { 0x7e, 0xd9, 0xd9, 0x1f, 0xf7, 0x64, 0xe0, 0x44, 0x80, 0xfa, 0xe1, 0x5a, 0x5a, 0x7f, 0xde, 0xbc });
            // If the lookup throws, m_ConnectionPoint stays null and the next add_ retries.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Each call advises a new helper, so the same handler added twice gets two cookies and
        /// needs two removes.
        /// </summary>
        public void add_Resize(__XTgDetailsPane_ResizeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgDetailsPane_SinkHelper helper;

                helper = new __XTgDetailsPane_SinkHelper();
                // Advise runs before the helper is listed, so a failed Advise leaves the list
                // unchanged.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Only the Resize field is set, so remove_ExpandCollapse skips this helper.
                helper.m_ResizeDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose Resize delegate equals handler. A null list or no
        /// match does nothing.
        /// </summary>
        public void remove_Resize(__XTgDetailsPane_ResizeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int eventHelperCount;
                    int counter;

                    eventHelperCount = m_aEventSinkHelpers.Count;
                    counter = 0;
                    while (counter < eventHelperCount)
                    {
                        __XTgDetailsPane_SinkHelper helper;

                        helper = (__XTgDetailsPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_ResizeDelegate != null && helper.m_ResizeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // The count was read before RemoveAt, so 1 means no helper of either
                            // event remains. Example: with one Resize and one ExpandCollapse
                            // helper, the first removal sees 2 and keeps the connection point.
                            if (eventHelperCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        counter++;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }





    /// <summary>
    /// Same steps as add_Resize, storing the handler in the ExpandCollapse field of a new helper.
    /// </summary>
    public void add_ExpandCollapse(__XTgDetailsPane_ExpandCollapseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgDetailsPane_SinkHelper helper;

                helper = new __XTgDetailsPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_ExpandCollapseDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_ExpandCollapse(__XTgDetailsPane_ExpandCollapseEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int eventHelperCount;
                    int counter;

                    eventHelperCount = m_aEventSinkHelpers.Count;
                    counter = 0;
                    while (counter < eventHelperCount)
                    {
                        __XTgDetailsPane_SinkHelper helper;

                        helper = (__XTgDetailsPane_SinkHelper)m_aEventSinkHelpers[counter];
                        // Delegate Equals matches on target and method, and helpers for Resize
                        // have a null ExpandCollapse field.
                        if (helper.m_ExpandCollapseDelegate != null && helper.m_ExpandCollapseDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (eventHelperCount == 1)
                            {
                                // Releasing and nulling both fields makes the next add_ call Init
                                // against the container again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        counter++;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }


        // Constructor
        public __XTgDetailsPane_EventProvider(System.Object connectionPointContainer)
        {
            // An object lacking IConnectionPointContainer fails this cast. The connection point is
            // not looked up until the first add_ call.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        // IDisposable
        public void Dispose()
        {
            // Only suppresses finalization; remaining helpers stay advised until removed.
            GC.SuppressFinalize(this);
        }
    }
}
