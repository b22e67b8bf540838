namespace CADViewerXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Dispatch-only event sink: the control calls these members by DispId, not by vtable slot, so
    /// the DispId values must match what the control raises, while member order here does not
    /// matter.
    /// </summary>
    [ComImport, Guid("39A2E87E-7A98-4767-BD00-0A5D03D37D43"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CADViewerXEvents
    {
        /// <summary>
        /// PreserveSig means a handler's exception is not turned into a failing HRESULT for the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        void OnFileOpen([MarshalAs(UnmanagedType.BStr)] string DisplayString);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnFileProgress(int Percent, int ProgressPos);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(5)]
        void OnSelectBox([MarshalAs(UnmanagedType.BStr)] string BoxValue);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnInit();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        void OnObjectClicked(int ObjType, int ObjKeyId);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnViewClicked(double x, double y);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnFileOpenReady([MarshalAs(UnmanagedType.BStr)] string dwgFile);
    }
}
