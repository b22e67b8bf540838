/*
 * Connects .NET handlers to the events of a COM object through its _CADViewerXEvents connection
 * point. Each add_ method wraps one delegate in a new _CADViewerXEvents_SinkHelper, advises that
 * helper on the connection point, and keeps it with its cookie in a shared list. Each remove_
 * method finds the first helper holding an equal delegate, unadvises it and drops it. Init looks
 * up the connection point on the first add; removing the last helper releases it and sets both
 * fields back to null. All adds and removes lock on the provider instance, so changes to the list
 * and the connection point happen one at a time.
 */
namespace CADViewerXLib
{
    internal sealed partial class _CADViewerXEvents_EventProvider : _CADViewerXEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init asks it for the connection point each time the
        /// provider goes from no handlers to one.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. Init creates it,
        /// and it returns to null when the last helper is removed, which is why remove_ methods
        /// check it for null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after the last remove; add_ methods treat a null value
        /// here as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Callers already hold the lock and have found m_ConnectionPoint null, so the list is
        /// either new or was nulled by the last remove.
        /// </summary>
        private void Init()
        {
            System.Guid eventsInterfaceId = typeof(_CADViewerXEvents).GUID;
            // The GUID is passed by ref as the COM signature requires, and the out parameter
            // writes straight into m_ConnectionPoint.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each OnFileOpen handler becomes its own COM advisory: adding three handlers creates
        /// three helpers, each advised separately with its own cookie.
        /// </summary>
        public void add_OnFileOpen(_CADViewerXEvents_OnFileOpenEventHandler TempDelegate)
        {
            lock (this)
            {
                // Only the first add after construction, or after the last remove, finds this
                // null.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // The helper is the COM sink object; only its OnFileOpen delegate is set, so it
                // forwards just that event to this handler.
                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                // Advise returns the cookie that Unadvise needs later; if Advise throws, the
                // helper is never stored in the list.
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                aEventSinkHelper.m_OnFileOpenDelegate = TempDelegate;

                // Keeping the helper in the list keeps it reachable and lets a remove find its
                // cookie.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Undoes one earlier add by searching helpers in add order for the first whose OnFileOpen
        /// delegate equals the argument. A delegate added twice needs two removes, and an unknown
        /// delegate changes nothing.
        /// </summary>
        public void remove_OnFileOpen(_CADViewerXEvents_OnFileOpenEventHandler TempDelegate)
        {
            lock (this)
            {
                // Null when no handler is registered, including before any add, so the method then
                // does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    // The count is taken before any removal, so it equals 1 only when the matched
                    // helper is the last one in the list.
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        // The null check skips helpers created for other events, whose OnFileOpen
                        // field is unset.
                        if (aEventSinkHelper.m_OnFileOpenDelegate != null && aEventSinkHelper.m_OnFileOpenDelegate.Equals(TempDelegate))
                        {
                            // Removing shifts later items down one place; the break below leaves
                            // the loop at once, so the old index and count are never used again.
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Example: with one helper for OnFileOpen and one for OnInit,
                            // iEventCount is 2, so removing OnFileOpen keeps the connection point.
                            // Removing OnInit afterwards sees 1 and releases it.
                            if (iEventCount == 1)
                            {
                                // Releasing the connection point and nulling both fields puts the
                                // provider back in its starting state, so the next add runs Init
                                // and fetches a fresh connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows the OnFileOpen pattern: one helper and one advisory per OnFileProgress handler,
        /// with the connection point fetched on demand.
        /// </summary>
        public void add_OnFileProgress(_CADViewerXEvents_OnFileProgressEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // Only the progress delegate is set; the helper's other delegate fields stay
                // unset.
                aEventSinkHelper.m_OnFileProgressDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose progress delegate equals the argument; helpers for other
        /// events fail the null check and are skipped.
        /// </summary>
        public void remove_OnFileProgress(_CADViewerXEvents_OnFileProgressEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnFileProgressDelegate != null && aEventSinkHelper.m_OnFileProgressDelegate.Equals(TempDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // The connection point is shared by every event type, so only removing
                            // the very last helper of any kind releases it.
                            if (iEventCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers an OnSelectBox handler through its own helper and cookie, initializing the
        /// connection point if no handlers exist yet.
        /// </summary>
        public void add_OnSelectBox(_CADViewerXEvents_OnSelectBoxEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // This helper forwards only the select-box event.
                aEventSinkHelper.m_OnSelectBoxDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the OnSelectBox delegate alone, so an equal delegate registered for another
        /// event is not touched.
        /// </summary>
        public void remove_OnSelectBox(_CADViewerXEvents_OnSelectBoxEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnSelectBoxDelegate != null && aEventSinkHelper.m_OnSelectBoxDelegate.Equals(TempDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If the list still has helpers for other events, the connection point
                            // stays advised for them.
                            if (iEventCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers an OnInit handler in the same way; every call adds another advisory, even for
        /// a delegate already added.
        /// </summary>
        public void add_OnInit(_CADViewerXEvents_OnInitEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // The cookie is stored on the helper just before this, so the remove can unadvise
                // it later.
                aEventSinkHelper.m_OnInitDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one OnInit registration, leaving other helpers and their cookies in place.
        /// </summary>
        public void remove_OnInit(_CADViewerXEvents_OnInitEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnInitDelegate != null && aEventSinkHelper.m_OnInitDelegate.Equals(TempDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            // Unadvise runs after RemoveAt, using the cookie saved when this
                            // helper was advised.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (iEventCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers an OnObjectClicked handler with a fresh sink helper and its own advisory.
        /// </summary>
        public void add_OnObjectClicked(_CADViewerXEvents_OnObjectClickedEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // Only the object-click delegate is set on this helper.
                aEventSinkHelper.m_OnObjectClickedDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Searches for the first helper whose object-click delegate equals the argument and drops
        /// just that one.
        /// </summary>
        public void remove_OnObjectClicked(_CADViewerXEvents_OnObjectClickedEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnObjectClickedDelegate != null && aEventSinkHelper.m_OnObjectClickedDelegate.Equals(TempDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // The last remaining helper triggers the release and the reset to
                            // null.
                            if (iEventCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers an OnViewClicked handler, creating the connection point first if none is held.
        /// </summary>
        public void add_OnViewClicked(_CADViewerXEvents_OnViewClickedEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // Only the view-click delegate is set, keeping this helper apart from object-click
                // helpers.
                aEventSinkHelper.m_OnViewClickedDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the earliest matching OnViewClicked registration, if there is one.
        /// </summary>
        public void remove_OnViewClicked(_CADViewerXEvents_OnViewClickedEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnViewClickedDelegate != null && aEventSinkHelper.m_OnViewClickedDelegate.Equals(TempDelegate))
                        {
                            // The item is removed from the list before Unadvise runs, so the list
                            // no longer holds it afterwards.
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (iEventCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers an OnFileOpenReady handler as its own advisory on the shared connection point.
        /// </summary>
        public void add_OnFileOpenReady(_CADViewerXEvents_OnFileOpenReadyEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CADViewerXEvents_SinkHelper aEventSinkHelper = new _CADViewerXEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out aCookie);
                aEventSinkHelper.m_dwCookie = aCookie;
                // Only the open-ready delegate is set on this helper.
                aEventSinkHelper.m_OnFileOpenReadyDelegate = TempDelegate;

                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose open-ready delegate equals the argument.
        /// </summary>
        public void remove_OnFileOpenReady(_CADViewerXEvents_OnFileOpenReadyEventHandler TempDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iEventCounter;
                    int iEventCount = m_aEventSinkHelpers.Count;

                    for (iEventCounter = 0; iEventCounter < iEventCount; iEventCounter++)
                    {
                        _CADViewerXEvents_SinkHelper aEventSinkHelper = (_CADViewerXEvents_SinkHelper)m_aEventSinkHelpers[iEventCounter];
                        if (aEventSinkHelper.m_OnFileOpenReadyDelegate != null && aEventSinkHelper.m_OnFileOpenReadyDelegate.Equals(TempDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(iEventCounter);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (iEventCount == 1)
                            {
                                // After this release, m_ConnectionPoint and the list are both null
                                // until the next add.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the container as IConnectionPointContainer; an object that does not implement it
        /// makes this cast throw here. No connection point is fetched until the first add.
        /// </summary>
        public _CADViewerXEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize on this instance, then tells the garbage collector not to finalize it
        /// again.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            // Without this call, the finalizer would run a second time when the object is
            // collected.
            System.GC.SuppressFinalize(this);
        }
    }
}
