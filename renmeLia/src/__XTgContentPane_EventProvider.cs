/*
 * Connects .NET delegate subscriptions to a COM connection point. Each add_ method puts the
 * handler into a new sink helper, advises that helper on the connection point and keeps it in a
 * shared list. Each remove_ method finds the first helper holding an equal delegate, unadvises it
 * by its cookie and drops it from the list. Init creates the connection point and the list on the
 * first add. Both are released and nulled when the last helper of any event kind is removed, so a
 * later add starts over. Every add and remove locks on the instance, so they run one at a time.
 */
namespace renmeLia
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __XTgContentPane_EventProvider : __XTgContentPane_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init asks it for the connection point again each time the
        /// connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper for each successful add, across every event kind. It is null
        /// before the first add and again after the last helper is removed, and the remove_ methods
        /// treat null as nothing to remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means there is no active subscription. The add_ methods test this field, not the
        /// list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from an add_ method, under the instance lock, when m_ConnectionPoint is
        /// null. It replaces the helper list with a new empty one.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            tmp = null;
            Guid tmp2;
            // The 16 bytes are the identifier of the event interface to look up. The Guid
            // constructor throws if the array is not exactly 16 bytes long.
            tmp2 = new Guid(new byte[] { 0x77, 0x22, 0x1b, 0xb1, 0x28, 0x55, 0xd3, 0x43, 0x92, 0x77, 0x3b, 0x12, 0x98, 0xfa, 0xe9, 0x47 });
            // If the container does not offer that interface, the call throws before the
            // assignments below. m_ConnectionPoint then stays null, so the next add calls Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Each call advises a new helper. Adding the same handler twice gives two subscriptions
        /// with separate cookies, and each one needs its own remove_TabClick call.
        /// </summary>
        public void add_TabClick(__XTgContentPane_TabClickEventHandler handler)
        {
            // Locks on the provider object itself. This makes every add_ and remove_ call on this
            // instance, for any event, wait for the others.
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                // Advise runs before the helper is stored. If it throws, the helper never reaches
                // the list, and the finally block still releases the lock.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                // The cookie identifies this one subscription to the connection point, and
                // remove_TabClick later passes it to Unadvise.
                helper.m_dwCookie = dwCookie;
                // Only the TabClick field is set, so the helper's other delegate fields stay null.
                // The remove_ methods for other events rely on that null to skip this helper.
                helper.m_TabClickDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in add order, whose TabClick
        /// delegate equals handler. An unknown handler, or a call made when nothing is subscribed,
        /// does nothing.
        /// </summary>
        public void remove_TabClick(__XTgContentPane_TabClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null here means no add has happened since construction, or the last helper has
                // already been removed.
                if (m_aEventSinkHelpers != null)
                {
                    int eventHelperCount;
                    int counter;

                    // The count is read once, before any removal. It covers helpers for all events
                    // in this class, not only TabClick.
                    eventHelperCount = m_aEventSinkHelpers.Count;
                    counter = 0;
                    while (counter < eventHelperCount)
                    {
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        // Delegate Equals compares target and method, so a separately created
                        // delegate for the same method on the same object still matches. Helpers
                        // for other events fail the null check.
                        if (helper.m_TabClickDelegate != null && helper.m_TabClickDelegate.Equals(handler))
                        {
                            // The break below ends the loop right after RemoveAt, so the shifted
                            // indexes and the now-stale count are never used.
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // eventHelperCount was read before RemoveAt, so 1 means the list is
                            // now empty. Example with TabClick and KeyPress subscribed: removing
                            // TabClick sees 2 and keeps the connection point, then removing
                            // KeyPress sees 1 and releases it.
                            if (eventHelperCount == 1)
                            {
                                // Releases this object's hold on the connection point. Nulling
                                // both fields makes the next add_ call run Init and advise on a
                                // newly found connection point.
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
    /// Works like add_TabClick but stores the handler in the helper's CommentChange field. The
    /// helper shares the same list and connection point as the other events.
    /// </summary>
    public void add_CommentChange(__XTgContentPane_CommentChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                // A failure in Advise leaves the list untouched, and the lock is still released in
                // finally.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_CommentChangeDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose CommentChange delegate equals handler. A null list
        /// or no match leaves everything unchanged.
        /// </summary>
        public void remove_CommentChange(__XTgContentPane_CommentChangeEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        // Helpers created for other events have a null CommentChange field and are
                        // passed over.
                        if (helper.m_CommentChangeDelegate != null && helper.m_CommentChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Count before removal equal to 1 means this was the last helper of
                            // any event kind, so the connection point is released.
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
    /// Subscribes handler to RequestPage through its own helper and cookie. Init runs first if
    /// nothing is currently subscribed.
    /// </summary>
    public void add_RequestPage(__XTgContentPane_RequestPageEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Only the RequestPage field is filled, which is what lets remove_RequestPage pick
                // this helper out of the shared list.
                helper.m_RequestPageDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper holding a RequestPage delegate equal to handler. Any later
        /// duplicates stay subscribed.
        /// </summary>
        public void remove_RequestPage(__XTgContentPane_RequestPageEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_RequestPageDelegate != null && helper.m_RequestPageDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Compares the count taken before RemoveAt. For example, 3 helpers
                            // leave 2 behind and keep the connection point.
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
    /// Same steps as the other add_ methods, with the handler stored in the KeyPress field of a new
    /// helper.
    /// </summary>
    public void add_KeyPress(__XTgContentPane_KeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                // Every KeyPress subscription gets its own cookie, even when the same handler is
                // passed more than once.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_KeyPressDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the shared list in add order and unadvises only the first helper whose KeyPress
        /// delegate equals handler.
        /// </summary>
        public void remove_KeyPress(__XTgContentPane_KeyPressEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_KeyPressDelegate != null && helper.m_KeyPressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Releasing here returns the provider to its state before any add,
                            // with both fields null.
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
    /// Adds a helper carrying the ResizeResultView handler and advises it on the shared connection
    /// point.
    /// </summary>
    public void add_ResizeResultView(__XTgContentPane_ResizeResultViewEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_ResizeResultViewDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first matching ResizeResultView helper, removes it from the list and unadvises
        /// it by the cookie saved at add time.
        /// </summary>
        public void remove_ResizeResultView(__XTgContentPane_ResizeResultViewEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        // A match needs a non-null ResizeResultView field equal to handler.
                        // Helpers for other events never match.
                        if (helper.m_ResizeResultViewDelegate != null && helper.m_ResizeResultViewDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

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
    /// Subscribes handler to ResultViewPosition. Init is called only when no connection point is
    /// held.
    /// </summary>
    public void add_ResultViewPosition(__XTgContentPane_ResultViewPositionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Only this helper's ResultViewPosition field is set. The cookie above is what
                // Unadvise needs later.
                helper.m_ResultViewPositionDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one ResultViewPosition subscription. Calling it when nothing is
        /// subscribed returns without work.
        /// </summary>
        public void remove_ResultViewPosition(__XTgContentPane_ResultViewPositionEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_ResultViewPositionDelegate != null && helper.m_ResultViewPositionDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // A count of 1 before removal means the list is empty now, so the
                            // connection point is released and both fields are reset.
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
    /// Same pattern as the other add_ methods, storing the handler in the ResizePanProcedure field.
    /// </summary>
    public void add_ResizePanProcedure(__XTgContentPane_ResizePanProcedureEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_ResizePanProcedureDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises the first helper whose ResizePanProcedure delegate equals handler, then stops
        /// searching.
        /// </summary>
        public void remove_ResizePanProcedure(__XTgContentPane_ResizePanProcedureEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_ResizePanProcedureDelegate != null && helper.m_ResizePanProcedureDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // Other event kinds still in the list keep the connection point alive,
                            // because only a single remaining helper triggers the release.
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
    /// Adds a ResizeRTFPane subscription with its own helper and cookie in the shared list.
    /// </summary>
    public void add_ResizeRTFPane(__XTgContentPane_ResizeRTFPaneEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                __XTgContentPane_SinkHelper helper;

                helper = new __XTgContentPane_SinkHelper();
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Leaves the other delegate fields null, so only remove_ResizeRTFPane can match
                // this helper.
                helper.m_ResizeRTFPaneDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose ResizeRTFPane delegate equals handler. A null list means
        /// nothing is subscribed.
        /// </summary>
        public void remove_ResizeRTFPane(__XTgContentPane_ResizeRTFPaneEventHandler handler)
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
                        __XTgContentPane_SinkHelper helper;

                        helper = (__XTgContentPane_SinkHelper)m_aEventSinkHelpers[counter];
                        if (helper.m_ResizeRTFPaneDelegate != null && helper.m_ResizeRTFPaneDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(counter);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // With the count taken before RemoveAt, 1 means the list just became
                            // empty.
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





    // Constructor
        public __XTgContentPane_EventProvider(System.Object connectionPointContainer)
        {
            // The cast is the only check made at construction. An object without
            // IConnectionPointContainer fails here, and the connection point is not looked up
            // until the first add_ call.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        // IDisposable
        public void Dispose()
        {
            // Only suppresses finalization. It does not unadvise any remaining helpers or release
            // the connection point; only the remove_ methods do that.
            GC.SuppressFinalize(this);
        }
    }
}
