using System;
using System.Runtime.InteropServices;

namespace AxCADViewerXLib
{

	/// <summary>
	/// No class interface is generated, so COM reaches this sink only through _CADViewerXEvents,
	/// and the control calls these methods via that event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxCADViewerXEventMulticaster : CADViewerXLib._CADViewerXEvents
	{
		private AxCADViewerX parent;

		/// <summary>
		/// Every handler passes parent as the sender, so host code sees the control rather than
		/// this sink.
		/// </summary>
		public AxCADViewerXEventMulticaster(AxCADViewerX parent) 
		{
			this.parent = parent;
		}

		public virtual void OnFileOpen(System.String displayString)
		{
			_CADViewerXEvents_OnFileOpenEvent e = new _CADViewerXEvents_OnFileOpenEvent(displayString);
			parent.RaiseOnOnFileOpen(parent, e);
		}

		public virtual void OnFileProgress(System.Int32 percent, System.Int32 progressPos)
		{
			_CADViewerXEvents_OnFileProgressEvent e = new _CADViewerXEvents_OnFileProgressEvent(percent, progressPos);
			parent.RaiseOnOnFileProgress(parent, e);
		}

		public virtual void OnSelectBox(System.String boxValue)
		{
			_CADViewerXEvents_OnSelectBoxEvent e = new _CADViewerXEvents_OnSelectBoxEvent(boxValue);
			parent.RaiseOnOnSelectBox(parent, e);
		}

		public virtual void OnInit()
		{
			// OnInit carries no arguments, so plain EventArgs is raised.
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnOnInit(parent, e);
		}

		public virtual void OnObjectClicked(int objType, int objKeyId)
		{
			_CADViewerXEvents_OnObjectClickedEvent e = new _CADViewerXEvents_OnObjectClickedEvent(objType, objKeyId);
			parent.RaiseOnOnObjectClicked(parent, e);
		}

		public virtual void OnViewClicked(double x, double y)
		{
			_CADViewerXEvents_OnViewClickedEvent e = new _CADViewerXEvents_OnViewClickedEvent(x, y);
			parent.RaiseOnOnViewClicked(parent, e);
		}

		public virtual void OnFileOpenReady(System.String dwgFile)
		{
			_CADViewerXEvents_OnFileOpenReadyEvent e = new _CADViewerXEvents_OnFileOpenReadyEvent(dwgFile);
			parent.RaiseOnOnFileOpenReady(parent, e);
		}

	}

}
