/*
 * COM interop definitions for an ActiveX control. The dual interface IWTDNC lists the control's
 * commands. WTDNCClass binds those commands to the COM class, so creating it with new instantiates
 * the component. _IWTDNCEvents and the matching delegates carry its callbacks. BufferNew returns
 * an int, and most commands take an int dwID. Events report back with a command id, and OnTimer
 * delivers two progress counters.
 */
namespace WTDNCLib
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Delegates to connect the outgoing interface of WTDNCLib to events
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IWTDNCEvents_OnAbortEventHandler(int dwCmdID);
    /// <summary>
    /// Each delegate repeats the parameters of one _IWTDNCEvents method so handlers can be attached
    /// as .NET events; ComVisible(false) keeps the delegates out of what COM sees.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IWTDNCEvents_OnErrorEventHandler(int dwCmdID, int dwErrorNr, [MarshalAs(UnmanagedType.BStr)] string strError);
    [Serializable, ComVisible(false)]
    public delegate void _IWTDNCEvents_OnTimerEventHandler(int dwCmdID, int dwBytesDone, int dwLinesDone);
    /// <summary>
    /// objInfo is marshalled as an IDispatch pointer, so the handler receives a late-bound COM
    /// object rather than a .NET type.
    /// </summary>
    [Serializable, ComVisible(false)]
    public delegate void _IWTDNCEvents_OnDoneEventHandler(int dwCmdID, short wCmdType, [MarshalAs(UnmanagedType.IDispatch)] object objInfo);
    [Serializable, ComVisible(false)]
    public delegate void _IWTDNCEvents_OnEditorEventHandler(int dwCmdID, short wCmdType, [MarshalAs(UnmanagedType.IDispatch)] object objInfo);

    /// <summary>
    /// The interface GUID must equal the one the component answers to. A ComImport interface
    /// without an InterfaceType attribute is dual, so calls go through the vtable and members must
    /// keep the component's order; reordering or inserting one shifts every later slot.
    /// </summary>
    [ComImport, Guid("1B8A098C-C351-4D9A-8635-D5C4BB79ED92"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IWTDNC
    {
        [DispId(2)]
        int BufferNew();
        [DispId(3)]
        void Send(int dwID);
        [DispId(4)]
        void Read(int dwID);
        [DispId(5)]
        void LoadFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(6)]
        void AbortCommand(int dwID);
        [DispId(7)]
        void ShowPropertyDialog();
        [DispId(8)]
        void SaveFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(9)]
        void Edit(int dwID);
        [DispId(10)]
        void Clear(int dwID);
        [DispId(11)]
        void ShowDebugWindow();
        [DispId(12)]
        void CloseDebugWindow();
        /// <summary>
        /// Struct marshalling returns a VARIANT as a boxed object, so the caller must convert the
        /// value itself.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CanClose();
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IsModified([In] int dwID);
        [DispId(15)]
        void BufferClose(int dwID);
        /// <summary>
        /// Dispatch ids switch to hex here: 0x10 is 16, following 15, and the later decimal 20 and
        /// 30 stay in sequence as 0x14 and 0x1e.
        /// </summary>
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSettings(short wType);
        /// <summary>
        /// SetSettings and ImportSettings take no wType selector, unlike the get, check and export
        /// members around them.
        /// </summary>
        [DispId(0x11)]
        void SetSettings([MarshalAs(UnmanagedType.Struct)] object vValue);
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IsSettingsModified(short wType);
        [DispId(0x13)]
        void ExportSettings(short wType, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(20)]
        void ImportSettings([MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(0x15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object MapBufferIDtoObj(int dwID);
        [DispId(0x16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object getCOMInterface();
        [DispId(0x17)]
        void SendFromFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename, int startRow);
        /// <summary>
        /// C# callers may leave out the trailing Optional parameters; a missing-value VARIANT is
        /// then passed for each one.
        /// </summary>
        [DispId(0x18)]
        void AddFileExtInfo([MarshalAs(UnmanagedType.BStr)] string strFileExtension, [MarshalAs(UnmanagedType.BStr)] string strDescription, [MarshalAs(UnmanagedType.BStr)] string strDefaultPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object strEOL, [Optional, In, MarshalAs(UnmanagedType.Struct)] object bDefaultExtension);
        /// <summary>
        /// The flag is passed as a VARIANT rather than a bool, so the marshaller converts whatever
        /// value is boxed.
        /// </summary>
        [DispId(0x19)]
        void SetAdminRights([MarshalAs(UnmanagedType.Struct)] object bFlag);
        [DispId(0x1a)]
        void SetBufferReadOnly(int dwID, [MarshalAs(UnmanagedType.Struct)] object bFlag);
        [DispId(0x1b)]
        void SetBufferFilename(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(0x1c)]
        void Compare(int dwID);
        [DispId(0x1d)]
        void CompareWithFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        /// <summary>
        /// Takes a start position and a length, whereas SendFromFile takes a start row.
        /// </summary>
        [DispId(30)]
        void SendRawFromFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename, int startPos, int length);
        [DispId(0x1f)]
        void ReadRawToFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// The class GUID is the CLSID that new WTDNCClass() activates; FCanCreate marks the class
    /// creatable and FControl marks it as a control. ComSourceInterfaces names the event interface
    /// by its full name as a string, so renaming or moving _IWTDNCEvents breaks event wiring
    /// without a compile error.
    /// </summary>
    [
        ComImport,
        Guid("B7B1D58D-E149-4DC9-89B7-4E3DB9784526"),
        ClassInterface(ClassInterfaceType.None),
        TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl),
        ComSourceInterfaces("WTDNCLib._IWTDNCEvents"),
        ComVisible(true)
    ]
    public class WTDNCClass : IWTDNC, WTDNC, _IWTDNCEvents_Event
    {
        /// <summary>
        /// Each extern member has no body, and the runtime forwards the call to the COM object, so
        /// the DispIds here must agree with those in IWTDNC.
        /// </summary>
        [DispId(2)]
        public virtual extern int BufferNew();
        [DispId(3)]
        public virtual extern void Send(int dwID);
        [DispId(4)]
        public virtual extern void Read(int dwID);
        [DispId(5)]
        public virtual extern void LoadFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(6)]
        public virtual extern void AbortCommand(int dwID);
        [DispId(7)]
        public virtual extern void ShowPropertyDialog();
        [DispId(8)]
        public virtual extern void SaveFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(9)]
        public virtual extern void Edit(int dwID);
        [DispId(10)]
        public virtual extern void Clear(int dwID);
        [DispId(11)]
        public virtual extern void ShowDebugWindow();
        [DispId(12)]
        public virtual extern void CloseDebugWindow();
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CanClose();
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IsModified([In] int dwID);
        [DispId(15)]
        public virtual extern void BufferClose(int dwID);
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSettings(short wType);
        [DispId(0x11)]
        public virtual extern void SetSettings([MarshalAs(UnmanagedType.Struct)] object vValue);
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IsSettingsModified(short wType);
        [DispId(0x13)]
        public virtual extern void ExportSettings(short wType, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(20)]
        public virtual extern void ImportSettings([MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(0x15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object MapBufferIDtoObj(int dwID);
        [DispId(0x16)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object getCOMInterface();
        [DispId(0x17)]
        public virtual extern void SendFromFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename, int startRow);
        [DispId(0x18)]
        public virtual extern void AddFileExtInfo([MarshalAs(UnmanagedType.BStr)] string strFileExtension, [MarshalAs(UnmanagedType.BStr)] string strDescription, [MarshalAs(UnmanagedType.BStr)] string strDefaultPath, [Optional, In, MarshalAs(UnmanagedType.Struct)] object strEOL, [Optional, In, MarshalAs(UnmanagedType.Struct)] object bDefaultExtension);
        [DispId(0x19)]
        public virtual extern void SetAdminRights([MarshalAs(UnmanagedType.Struct)] object bFlag);
        [DispId(0x1a)]
        public virtual extern void SetBufferReadOnly(int dwID, [MarshalAs(UnmanagedType.Struct)] object bFlag);
        [DispId(0x1b)]
        public virtual extern void SetBufferFilename(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(0x1c)]
        public virtual extern void Compare(int dwID);
        [DispId(0x1d)]
        public virtual extern void CompareWithFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(30)]
        public virtual extern void SendRawFromFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename, int startPos, int length);
        [DispId(0x1f)]
        public virtual extern void ReadRawToFile(int dwID, [MarshalAs(UnmanagedType.BStr)] string strFilename);
        [DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// This event interface is dispatch-only, so the component reaches handlers by DispId through
    /// IDispatch. Member order does not matter, but each DispId must match what the component
    /// raises.
    /// </summary>
    [
        ComImport,
        TypeLibType(TypeLibTypeFlags.FDispatchable),
        Guid("AEF238AA-8E25-4C29-8B66-961CFCCA4E77"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
        ComVisible(true)
    ]
    public interface _IWTDNCEvents
    {
        [DispId(1)]
        void OnAbort(int dwCmdID);
        [DispId(2)]
        void OnError(int dwCmdID, int dwErrorNr, [MarshalAs(UnmanagedType.BStr)] string strError);
        [DispId(3)]
        void OnTimer(int dwCmdID, int dwBytesDone, int dwLinesDone);
        /// <summary>
        /// OnDone and OnEditor share one signature: a command id, a 16-bit wCmdType and a
        /// late-bound objInfo.
        /// </summary>
        [DispId(4)]
        void OnDone(int dwCmdID, short wCmdType, [MarshalAs(UnmanagedType.IDispatch)] object objInfo);
        [DispId(5)]
        void OnEditor(int dwCmdID, short wCmdType, [MarshalAs(UnmanagedType.IDispatch)] object objInfo);
    }
}
