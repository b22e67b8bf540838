// A stand-in for the native viewer control (COM class 3F029CF6-B113-4551-A719-5BB2620D3CB1),
// which only Windows COM can create. It is not the control: it draws nothing and moves no file
// over the web or FTP. It lets CADViewerXLib and AxCADViewerXLib run here, doing the part that the
// control and the runtime do on Windows: it offers the control's event connection point, hands
// its .NET events to the event provider named by ComEventInterface, and raises the control's
// events to every advised sink. Results: Success (1) or Failure (0).
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using CADViewerXLib;

    public class CADViewerXStandIn : CADViewerX, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        public const int Success = 1;
        public const int Failure = 0;

        /// <summary>The calls received, each as Name(arguments).</summary>
        public readonly List<string> Log = new List<string>();

        /// <summary>The sinks advised on the event connection point, by cookie.</summary>
        public readonly Dictionary<int, object> Advised = new Dictionary<int, object>();

        private int lastCookie;
        private string errorMsg = "";
        private int toolBar;
        private int viewLeft, viewTop, viewRight, viewBottom;
        private _CADViewerXEvents_Event provider;

        /// <summary>Plays a user's click on the view.</summary>
        public void ClickView(double x, double y)
        {
            Raise(sink => sink.OnViewClicked(x, y));
        }

        /// <summary>Plays a user's click on a mark-up object.</summary>
        public void ClickObject(int objType, int objKeyId)
        {
            Raise(sink => sink.OnObjectClicked(objType, objKeyId));
        }

        /// <summary>Disposes the event provider, as the runtime does when the control's wrapper is released.</summary>
        public void Dispose()
        {
            if (provider != null)
            {
                ((IDisposable)provider).Dispose();
            }
        }

        private void Raise(Action<_CADViewerXEvents> call)
        {
            foreach (object sink in new List<object>(Advised.Values))
            {
                call((_CADViewerXEvents)sink);
            }
        }

        private int Record(string name, params object[] args)
        {
            string[] texts = Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture));
            Log.Add(name + "(" + string.Join(", ", texts) + ")");
            return Success;
        }

        private int Refuse(string name, params object[] args)
        {
            Record(name, args);
            errorMsg = name + ": the stand-in accepts no registration";
            return Failure;
        }

        // The runtime's part: the provider type comes from ComEventInterface and is made once.
        private _CADViewerXEvents_Event Provider
        {
            get
            {
                if (provider == null)
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_CADViewerXEvents_Event), typeof(ComEventInterfaceAttribute));
                    provider = (_CADViewerXEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return provider;
            }
        }

        public event _CADViewerXEvents_OnFileOpenEventHandler OnFileOpen { add { Provider.OnFileOpen += value; } remove { Provider.OnFileOpen -= value; } }
        public event _CADViewerXEvents_OnFileProgressEventHandler OnFileProgress { add { Provider.OnFileProgress += value; } remove { Provider.OnFileProgress -= value; } }
        public event _CADViewerXEvents_OnSelectBoxEventHandler OnSelectBox { add { Provider.OnSelectBox += value; } remove { Provider.OnSelectBox -= value; } }
        public event _CADViewerXEvents_OnInitEventHandler OnInit { add { Provider.OnInit += value; } remove { Provider.OnInit -= value; } }
        public event _CADViewerXEvents_OnObjectClickedEventHandler OnObjectClicked { add { Provider.OnObjectClicked += value; } remove { Provider.OnObjectClicked -= value; } }
        public event _CADViewerXEvents_OnViewClickedEventHandler OnViewClicked { add { Provider.OnViewClicked += value; } remove { Provider.OnViewClicked -= value; } }
        public event _CADViewerXEvents_OnFileOpenReadyEventHandler OnFileOpenReady { add { Provider.OnFileOpenReady += value; } remove { Provider.OnFileOpenReady -= value; } }

        // IConnectionPointContainer: one connection point, for _CADViewerXEvents.
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_CADViewerXEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        /// <summary>
        /// Throws NotImplementedException here, whereas a COM connection point container returns an
        /// enumerator over its points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        // IConnectionPoint
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // Any object is accepted and given the next cookie (1, 2, 3 and so on) with no check
            // that it implements _CADViewerXEvents. A COM connection point queries the sink for
            // the event interface and refuses one that lacks it; here such a sink fails only at
            // the cast in Raise, on the next event.
            pdwCookie = ++lastCookie;
            Advised.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is silently ignored here, where a COM connection point reports an
            // error for a cookie it never issued.
            Advised.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_CADViewerXEvents).GUID; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        /// <summary>
        /// Throws NotImplementedException, whereas a COM connection point returns an enumerator
        /// over its current connections.
        /// </summary>
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        // The members whose results the stand-in works out.
        public int InitViewer(string DocFile, int ToolbarState)
        {
            Record("InitViewer", DocFile, ToolbarState);
            Raise(sink => sink.OnInit());
            return string.IsNullOrEmpty(DocFile) ? Success : OpenFile(DocFile);
        }

        public int OpenFile(string FileName)
        {
            Record("OpenFile", FileName);
            if (!File.Exists(FileName))
            {
                errorMsg = "File not found: " + FileName;
                return Failure;
            }
            errorMsg = "";
            int length = (int)new FileInfo(FileName).Length;
            Raise(sink => sink.OnFileOpen(FileName));
            Raise(sink => sink.OnFileProgress(100, length));
            Raise(sink => sink.OnFileOpenReady(FileName));
            return Success;
        }

        public string GetErrorMsg() { Record("GetErrorMsg"); return errorMsg; }
        public int SelectBox()
        {
            Record("SelectBox");
            Raise(sink => sink.OnSelectBox(string.Join(",", viewLeft, viewTop, viewRight, viewBottom)));
            return Success;
        }

        public int SetViewRect(int Left, int Top, int Right, int Bottom)
        {
            viewLeft = Left; viewTop = Top; viewRight = Right; viewBottom = Bottom;
            return Record("SetViewRect", Left, Top, Right, Bottom);
        }

        public int GetViewRect(ref int Left, ref int Top, ref int Right, ref int Bottom)
        {
            Left = viewLeft; Top = viewTop; Right = viewRight; Bottom = viewBottom;
            return Record("GetViewRect");
        }

        public int SetToolBar(int Show) { toolBar = Show; return Record("SetToolBar", Show); }
        public int GetToolBar() { Record("GetToolBar"); return toolBar; }
        public int SetRegCode(string Code) { return Refuse("SetRegCode", Code); }
        public int SetAccessCode(string Code) { return Refuse("SetAccessCode", Code); }
        public int SetServiceCode(string User, string Date, string Can, string Code) { return Refuse("SetServiceCode", User, Date, Can, Code); }

        // The control's own work (drawing, mark-up, web and FTP): recorded and reported as done.
        public void AboutBox() { Record("AboutBox"); }
        public int OpenMarkFile(string FileName) { return Record("OpenMarkFile", FileName); }
        public int SaveAsDwg(string DwgName) { return Record("SaveAsDwg", DwgName); }
        public int Save() { return Record("Save"); }
        public int ZoomIn() { return Record("ZoomIn"); }
        public int ZoomOut() { return Record("ZoomOut"); }
        public int ZoomWin() { return Record("ZoomWin"); }
        public int ZoomAll() { return Record("ZoomAll"); }
        public int Dolly() { return Record("Dolly"); }
        public int Rotate() { return Record("Rotate"); }
        public int RegenAll() { return Record("RegenAll"); }
        public int FullScreen() { return Record("FullScreen"); }
        public int DistTool() { return Record("DistTool"); }
        public int AreaTool() { return Record("AreaTool"); }
        public int LayerMgr() { return Record("LayerMgr"); }
        public int SnapOption() { return Record("SnapOption"); }
        public int MarkPen() { return Record("MarkPen"); }
        public int MarkText() { return Record("MarkText"); }
        public int MarkMText() { return Record("MarkMText"); }
        public int MarkDelEnt() { return Record("MarkDelEnt"); }
        public int MarkLine() { return Record("MarkLine"); }
        public int MarkPLine() { return Record("MarkPLine"); }
        public int MarkRect() { return Record("MarkRect"); }
        public int MarkMgr() { return Record("MarkMgr"); }
        public string MarkGetText(string UserName) { Record("MarkGetText", UserName); return ""; }
        public int MarkEditText() { return Record("MarkEditText"); }
        public int HttpOpen(string SrcUrl, string DestPath) { return Record("HttpOpen", SrcUrl, DestPath); }
        public int HttpSave(string SaveUrl) { return Record("HttpSave", SaveUrl); }
        public int HttpOpenMark(string UrlOpen, string UrlSave) { return Record("HttpOpenMark", UrlOpen, UrlSave); }
        public int FtpInfo(string Server, int Port, string User, string Pass) { return Record("FtpInfo", Server, Port, User, Pass); }
        public int FtpOpen(string SrcUrl, string DestPath) { return Record("FtpOpen", SrcUrl, DestPath); }
        public int FtpSave(string SaveUrl) { return Record("FtpSave", SaveUrl); }
        public int FtpOpenMark(string UrlOpen, string UrlSave) { return Record("FtpOpenMark", UrlOpen, UrlSave); }
        public int SetBackgroundColor(int red, int green, int blue) { return Record("SetBackgroundColor", red, green, blue); }
        public int FtpInfoEncode(string EnCodeInfo) { return Record("FtpInfoEncode", EnCodeInfo); }
        public int OpenOption(int MsgShow, int op2, int op3, int op4, int op5) { return Record("OpenOption", MsgShow, op2, op3, op4, op5); }
        public int SetDisplayDriver(int DriverType) { return Record("SetDisplayDriver", DriverType); }
        public int FtpDown(string SrcUrl) { return Record("FtpDown", SrcUrl); }
        public int SetTZServices(string TZSrvUrl) { return Record("SetTZServices", TZSrvUrl); }
        public int MarkCircle() { return Record("MarkCircle"); }
        public int MarkSetName(string Name) { return Record("MarkSetName", Name); }
        public int MarkSetColor(int ColorIndex) { return Record("MarkSetColor", ColorIndex); }
        public int MarkImage(string ImgSrcUrl, double x, double y, int ImgWidth, int ImgHeight, int KeyId) { return Record("MarkImage", ImgSrcUrl, x, y, ImgWidth, ImgHeight, KeyId); }
        public int MarkSelEnt() { return Record("MarkSelEnt"); }
        public int QueryProp() { return Record("QueryProp"); }
        public int FtpDownFile(string SrcUrl, string DestFileName, string DestFileTime) { return Record("FtpDownFile", SrcUrl, DestFileName, DestFileTime); }
        public int HttpDownFile(string SrcUrl, string DestFileName, string DestFileTime) { return Record("HttpDownFile", SrcUrl, DestFileName, DestFileTime); }
        public int MarkBlock(string BlockSrcUrl, double x, double y, double s, double a, int KeyId) { return Record("MarkBlock", BlockSrcUrl, x, y, s, a, KeyId); }
        public int SetEditMode(int IsEdit) { return Record("SetEditMode", IsEdit); }
        public int FindLocation(string KeyWord) { return Record("FindLocation", KeyWord); }
        public int MarkBlockEx(string BlockSrcUrl, string LayerName, double x, double y, double s, double a, int KeyId) { return Record("MarkBlockEx", BlockSrcUrl, LayerName, x, y, s, a, KeyId); }
        public int MarkSaveFile(string UserName, string DestFile) { return Record("MarkSaveFile", UserName, DestFile); }
        public int MarkInsertFile(string SrcFile) { return Record("MarkInsertFile", SrcFile); }
    }
}
