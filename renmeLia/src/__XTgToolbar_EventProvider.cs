/*
 * Turns COM connection-point events into .NET add/remove handler methods for three events:
 * ButtonClick, Resize and StandardSelectionChange. The constructor stores the source object as a
 * connection-point container. The first add finds the connection point through Init. Each add
 * creates a sink helper, advises it, and stores the returned cookie and the handler on it. Each
 * remove unadvises the first matching helper, and when that was the last helper it releases the
 * connection point so the next add starts over. All add and remove methods lock on the instance,
 * because they share the connection point and the helper list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace renmeLia
{
    internal sealed class __XTgToolbar_EventProvider : 
        __XTgToolbar_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor. It is the only object used to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in the order they were added. It is null
        /// before the first add and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here is the signal for the add methods to call Init. Remove sets it back to
        /// null when the last helper goes.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is called only while
        /// m_ConnectionPoint is null, so no registered helpers are lost.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            // The interface id is a GUID built from a fixed 16-byte table. FindConnectionPoint
            // returns the point through an out parameter.
            Guid _uuid = new Guid(new byte[] {200,93,136,53,87,211,99,64,148,163,211,42,96,153,44,204});this.m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out tempConnectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a new helper, even for a handler that is already added. Adding the
        /// same handler twice gives two helpers with two cookies.
        /// </summary>
        public void add_ButtonClick(__XTgToolbar_ButtonClickEventHandler handler)
        {
            {
            lock(this){
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __XTgToolbar_SinkHelper sinkHelper = new __XTgToolbar_SinkHelper();
                int cookie;
                // The cookie returned by Advise must be kept on the helper, because Unadvise needs
                // it in the remove methods.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ButtonClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            }
        }

        /// <summary>
        /// Removes only the first helper whose ButtonClick delegate equals the handler. Nothing
        /// happens if the list is null or nothing matches.
        /// </summary>
        public void remove_ButtonClick(__XTgToolbar_ButtonClickEventHandler handler)
        {
            {
            lock(this){
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is read before RemoveAt, and the loop breaks right after removing,
                    // so shifted indices are never visited.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1))
                    {
                        __XTgToolbar_SinkHelper sinkHelper = ((__XTgToolbar_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_ButtonClickDelegate != null) 
                                    && sinkHelper.m_ButtonClickDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 means this helper was the only one in the list, so the
                            // list is now empty. For example, after adding ButtonClick and then
                            // Resize, removing ButtonClick keeps the connection, and only the
                            // later Resize removal releases it.
                            if ((helperCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// Works like add_ButtonClick but fills m_ResizeDelegate. It shares the same list and
        /// connection point as the other events.
        /// </summary>
        public void add_Resize(__XTgToolbar_ResizeEventHandler handler)
        {
            {
            lock(this){
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __XTgToolbar_SinkHelper sinkHelper = new __XTgToolbar_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ResizeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            }
        }

        public void remove_Resize(__XTgToolbar_ResizeEventHandler handler)
        {
            {
            lock(this){
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1))
                    {
                        __XTgToolbar_SinkHelper sinkHelper = ((__XTgToolbar_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matching looks only at the Resize delegate, so a helper added for
                        // another event is skipped even if it holds the same delegate.
                        if (((sinkHelper.m_ResizeDelegate != null) 
                                    && sinkHelper.m_ResizeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// Same advise pattern as the other add methods, filling m_StandardSelectionChangeDelegate.
        /// </summary>
        public void add_StandardSelectionChange(__XTgToolbar_StandardSelectionChangeEventHandler handler)
        {
            {
            lock(this){
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __XTgToolbar_SinkHelper sinkHelper = new __XTgToolbar_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StandardSelectionChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            }
        }

        /// <summary>
        /// Removes the first helper whose StandardSelectionChange delegate equals the handler, and
        /// releases the connection point when the list becomes empty.
        /// </summary>
        public void remove_StandardSelectionChange(__XTgToolbar_StandardSelectionChangeEventHandler handler)
        {
            {
            lock(this){
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1))
                    {
                        __XTgToolbar_SinkHelper sinkHelper = ((__XTgToolbar_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_StandardSelectionChangeDelegate != null) 
                                    && sinkHelper.m_StandardSelectionChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException at construction if the object is not an
        /// IConnectionPointContainer. No connection is opened until the first add.
        /// </summary>
        public __XTgToolbar_EventProvider(System.Object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Only suppresses finalization. Unadvising helpers and releasing the connection point
        /// happen solely in the remove methods.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
