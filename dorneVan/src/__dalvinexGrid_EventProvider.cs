#pragma warning disable CS0108

namespace dorneVan
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    internal sealed partial class __dalvinexGrid_EventProvider : dorneVan.__dalvinexGrid_Event, System.IDisposable
    {
        /// <summary>
        /// Source object handed to the constructor. Init asks it for the connection point whenever
        /// m_ConnectionPoint is null, so it is queried again when a handler is added after the last
        /// one was removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one entry per successful add_ call, each a __dalvinexGrid_SinkHelper on which this
        /// class sets one delegate field. It is null before the first add and again after the last
        /// remove, and remove_ methods treat null as nothing to do.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point on which all sinks are advised. A null value tells add_ methods to call
        /// Init, and remove_ methods set it back to null together with the helper list when they
        /// release it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for a fixed interface identifier and starts an empty
        /// helper list. It is called only from add_ methods while the instance lock is held, and
        /// only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Builds the 16-byte interface identifier passed to FindConnectionPoint. The
            // Guid(byte[]) constructor requires exactly 16 bytes and reads the first eight in
            // little-endian order for its first three fields.
            var gC = new Guid(
                new byte[] {
               0xdf, 0xd7, 0xdf, 0x1e, 0x0d,
               0x03, 0x44, 0x41, 0x95, 0x2e,
               0x9d, 0x7d, 0x86, 0x69, 0x1c, 0xdb });
            // gC is passed by ref because the COM signature takes a pointer to the identifier. An
            // error result from the container surfaces here as an exception through COM interop,
            // before either field is changed.
            m_ConnectionPointContainer.FindConnectionPoint(ref gC, out pCP);
            // Assigned before the helper list is created. Both fields get non-null values only
            // here and are cleared together in the remove_ methods.
            m_ConnectionPoint = pCP as IConnectionPoint;
            // A new list is made for each connection, so helpers advised on an earlier, released
            // connection point never share it.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a ColumnClick handler by advising its own new sink helper, so N subscriptions
        /// hold N cookies on the connection point. Adding the same delegate twice yields two
        /// helpers with two cookies, and one remove_ColumnClick call takes away only one of them.
        /// </summary>
        public void add_ColumnClick(dorneVan.__dalvinexGrid_ColumnClickEventHandler eventDelegate)
        {
            // Locks on the instance itself, the same object every add_ and remove_ method locks
            // on, so the lazy Init, the Advise and the list update happen as one step.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects lazily. The first subscription to any event, or the first one after the
                // last removal, runs Init.
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                // Advise runs before the delegate is stored on the helper, and both happen under
                // the lock. If Advise throws, the helper is never added to the list, so remove_
                // never sees a helper without a cookie.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // The cookie is the only handle Unadvise accepts, so remove_ColumnClick reads it
                // back from this field.
                sinkHelper.m_dwCookie = nCookie;
                // Only the ColumnClick field of this helper is set. That lets remove_ColumnClick
                // tell its own helpers apart from those of other events in the shared list.
                sinkHelper.m_ColumnClickDelegate = eventDelegate;
                // Appended last, so the list holds only helpers whose Advise succeeded.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exit in finally releases the lock even when Init or Advise throws, leaving the
                // fields as they were at the point of failure.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose ColumnClick delegate equals the one given. Delegate
        /// equality compares target and method, so a new delegate over the same method and instance
        /// still matches. A delegate that was never added leaves everything unchanged.
        /// </summary>
        public void remove_ColumnClick(dorneVan.__dalvinexGrid_ColumnClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null here means either no add_ has run yet or the last helper was removed and
                // both fields were cleared. Removing in that state does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // Captured before any removal. It bounds the loop and also decides below
                    // whether this removal empties the list.
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for other events are filtered out by the null check on this
                        // field before Equals is called.
                        if (sinkHelper.m_ColumnClickDelegate != null && sinkHelper.m_ColumnClickDelegate.Equals(eventDelegate))
                        {
                            // Taken out of the list before Unadvise, so a throwing Unadvise still
                            // leaves the helper out of the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise receives the cookie that Advise returned for this very
                            // helper, so only this subscription stops being called.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // helperCount is the count before RemoveAt, so a value of 1 means the
                            // list is now empty. With helpers for ColumnClick and KeyDown,
                            // removing ColumnClick sees 2 and keeps the connection; removing
                            // KeyDown afterwards sees 1 and releases it.
                            if (helperCount <= 1)
                            {
                                // Drops the runtime wrapper's reference to the connection point
                                // once no sink remains. The next add_ call gets a new one from
                                // Init.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Cleared together with the connection point so that both are null
                                // at the same time, which add_ methods rely on when they test only
                                // m_ConnectionPoint before using the list.
                                m_aEventSinkHelpers = null;
                            }
                            // Required because after RemoveAt the indices shift and helperCount is
                            // stale, so continuing could index past the end. It also limits each
                            // call to one helper.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Released in finally, as in every add_ and remove_ method.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same sequence as add_ColumnClick but stores the handler in the
        /// ColumnWidthStartChange field. One connection point serves every event, so this advise
        /// shares the connection and the list with all other subscriptions.
        /// </summary>
        public void add_ColumnWidthStartChange(dorneVan.__dalvinexGrid_ColumnWidthStartChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ColumnWidthStartChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_ColumnClick but matches on the ColumnWidthStartChange field. Removing the
        /// last remaining helper of any event, not only of this one, is what releases the
        /// connection point.
        /// </summary>
        public void remove_ColumnWidthStartChange(dorneVan.__dalvinexGrid_ColumnWidthStartChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ColumnWidthStartChangeDelegate != null && sinkHelper.m_ColumnWidthStartChangeDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // If a ColumnWidthStartChange helper is alone in the list, helperCount
                            // is 1, so this removal releases the connection point and the next
                            // add_ for any event runs Init again.
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a helper carrying the ColumnWidthChanging handler. A null delegate is not
        /// rejected: it is stored and the helper is still advised, while remove_ColumnWidthChanging
        /// skips helpers whose field is null.
        /// </summary>
        public void add_ColumnWidthChanging(dorneVan.__dalvinexGrid_ColumnWidthChangingEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ColumnWidthChangingDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the shared list in insertion order, so when the same delegate was added more
        /// than once, the oldest matching helper is removed first.
        /// </summary>
        public void remove_ColumnWidthChanging(dorneVan.__dalvinexGrid_ColumnWidthChangingEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ColumnWidthChangingDelegate != null && sinkHelper.m_ColumnWidthChangingDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the handler in the ColumnWidthChanged field after Advise. Init runs first only if
        /// no connection point is currently held.
        /// </summary>
        public void add_ColumnWidthChanged(dorneVan.__dalvinexGrid_ColumnWidthChangedEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ColumnWidthChangedDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans the helpers of every event one by one, so the cost grows with the total number of
        /// subscriptions on this instance, not just ColumnWidthChanged ones.
        /// </summary>
        public void remove_ColumnWidthChanged(dorneVan.__dalvinexGrid_ColumnWidthChangedEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ColumnWidthChangedDelegate != null && sinkHelper.m_ColumnWidthChangedDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a ColumnDividerDblClick handler. The cookie returned by Advise is kept only on
        /// the helper, which is why the helper stays in the list until remove_ColumnDividerDblClick
        /// unadvises it.
        /// </summary>
        public void add_ColumnDividerDblClick(dorneVan.__dalvinexGrid_ColumnDividerDblClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ColumnDividerDblClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the ColumnDividerDblClick field only. A delegate subscribed to another event
        /// never matches here, because this class sets only that other event's field on its helper.
        /// </summary>
        public void remove_ColumnDividerDblClick(dorneVan.__dalvinexGrid_ColumnDividerDblClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ColumnDividerDblClickDelegate != null && sinkHelper.m_ColumnDividerDblClickDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ColumnOrderChanged. If Advise throws right after a lazy Init,
        /// m_ConnectionPoint stays held with an empty list, and the next add_ call reuses it
        /// without running Init again.
        /// </summary>
        public void add_ColumnOrderChanged(dorneVan.__dalvinexGrid_ColumnOrderChangedEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ColumnOrderChangedDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Suppose the matching helper is at index 0 of three. RemoveAt shifts the other two down,
        /// helperCount was 3, so the connection point is kept and the loop ends at the break.
        /// </summary>
        public void remove_ColumnOrderChanged(dorneVan.__dalvinexGrid_ColumnOrderChangedEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ColumnOrderChangedDelegate != null && sinkHelper.m_ColumnOrderChangedDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to HeaderRightClick. Like every add_ method it locks on the provider object
        /// itself, so any outside code that also locks on this instance blocks these calls until it
        /// lets go.
        /// </summary>
        public void add_HeaderRightClick(dorneVan.__dalvinexGrid_HeaderRightClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_HeaderRightClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Calling again with the same delegate after a successful removal finds no match and
        /// returns without change, unless that delegate had been added more than once.
        /// </summary>
        public void remove_HeaderRightClick(dorneVan.__dalvinexGrid_HeaderRightClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_HeaderRightClickDelegate != null && sinkHelper.m_HeaderRightClickDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each SelectionChange handler gets its own helper. Several different handlers for this
        /// event are each advised separately and each removed independently by the delegate it was
        /// added with.
        /// </summary>
        public void add_SelectionChange(dorneVan.__dalvinexGrid_SelectionChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_SelectionChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// For a combined multicast delegate, Equals compares invocation lists, so only a delegate
        /// with the same list in the same order matches the stored one.
        /// </summary>
        public void remove_SelectionChange(dorneVan.__dalvinexGrid_SelectionChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_SelectionChangeDelegate != null && sinkHelper.m_SelectionChangeDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to HotItemChange. The local cookie starts at zero only as a placeholder;
        /// Advise's out parameter overwrites it before it is copied to the helper.
        /// </summary>
        public void add_HotItemChange(dorneVan.__dalvinexGrid_HotItemChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_HotItemChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast expects every list entry to be a __dalvinexGrid_SinkHelper. That holds because
        /// add_ methods are the only code here that add to the list.
        /// </summary>
        public void remove_HotItemChange(dorneVan.__dalvinexGrid_HotItemChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_HotItemChangeDelegate != null && sinkHelper.m_HotItemChangeDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to RequestEdit. The list is an ArrayList, so entries are stored as object and
        /// read back with a cast in the remove_ methods.
        /// </summary>
        public void add_RequestEdit(dorneVan.__dalvinexGrid_RequestEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_RequestEditDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one RequestEdit helper. Helpers for other events keep their cookies and stay
        /// advised, since Unadvise targets a single cookie.
        /// </summary>
        public void remove_RequestEdit(dorneVan.__dalvinexGrid_RequestEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RequestEditDelegate != null && sinkHelper.m_RequestEditDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to PreCancelEdit in the same Init-then-Advise order. Init must come first
        /// because Advise is called on m_ConnectionPoint, which is null until Init sets it.
        /// </summary>
        public void add_PreCancelEdit(dorneVan.__dalvinexGrid_PreCancelEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_PreCancelEditDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If PreCancelEdit was never subscribed, the loop checks every helper and exits normally,
        /// leaving the list and the connection point unchanged.
        /// </summary>
        public void remove_PreCancelEdit(dorneVan.__dalvinexGrid_PreCancelEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_PreCancelEditDelegate != null && sinkHelper.m_PreCancelEditDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to CancelEdit. With no subscriptions yet, this call runs Init, advises, and
        /// leaves one list entry. A later remove_CancelEdit of the same delegate then sees
        /// helperCount 1 and releases the connection point.
        /// </summary>
        public void add_CancelEdit(dorneVan.__dalvinexGrid_CancelEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_CancelEditDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other remove_ methods; the only difference for this event is the field
        /// compared, m_CancelEditDelegate.
        /// </summary>
        public void remove_CancelEdit(dorneVan.__dalvinexGrid_CancelEditEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CancelEditDelegate != null && sinkHelper.m_CancelEditDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to KeyDown. The helper is the object passed to Advise as the sink, and the
        /// handler is stored on that helper.
        /// </summary>
        public void add_KeyDown(dorneVan.__dalvinexGrid_KeyDownEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_KeyDownDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise runs while the lock is held, so an add_ on another thread waits until the list
        /// and the connection point are consistent again.
        /// </summary>
        public void remove_KeyDown(dorneVan.__dalvinexGrid_KeyDownEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_KeyDownDelegate != null && sinkHelper.m_KeyDownDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Duplicate registration is allowed. Adding one KeyPress delegate three times makes three
        /// helpers, and three removals are needed to clear them.
        /// </summary>
        public void add_KeyPress(dorneVan.__dalvinexGrid_KeyPressEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_KeyPressDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Breaks after the first match, so each call removes one KeyPress helper even when several
        /// hold the same delegate.
        /// </summary>
        public void remove_KeyPress(dorneVan.__dalvinexGrid_KeyPressEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_KeyPressDelegate != null && sinkHelper.m_KeyPressDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to KeyUp. The helper is added only after its cookie and delegate are both
        /// set, so code reading the list under the lock sees complete entries.
        /// </summary>
        public void add_KeyUp(dorneVan.__dalvinexGrid_KeyUpEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_KeyUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Take a list of [KeyUp A, MouseDown B]. Removing A sees helperCount 2, removes index 0,
        /// unadvises A's cookie and keeps the connection point, and B moves to index 0.
        /// </summary>
        public void remove_KeyUp(dorneVan.__dalvinexGrid_KeyUpEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_KeyUpDelegate != null && sinkHelper.m_KeyUpDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseDown. The connection point from Init is shared by the helpers of
        /// every event, so this advise and a KeyUp advise go to the same object.
        /// </summary>
        public void add_MouseDown(dorneVan.__dalvinexGrid_MouseDownEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_MouseDownDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If every helper was already removed, the list is null and the call returns at once
        /// without touching m_ConnectionPoint, which is null as well.
        /// </summary>
        public void remove_MouseDown(dorneVan.__dalvinexGrid_MouseDownEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MouseDownDelegate != null && sinkHelper.m_MouseDownDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseMove. Each add_ call makes its own Advise call on the connection
        /// point, even when other handlers are already advised.
        /// </summary>
        public void add_MouseMove(dorneVan.__dalvinexGrid_MouseMoveEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_MouseMoveDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The delegate argument may be null. The stored field is still checked first, and
        /// Equals(null) returns false for every helper, so nothing is removed.
        /// </summary>
        public void remove_MouseMove(dorneVan.__dalvinexGrid_MouseMoveEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MouseMoveDelegate != null && sinkHelper.m_MouseMoveDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseUp. A new helper is created on every call, so no helper object is
        /// advised twice.
        /// </summary>
        public void add_MouseUp(dorneVan.__dalvinexGrid_MouseUpEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_MouseUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The steps run as RemoveAt, then Unadvise, then the optional release. The release must
        /// come after Unadvise, because Unadvise is a call on the connection point that the release
        /// gives up.
        /// </summary>
        public void remove_MouseUp(dorneVan.__dalvinexGrid_MouseUpEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MouseUpDelegate != null && sinkHelper.m_MouseUpDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to DblClick. Monitor.Enter sits before the try, so Exit in finally runs only
        /// when the lock was actually taken.
        /// </summary>
        public void add_DblClick(dorneVan.__dalvinexGrid_DblClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_DblClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The stale loop bound is never used after the list shrinks, because the break ends the
        /// loop right after RemoveAt.
        /// </summary>
        public void remove_DblClick(dorneVan.__dalvinexGrid_DblClickEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_DblClickDelegate != null && sinkHelper.m_DblClickDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ScrollChange. After a release, the field was set to null, so a new
        /// subscription advises on the fresh connection point from Init, never on the released one.
        /// </summary>
        public void add_ScrollChange(dorneVan.__dalvinexGrid_ScrollChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_ScrollChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The release branch runs only inside a match, so a call that matches nothing never
        /// releases the connection point, even when the list is empty.
        /// </summary>
        public void remove_ScrollChange(dorneVan.__dalvinexGrid_ScrollChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ScrollChangeDelegate != null && sinkHelper.m_ScrollChangeDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to RowGroupingStateChange. The stored delegate is the reference passed in,
        /// and remove_RowGroupingStateChange compares against it with Equals.
        /// </summary>
        public void add_RowGroupingStateChange(dorneVan.__dalvinexGrid_RowGroupingStateChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_RowGroupingStateChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only m_aEventSinkHelpers is tested for null, because Init sets both fields and each
        /// release clears both.
        /// </summary>
        public void remove_RowGroupingStateChange(dorneVan.__dalvinexGrid_RowGroupingStateChangeEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RowGroupingStateChangeDelegate != null && sinkHelper.m_RowGroupingStateChangeDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to RequestRow. Calls from other threads wait for the lock; Monitor is
        /// reentrant, so the same thread taking it again would not block itself.
        /// </summary>
        public void add_RequestRow(dorneVan.__dalvinexGrid_RequestRowEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_RequestRowDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Take a list of [RequestRow A, RequestRow A]. The first call removes index 0 with
        /// helperCount 2 and keeps the connection; the second sees helperCount 1 and releases it.
        /// </summary>
        public void remove_RequestRow(dorneVan.__dalvinexGrid_RequestRowEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RequestRowDelegate != null && sinkHelper.m_RequestRowDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to RequestRowData. As in the other add_ methods, the only step specific to
        /// this event is the field assignment on the helper.
        /// </summary>
        public void add_RequestRowData(dorneVan.__dalvinexGrid_RequestRowDataEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) { Init(); }
                var sinkHelper = new __dalvinexGrid_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                sinkHelper.m_dwCookie = nCookie;
                sinkHelper.m_RequestRowDataDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After this call releases the connection point, m_ConnectionPointContainer is still held,
        /// which lets a later add_ call run Init again.
        /// </summary>
        public void remove_RequestRowData(dorneVan.__dalvinexGrid_RequestRowDataEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        var sinkHelper = (__dalvinexGrid_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RequestRowDataDelegate != null && sinkHelper.m_RequestRowDataDelegate.Equals(eventDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the source without connecting to it; nothing is advised until the first add_ call.
        /// </summary>
        public __dalvinexGrid_EventProvider(object pSource)
        {
            // The explicit cast throws InvalidCastException if the source does not implement the
            // interface. A null source passes the cast and fails later when Init calls
            // FindConnectionPoint on it.
            m_ConnectionPointContainer = (IConnectionPointContainer)pSource;
        }

        /// <summary>
        /// SuppressFinalize tells the runtime that no finalizer is left to run.
        /// </summary>
        public void Dispose()
        {
            // Neither unadvises nor releases anything. Helpers stay advised and the connection
            // point stays held until the matching remove_ calls run.
            System.GC.SuppressFinalize(this);
        }
    }
}
