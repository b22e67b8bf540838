/*
 * Declares the managed COM interop view of a native viewer control. It has a dispatch interface of
 * commands, a dispatch interface of events the control fires, one delegate per event, a .NET event
 * interface, and the coclass interface that joins them. Calls on CADViewerX go from the runtime
 * through IDispatch::Invoke by DispId to the control, with strings passed as BSTRs and numbers as
 * ints or doubles. Events take the reverse path: the control invokes _CADViewerXEvents members on
 * a sink, and the provider named on _CADViewerXEvents_Event turns each invocation into a delegate
 * call. No state is held here.
 */
namespace CADViewerXLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no managed body exists. InterfaceIsIDispatch makes every call go through
    /// IDispatch::Invoke with the member's DispId, so each DispId must match the control's type
    /// library; changing one sends the call to a different native member.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("3FD67518-FC27-4843-A151-03A358907033")]
    public interface _CADViewerX {
        
        /// <summary>
        /// A negative DispId lies in the range OLE reserves for standard members, so a container
        /// can reach this member by that id alone. It returns nothing, unlike the other members of
        /// this interface.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// Each string parameter here and below is marshalled as a BSTR, and a null reference
        /// passes as a null BSTR. The int result is the control's own return value; a failing
        /// HRESULT from Invoke surfaces as a COMException instead.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int InitViewer([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocFile, int ToolbarState);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetRegCode([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Code);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetAccessCode([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Code);

        /// <summary>
        /// Show is declared as an int, not a bool, so it travels through IDispatch as a four-byte
        /// integer; a C# bool would be sent as a VARIANT_BOOL.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetToolBar(int Show);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SelectBox();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Declared between DispIds 8 and 9; only the DispId decides which native member runs, so
        /// moving this declaration has no effect.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenMarkFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SaveAsDwg([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DwgName);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Save();
        
        /// <summary>
        /// The zoom and view commands from here to RegenAll share one shape: an Invoke with no
        /// arguments and an int result.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ZoomIn();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ZoomOut();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ZoomWin();
       
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ZoomAll();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Dolly();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Rotate();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int RegenAll();
        
        /// <summary>
        /// All four ints are passed by value in the order Left, Top, Right, Bottom. Swapped
        /// arguments at a call site compile without warning, because every parameter has the same
        /// type.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetViewRect(int Left, int Top, int Right, int Bottom);
        
        /// <summary>
        /// The four parameters are passed by reference, so values the control writes into them come
        /// back to the caller. C# needs each variable assigned before it is passed with ref.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetViewRect(ref int Left, ref int Top, ref int Right, ref int Bottom);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FullScreen();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DistTool();

        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AreaTool();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LayerMgr();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SnapOption();

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkPen();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkText();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkMText();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkDelEnt();

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkLine();
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkPLine();
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkRect();

        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkMgr();

        /// <summary>
        /// The returned BSTR becomes a managed string, and a null BSTR becomes null. Callers
        /// reading the result must allow for null.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string MarkGetText([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName);

        /// <summary>
        /// DispId 43 sits out of numeric order among 33 and 34; as with OpenMarkFile, only the id
        /// binds the call.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkEditText();

        /// <summary>
        /// Both URL and path go as BSTRs, and the int result comes back as with the other commands.
        /// This declaration places no limit on string length or form.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HttpOpen([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcUrl, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestPath);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HttpSave([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SaveUrl);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HttpOpenMark([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UrlOpen, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UrlSave);

        /// <summary>
        /// Port is a plain int, so this declaration passes any value, negative ones included, on to
        /// the control unchecked. The three string arguments go as BSTRs.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpInfo([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, int Port, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Pass);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpOpen([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcUrl, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestPath);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpSave([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SaveUrl);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpOpenMark([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UrlOpen, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UrlSave);

        /// <summary>
        /// The colour is sent as three separate ints, not as one packed value. This declaration
        /// puts no bound on them, so any range check is the control's.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetBackgroundColor(int red, int green, int blue);

        /// <summary>
        /// Like MarkGetText, the result is a BSTR converted to a managed string, and it can be
        /// null.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetErrorMsg();
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpInfoEncode([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EnCodeInfo);

        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetToolBar();

        /// <summary>
        /// The five arguments are positional ints, so passing them in the wrong order is not caught
        /// at compile time.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenOption(int MsgShow, int op2, int op3, int op4, int op5);

        /// <summary>
        /// The In attributes only restate the default direction for by-value BSTR arguments. All
        /// four strings are inputs to the control.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetServiceCode([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Date, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Can, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Code);

        /// <summary>
        /// As in SetServiceCode, In matches the default for a by-value int and changes nothing in
        /// marshalling.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetDisplayDriver([In] int DriverType);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpDown([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcUrl);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTZServices([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TZSrvUrl);

        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkCircle();

        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkSetName([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkSetColor(int ColorIndex);

        /// <summary>
        /// Through IDispatch, x and y travel as doubles and the other numbers as ints. An int
        /// passed for x still compiles by implicit widening to double.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkImage([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImgSrcUrl, double x, double y, int ImgWidth, int ImgHeight, int KeyId);

        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkSelEnt();

        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int QueryProp();

        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FtpDownFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcUrl, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFileName, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFileTime);

        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HttpDownFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcUrl, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFileName, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFileTime);

        /// <summary>
        /// The position and the s and a values are doubles, and KeyId is an int. Those three
        /// doubles share one type, so their order at a call site is not checked.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkBlock([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BlockSrcUrl, double x, double y, double s, double a, int KeyId);

        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetEditMode(int IsEdit);

        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FindLocation([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string KeyWord);

        /// <summary>
        /// The arguments are those of MarkBlock with LayerName inserted after the source URL.
        /// Dispatch interfaces have no overloading, so the separate DispId keeps the two apart.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkBlockEx([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BlockSrcUrl, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerName, double x, double y, double s, double a, int KeyId);

        /// <summary>
        /// Takes two strings and returns an int, like the other file-level commands; both are sent
        /// as BSTRs.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkSaveFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFile);

        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MarkInsertFile([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcFile);
    }
    
    /// <summary>
    /// The control calls these members on the sink that the provider advises. Their DispIds must
    /// match the ids the control fires, or its calls never reach a handler. Every member returns
    /// void, so a handler cannot hand a result back.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("39a2e87e-7a98-4767-bd00-0a5d03d37d43")]
    public interface _CADViewerXEvents {
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFileOpen([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayString);
        
        /// <summary>
        /// Both values arrive as ints from the control. This declaration sets no range on either.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFileProgress(int Percent, int ProgressPos);
       
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnSelectBox([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BoxValue);
       
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnInit();
       
        /// <summary>
        /// Both values are ints passed straight through to the OnObjectClicked delegate.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnObjectClicked(int ObjType, int ObjKeyId);
        
        /// <summary>
        /// The two doubles arrive unchanged from the control's Invoke call and go to the
        /// OnViewClicked delegate.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnViewClicked(double x, double y);
        
        /// <summary>
        /// Carries one BSTR, which reaches the handler as a managed string, possibly null.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFileOpenReady([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dwgFile);
    }
    
    /// <summary>
    /// Each delegate's parameters match the same-named _CADViewerXEvents member, so the sink can
    /// forward the arguments it receives. ComVisible(false) keeps these delegates out of anything
    /// exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnFileProgressEventHandler(int Percent, int ProgressPos);
    
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnFileOpenEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayString);
    
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnFileOpenReadyEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dwgFile);
    
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnInitEventHandler();
    
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnObjectClickedEventHandler(int ObjType, int ObjKeyId);
    
    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnSelectBoxEventHandler([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BoxValue);

    [ComVisible(false)]
    public delegate void _CADViewerXEvents_OnViewClickedEventHandler(double x, double y);
    
    /// <summary>
    /// The control's events as .NET events, one for each _CADViewerXEvents method. The runtime
    /// reads ComEventInterface to hand each add and remove to _CADViewerXEvents_EventProvider,
    /// which advises a sink on the control's connection point.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_CADViewerXEvents), typeof(_CADViewerXEvents_EventProvider))]
    public interface _CADViewerXEvents_Event {
        
        /// <summary>
        /// Adding the first handler to any of these events makes the provider connect to the
        /// control. Handlers run when the control fires the matching member.
        /// </summary>
        event _CADViewerXEvents_OnFileOpenEventHandler OnFileOpen;
        
        event _CADViewerXEvents_OnFileProgressEventHandler OnFileProgress;
        
        event _CADViewerXEvents_OnSelectBoxEventHandler OnSelectBox;
        
        event _CADViewerXEvents_OnInitEventHandler OnInit;
        
        event _CADViewerXEvents_OnObjectClickedEventHandler OnObjectClicked;
        
        event _CADViewerXEvents_OnViewClickedEventHandler OnViewClicked;
        
        event _CADViewerXEvents_OnFileOpenReadyEventHandler OnFileOpenReady;
    }
    
    /// <summary>
    /// The control's coclass interface: its methods and its events. It carries the GUID of
    /// _CADViewerX, and CoClass makes new CADViewerX() create CADViewerXClass.
    /// </summary>
    [ComImport()]
    [Guid("3FD67518-FC27-4843-A151-03A358907033")]
    [CoClass(typeof(CADViewerXClass))]
    public interface CADViewerX : _CADViewerX, _CADViewerXEvents_Event {
    }
}
