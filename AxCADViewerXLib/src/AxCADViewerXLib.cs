/*
 * Turns callbacks from the CADViewerX COM component into .NET events. The component calls methods
 * on AxCADViewerXEventMulticaster through the _CADViewerXEvents interface that class implements.
 * Each method packs its arguments into a small event-argument object and passes it, with the
 * owning AxCADViewerX as sender, to the matching Raise method on that owner. The delegates at the
 * end set the handler signatures for the events that carry data. The multicaster's only state is
 * its owner reference, so the owner must be supplied at construction, before any callback can be
 * forwarded.
 */
#pragma warning disable 1591

namespace AxCADViewerXLib
{

/// <summary>
/// CADViewerX OnFileOpen Event
/// </summary>
public class _CADViewerXEvents_OnFileOpenEvent 
{
    /// <summary>
    /// Public field set once in the constructor and stored exactly as the component passed it, with
    /// no null check.
    /// </summary>
    public string displayString;
    public _CADViewerXEvents_OnFileOpenEvent(string displayString) {
        this.displayString=displayString;
    }
}

/// <summary>
/// CADViewerX OnFileProgress Event
/// </summary>
public class _CADViewerXEvents_OnFileProgressEvent
{
    /// <summary>
    /// Both values are copied in unchanged, and no range check limits percent to 0–100 here.
    /// </summary>
    public int percent;
    public int progressPos;
    public _CADViewerXEvents_OnFileProgressEvent(int percent,int progressPos) {
        this.percent=percent;
        this.progressPos=progressPos;
    }
}

/// <summary>
/// CADViewerX OnSelectBox Event
/// </summary>
public class _CADViewerXEvents_OnSelectBoxEvent 
{
    /// <summary>
    /// The selection value is stored unchanged, and this class does not parse it.
    /// </summary>
    public string boxValue;
    public _CADViewerXEvents_OnSelectBoxEvent(string boxValue) {
        this.boxValue=boxValue;
    }
}

/// <summary>
/// CADViewerX OnObjectClicked Event
/// </summary>
public class _CADViewerXEvents_OnObjectClickedEvent 
{
    /// <summary>
    /// Both integers are stored unchanged, and this class gives them no meaning.
    /// </summary>
    public int objType;
    public int objKeyId;
    public _CADViewerXEvents_OnObjectClickedEvent(int objType,int objKeyId) {
        this.objType=objType;
        this.objKeyId=objKeyId;
    }
}

/// <summary>
/// CADViewerX OnViewClicked Event
/// </summary>
public class _CADViewerXEvents_OnViewClickedEvent 
{
    /// <summary>
    /// The click position is kept as the two doubles the component reported, with no conversion.
    /// </summary>
    public double x;
    public double y;
    public _CADViewerXEvents_OnViewClickedEvent(double x,double y) {
        this.x=x;
        this.y=y;
    }
}

/// <summary>
/// CADViewerX OnFileOpenReady Event
/// </summary>
public class _CADViewerXEvents_OnFileOpenReadyEvent 
{
    /// <summary>
    /// Holds the file name reported when opening finishes, stored unchanged.
    /// </summary>
    public string dwgFile;
    public _CADViewerXEvents_OnFileOpenReadyEvent(string dwgFile) {
        this.dwgFile=dwgFile;
    }
}




/// <summary>
///CADViewerX Event Multicaster 
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxCADViewerXEventMulticaster : CADViewerXLib._CADViewerXEvents {
        /// <summary>
        /// Owner that receives every forwarded event; if it is null, each callback throws a
        /// NullReferenceException when it calls the owner's Raise method.
        /// </summary>
        private AxCADViewerX parent;

        /// <summary>
        /// ClassInterfaceType.None on this class means COM sees only the implemented event
        /// interface, not a generated class interface.
        /// </summary>
        public AxCADViewerXEventMulticaster(AxCADViewerX parent) {
            this.parent = parent;
        }

        ///OnFileOpen(string displayString) 
        public virtual void OnFileOpen(string displayString) {
            _CADViewerXEvents_OnFileOpenEvent e = new _CADViewerXEvents_OnFileOpenEvent(displayString);
            // The sender passed on is the owner, not this multicaster, so handlers receive the
            // control they subscribed to.
            parent.RaiseOnOnFileOpen(parent, e);
        }
        ///OnFileProgress(int percent,int progressPos) 
        public virtual void OnFileProgress(int percent,int progressPos) {
            // For example, OnFileProgress(40, 120) creates an event object with percent 40 and
            // progressPos 120 and forwards it without change.
            _CADViewerXEvents_OnFileProgressEvent e = new _CADViewerXEvents_OnFileProgressEvent(percent,progressPos);
            parent.RaiseOnOnFileProgress(parent, e);
        }
        ///OnSelectBox(string boxValue) 
        public virtual void OnSelectBox(string boxValue) {
            _CADViewerXEvents_OnSelectBoxEvent e = new _CADViewerXEvents_OnSelectBoxEvent(boxValue);
            parent.RaiseOnOnSelectBox(parent, e);
        }
        ///OnInit() 
        public virtual void OnInit() {
            // OnInit carries no data, so it uses plain EventArgs, and no delegate for it is
            // declared below.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnInit(parent, e);
        }
        ///OnObjectClicked(int objType,int objKeyId) 
        public virtual void OnObjectClicked(int objType,int objKeyId) {
            _CADViewerXEvents_OnObjectClickedEvent e = new _CADViewerXEvents_OnObjectClickedEvent(objType,objKeyId);
            parent.RaiseOnOnObjectClicked(parent, e);
        }
        ///OnViewClicked(double x,double y) 
        public virtual void OnViewClicked(double x,double y) {
            _CADViewerXEvents_OnViewClickedEvent e = new _CADViewerXEvents_OnViewClickedEvent(x,y);
            parent.RaiseOnOnViewClicked(parent, e);
        }
        ///OnFileOpenReady(string dwgFile) 
        public virtual void OnFileOpenReady(string dwgFile) {
            _CADViewerXEvents_OnFileOpenReadyEvent e = new _CADViewerXEvents_OnFileOpenReadyEvent(dwgFile);
            // Every callback follows the same order: build the argument object first, then call
            // the owner's Raise method synchronously.
            parent.RaiseOnOnFileOpenReady(parent, e);
        }
}

/// <summary>
/// CADViewerX OnFileOpen Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnFileOpenEventHandler(
    object sender, _CADViewerXEvents_OnFileOpenEvent e
);
/// <summary>
/// CADViewerX OnFileProgress Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnFileProgressEventHandler(
    object sender, _CADViewerXEvents_OnFileProgressEvent e
);
/// <summary>
/// CADViewerX OnSelectBox Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnSelectBoxEventHandler(
    object sender, _CADViewerXEvents_OnSelectBoxEvent e
);
/// <summary>
/// CADViewerX OnObjectClicked Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnObjectClickedEventHandler(
    object sender, _CADViewerXEvents_OnObjectClickedEvent e
);
/// <summary>
/// CADViewerX OnViewClicked Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnViewClickedEventHandler(
    object sender, _CADViewerXEvents_OnViewClickedEvent e
);
/// <summary>
/// CADViewerX OnFileOpenReady Event handler
/// </summary>
public delegate void _CADViewerXEvents_OnFileOpenReadyEventHandler(
    object sender, _CADViewerXEvents_OnFileOpenReadyEvent e
);

}
#pragma warning restore
