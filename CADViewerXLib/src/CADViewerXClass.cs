using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CADViewerXLib
{
    /// <summary>
    /// A COM class wrapper rather than a managed implementation. The Guid is the CLSID that the
    /// runtime asks COM to create when this class is constructed. FControl marks it as an ActiveX
    /// control and FCanCreate lets it be created directly. ClassInterfaceType.None means no class
    /// interface is generated, so callers reach the members through the interfaces in the base
    /// list. The ComSourceInterfaces string lists event interfaces separated by nulls and ends with
    /// a double null; here it holds just one.
    /// </summary>
    [ComImport]
    [Guid("3F029CF6-B113-4551-A719-5BB2620D3CB1")]
    [ComSourceInterfaces("CADViewerXLib._CADViewerXEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CADViewerXClass : _CADViewerX, CADViewerX, _CADViewerXEvents_Event
    {
        /// <summary>
        /// -552 is the standard OLE dispatch ID for a control's About box, so containers that ask
        /// for it by that ID land here; unlike the other members, it returns nothing.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AboutBox();

        /// <summary>
        /// DocFile goes across as a BSTR and ToolbarState as a plain int; the shown code does not
        /// interpret the int result, so callers must check it themselves.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int InitViewer([MarshalAs(UnmanagedType.BStr)] string DocFile, int ToolbarState);

        /// <summary>
        /// A null Code string marshals as a null BSTR rather than an empty one, so null and "" may
        /// reach the control differently.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetRegCode([MarshalAs(UnmanagedType.BStr)] string Code);

        /// <summary>
        /// Marshals Code the same way as SetRegCode but goes to dispatch ID 3, a separate member on
        /// the control.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetAccessCode([MarshalAs(UnmanagedType.BStr)] string Code);

        /// <summary>
        /// Show is sent as a raw int with no range check on the managed side.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetToolBar(int Show);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SelectBox();

        /// <summary>
        /// Calls are bound by DispId, not by position in this class, so reordering these
        /// declarations is harmless, but changing a DispId would send the call to a different
        /// control member.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int OpenFile([MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Its DispId is 61, yet it is declared between IDs 8 and 9; dispatch only follows the
        /// number.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int OpenMarkFile([MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SaveAsDwg([MarshalAs(UnmanagedType.BStr)] string DwgName);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Save();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ZoomIn();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ZoomOut();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ZoomWin();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ZoomAll();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Dolly();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Rotate();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int RegenAll();

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetViewRect(int Left, int Top, int Right, int Bottom);

        /// <summary>
        /// All four arguments are ref, so C# requires each variable to be assigned before the call,
        /// and the control's values are copied back into them when it returns.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetViewRect(ref int Left, ref int Top, ref int Right, ref int Bottom);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FullScreen();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DistTool();

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int AreaTool();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int LayerMgr();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SnapOption();

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkPen();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkText();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkMText();

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkDelEnt();

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkLine();

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkPLine();

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkRect();

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkMgr();

        /// <summary>
        /// The BSTR the control returns is turned into a managed string, and the interop marshaler
        /// releases the native copy, so the caller owns nothing unmanaged afterward.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string MarkGetText([MarshalAs(UnmanagedType.BStr)] string UserName);

        /// <summary>
        /// Dispatch ID 43 is declared here, after 33, and ahead of IDs 34 to 42.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkEditText();

        /// <summary>
        /// Both URLs and the destination path are separate BSTR arguments, passed in the order
        /// SrcUrl, then DestPath.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int HttpOpen([MarshalAs(UnmanagedType.BStr)] string SrcUrl, [MarshalAs(UnmanagedType.BStr)] string DestPath);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int HttpSave([MarshalAs(UnmanagedType.BStr)] string SaveUrl);

        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int HttpOpenMark([MarshalAs(UnmanagedType.BStr)] string UrlOpen, [MarshalAs(UnmanagedType.BStr)] string UrlSave);

        /// <summary>
        /// Four arguments go in declaration order: Server, Port as an int, User, and Pass; the
        /// three strings are BSTRs.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpInfo([MarshalAs(UnmanagedType.BStr)] string Server, int Port, [MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr)] string Pass);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpOpen([MarshalAs(UnmanagedType.BStr)] string SrcUrl, [MarshalAs(UnmanagedType.BStr)] string DestPath);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpSave([MarshalAs(UnmanagedType.BStr)] string SaveUrl);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpOpenMark([MarshalAs(UnmanagedType.BStr)] string UrlOpen, [MarshalAs(UnmanagedType.BStr)] string UrlSave);

        /// <summary>
        /// The three colour components go as separate ints; nothing here clamps or checks their
        /// range.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetBackgroundColor(int red, int green, int blue);

        /// <summary>
        /// Returns a BSTR that is converted to a managed string, like MarkGetText.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorMsg();

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpInfoEncode([MarshalAs(UnmanagedType.BStr)] string EnCodeInfo);

        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetToolBar();

        /// <summary>
        /// All five ints are positional and unnamed beyond MsgShow, so callers must follow this
        /// parameter order exactly.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int OpenOption(int MsgShow, int op2, int op3, int op4, int op5);

        /// <summary>
        /// [In] on each BSTR marks the data as flowing into the control only; nothing is marshaled
        /// back to the caller's strings.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetServiceCode([In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Date, [In][MarshalAs(UnmanagedType.BStr)] string Can, [In][MarshalAs(UnmanagedType.BStr)] string Code);

        /// <summary>
        /// [In] on an int by value does not change the call; the value is copied either way.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetDisplayDriver([In] int DriverType);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpDown([MarshalAs(UnmanagedType.BStr)] string SrcUrl);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetTZServices([MarshalAs(UnmanagedType.BStr)] string TZSrvUrl);

        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkCircle();

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkSetName([MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkSetColor(int ColorIndex);

        /// <summary>
        /// Takes the position as two doubles and the image size as two ints; KeyId goes last as an
        /// int.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkImage([MarshalAs(UnmanagedType.BStr)] string ImgSrcUrl, double x, double y, int ImgWidth, int ImgHeight, int KeyId);

        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkSelEnt();

        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int QueryProp();

        /// <summary>
        /// All three arguments are BSTRs, passed in the order SrcUrl, DestFileName, DestFileTime.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FtpDownFile([MarshalAs(UnmanagedType.BStr)] string SrcUrl, [MarshalAs(UnmanagedType.BStr)] string DestFileName, [MarshalAs(UnmanagedType.BStr)] string DestFileTime);

        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int HttpDownFile([MarshalAs(UnmanagedType.BStr)] string SrcUrl, [MarshalAs(UnmanagedType.BStr)] string DestFileName, [MarshalAs(UnmanagedType.BStr)] string DestFileTime);

        /// <summary>
        /// x, y, s and a are doubles passed in that order, with KeyId as the last int.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkBlock([MarshalAs(UnmanagedType.BStr)] string BlockSrcUrl, double x, double y, double s, double a, int KeyId);

        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SetEditMode(int IsEdit);

        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FindLocation([MarshalAs(UnmanagedType.BStr)] string KeyWord);

        /// <summary>
        /// Same arguments as MarkBlock, with LayerName added as a second BSTR right after
        /// BlockSrcUrl, which moves every later argument one place.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkBlockEx([MarshalAs(UnmanagedType.BStr)] string BlockSrcUrl, [MarshalAs(UnmanagedType.BStr)] string LayerName, double x, double y, double s, double a, int KeyId);

        /// <summary>
        /// UserName comes before DestFile; swapping the two strings would still compile because
        /// both are BSTRs.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkSaveFile([MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string DestFile);

        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int MarkInsertFile([MarshalAs(UnmanagedType.BStr)] string SrcFile);

        /// <summary>
        /// The control's events. The runtime joins each add and remove to the event provider named
        /// by _CADViewerXEvents_Event's ComEventInterface attribute.
        /// </summary>
        public virtual extern event _CADViewerXEvents_OnFileOpenEventHandler OnFileOpen;

        /// <summary>
        /// Like OnFileOpen, adding or removing a handler here goes through the runtime's event
        /// provider; no handler is called until one is attached.
        /// </summary>
        public virtual extern event _CADViewerXEvents_OnFileProgressEventHandler OnFileProgress;

        public virtual extern event _CADViewerXEvents_OnSelectBoxEventHandler OnSelectBox;

        public virtual extern event _CADViewerXEvents_OnInitEventHandler OnInit;

        /// <summary>
        /// Each event has its own delegate type, so handler signatures are set by those delegates,
        /// not by this class.
        /// </summary>
        public virtual extern event _CADViewerXEvents_OnObjectClickedEventHandler OnObjectClicked;

        public virtual extern event _CADViewerXEvents_OnViewClickedEventHandler OnViewClicked;

        /// <summary>
        /// The last of the seven events in the class; each is declared as a separate extern event
        /// on the same source interface.
        /// </summary>
        public virtual extern event _CADViewerXEvents_OnFileOpenReadyEventHandler OnFileOpenReady;
    }
}
