/*
 * Receives the calls of the `_CADViewerXEvents` interface and forwards each one to a matching
 * delegate field, which code in the same assembly or elsewhere assigns after construction. Each
 * event method checks its own field and invokes it with the arguments unchanged. When that field
 * is null, the event is silently dropped.
 */
namespace CADViewerXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// `ClassInterfaceType.None` means COM clients see only the implemented event interface, not a
    /// generated class interface. `FHidden` hides the type in type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _CADViewerXEvents_SinkHelper : _CADViewerXEvents
    {
        /// <summary>
        /// These public fields start null and can be reassigned at any time; every method reads its
        /// field once per call.
        /// </summary>
        public _CADViewerXEvents_OnFileOpenEventHandler m_OnFileOpenDelegate;
        public _CADViewerXEvents_OnFileProgressEventHandler m_OnFileProgressDelegate;
        public _CADViewerXEvents_OnSelectBoxEventHandler m_OnSelectBoxDelegate;
        public _CADViewerXEvents_OnInitEventHandler m_OnInitDelegate;
        public _CADViewerXEvents_OnObjectClickedEventHandler m_OnObjectClickedDelegate;
        public _CADViewerXEvents_OnViewClickedEventHandler m_OnViewClickedDelegate;
        public _CADViewerXEvents_OnFileOpenReadyEventHandler m_OnFileOpenReadyDelegate;
        /// <summary>
        /// Set to 0 here; nothing else in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, only code inside this assembly can create an instance.
        /// </summary>
        internal _CADViewerXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnFileOpenDelegate = null;
            this.m_OnFileProgressDelegate = null;
            this.m_OnSelectBoxDelegate = null;
            this.m_OnInitDelegate = null;
            this.m_OnObjectClickedDelegate = null;
            this.m_OnViewClickedDelegate = null;
            this.m_OnFileOpenReadyDelegate = null;
        }

        public void OnFileOpen(string DisplayString)
        {
            if (this.m_OnFileOpenDelegate != null)
            {
                // A multicast delegate runs all its handlers in order, and an exception from any
                // of them propagates to the caller of `OnFileOpen`.
                this.m_OnFileOpenDelegate(DisplayString);
                return;
            }
        }

        public void OnFileProgress(int Percent, int ProgressPos)
        {
            if (this.m_OnFileProgressDelegate != null)
            {
                // Both values pass through with no range check, so handlers must validate them.
                this.m_OnFileProgressDelegate(Percent, ProgressPos);
                return;
            }
        }

        public void OnFileOpenReady(string dwgFile)
        {
            if (this.m_OnFileOpenReadyDelegate != null)
            {
                this.m_OnFileOpenReadyDelegate(dwgFile);
                return;
            }
        }

        public void OnInit()
        {
            if (this.m_OnInitDelegate != null)
            {
                this.m_OnInitDelegate();
                return;
            }
        }

        public void OnObjectClicked(int ObjType, int ObjKeyId)
        {
            if (this.m_OnObjectClickedDelegate != null)
            {
                this.m_OnObjectClickedDelegate(ObjType, ObjKeyId);
                return;
            }
        }

        public void OnSelectBox(string BoxValue)
        {
            if (this.m_OnSelectBoxDelegate != null)
            {
                this.m_OnSelectBoxDelegate(BoxValue);
                return;
            }
        }

        public void OnViewClicked(double x, double y)
        {
            if (this.m_OnViewClickedDelegate != null)
            {
                // Coordinates are passed as the caller supplied them, without conversion.
                this.m_OnViewClickedDelegate(x, y);
                return;
            }
        }
    }
}
