/*
 * Hosts the ActiveX viewer control in Windows Forms and turns the control's COM events into .NET
 * events on this class. When the AxHost calls CreateSink, a new AxCADViewerXEventMulticaster built
 * around this control is advised on the control's _CADViewerXEvents connection point. The
 * resulting cookie is kept until DetachSink disconnects it. Each internal RaiseOnOn method
 * forwards its arguments to the matching public event. Being internal, they can be called only
 * from inside this assembly.
 */
namespace AxCADViewerXLib
{

/// <summary>
/// Windows Forms host of the viewer control. The control's methods are reached as
/// (CADViewerXLib._CADViewerX)GetOcx(); its events are raised here as .NET events, with this
/// control as sender.
/// </summary>
[System.Windows.Forms.AxHost.Clsid("{3f029cf6-b113-4551-a719-5bb2620d3cb1}")]
public class AxCADViewerX : System.Windows.Forms.AxHost {

        private AxCADViewerXEventMulticaster eventMulticaster;

        /// <summary>
        /// Non-null only between CreateSink and DetachSink; it holds the advise connection so that
        /// DetachSink can undo it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxCADViewerX() : base("3f029cf6-b113-4551-a719-5bb2620d3cb1") {
        }

        public event _CADViewerXEvents_OnFileOpenEventHandler OnFileOpen;

        public event _CADViewerXEvents_OnFileProgressEventHandler OnFileProgress;

        public event _CADViewerXEvents_OnSelectBoxEventHandler OnSelectBox;

        /// <summary>
        /// OnInit carries no data, so it is a plain EventHandler.
        /// </summary>
        public event System.EventHandler OnInit;

        public event _CADViewerXEvents_OnObjectClickedEventHandler OnObjectClicked;

        public event _CADViewerXEvents_OnViewClickedEventHandler OnViewClicked;

        public event _CADViewerXEvents_OnFileOpenReadyEventHandler OnFileOpenReady;

        /// <summary>
        /// Called by the AxHost once the control exists: connects the multicaster to the control's
        /// event connection point.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxCADViewerXEventMulticaster(this);
            // Advises the multicaster on the running control returned by GetOcx, for the
            // _CADViewerXEvents interface; this constructor throws when the connection cannot be
            // made.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(CADViewerXLib._CADViewerXEvents));
        }

        /// <summary>
        /// Clearing cookie after Disconnect makes a second DetachSink do nothing. eventMulticaster
        /// is left in place and is replaced by the next CreateSink.
        /// </summary>
        protected override void DetachSink() {
            if (this.cookie != null) {
                this.cookie.Disconnect();
                this.cookie = null;
            }
        }

        internal void RaiseOnOnFileOpen(object sender, _CADViewerXEvents_OnFileOpenEvent e) {
            // The null test skips the call when no handler is subscribed, so an event the host
            // does not handle is dropped. Every Raise method below follows the same pattern.
            if (this.OnFileOpen != null) {
                this.OnFileOpen(sender, e);
            }
        }

        internal void RaiseOnOnFileProgress(object sender, _CADViewerXEvents_OnFileProgressEvent e) {
            if (this.OnFileProgress != null) {
                this.OnFileProgress(sender, e);
            }
        }

        internal void RaiseOnOnSelectBox(object sender, _CADViewerXEvents_OnSelectBoxEvent e) {
            if (this.OnSelectBox != null) {
                this.OnSelectBox(sender, e);
            }
        }

        /// <summary>
        /// OnInit carries no data of its own, so the arguments pass through as the System.EventArgs
        /// that EventHandler expects.
        /// </summary>
        internal void RaiseOnOnInit(object sender, System.EventArgs e) {
            if (this.OnInit != null) {
                this.OnInit(sender, e);
            }
        }

        internal void RaiseOnOnObjectClicked(object sender, _CADViewerXEvents_OnObjectClickedEvent e) {
            if (this.OnObjectClicked != null) {
                this.OnObjectClicked(sender, e);
            }
        }

        internal void RaiseOnOnViewClicked(object sender, _CADViewerXEvents_OnViewClickedEvent e) {
            if (this.OnViewClicked != null) {
                this.OnViewClicked(sender, e);
            }
        }

        internal void RaiseOnOnFileOpenReady(object sender, _CADViewerXEvents_OnFileOpenReadyEvent e) {
            if (this.OnFileOpenReady != null) {
                this.OnFileOpenReady(sender, e);
            }
        }
}

}
