namespace CADViewerXLib
{
    internal sealed partial class _CADViewerXEvents_EventProvider
    {
        /// <summary>
        /// The interface's events hand each add and remove to the provider's own add_ and remove_
        /// methods, where the connection work is done.
        /// </summary>
        event _CADViewerXEvents_OnFileOpenEventHandler _CADViewerXEvents_Event.OnFileOpen
        {
            add { this.add_OnFileOpen(value); }
            remove { this.remove_OnFileOpen(value); }
        }

        event _CADViewerXEvents_OnFileProgressEventHandler _CADViewerXEvents_Event.OnFileProgress
        {
            add { this.add_OnFileProgress(value); }
            remove { this.remove_OnFileProgress(value); }
        }

        event _CADViewerXEvents_OnSelectBoxEventHandler _CADViewerXEvents_Event.OnSelectBox
        {
            add { this.add_OnSelectBox(value); }
            remove { this.remove_OnSelectBox(value); }
        }

        event _CADViewerXEvents_OnInitEventHandler _CADViewerXEvents_Event.OnInit
        {
            add { this.add_OnInit(value); }
            remove { this.remove_OnInit(value); }
        }

        event _CADViewerXEvents_OnObjectClickedEventHandler _CADViewerXEvents_Event.OnObjectClicked
        {
            add { this.add_OnObjectClicked(value); }
            remove { this.remove_OnObjectClicked(value); }
        }

        event _CADViewerXEvents_OnViewClickedEventHandler _CADViewerXEvents_Event.OnViewClicked
        {
            add { this.add_OnViewClicked(value); }
            remove { this.remove_OnViewClicked(value); }
        }

        event _CADViewerXEvents_OnFileOpenReadyEventHandler _CADViewerXEvents_Event.OnFileOpenReady
        {
            add { this.add_OnFileOpenReady(value); }
            remove { this.remove_OnFileOpenReady(value); }
        }

        /// <summary>
        /// Cleanup for Dispose: unadvises every helper still in the list and releases the
        /// connection point. Both fields end null, as before the first add, so a later add starts
        /// afresh through Init. Nothing is thrown back to Dispose.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_CADViewerXEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                    // A control that is already gone has no connections left to drop.
                }
                finally
                {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
