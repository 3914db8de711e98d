namespace WTDNCLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: creating a WTDNC creates a WTDNCClass.
    /// </summary>
    [ComImport, Guid("1B8A098C-C351-4D9A-8635-D5C4BB79ED92"), CoClass(typeof(WTDNCClass))]
    public interface WTDNC : IWTDNC, _IWTDNCEvents_Event
    {
    }

    /// <summary>
    /// Event interface of the coclass. WTDNCClass declares no events, so none is listed here; the
    /// component calls its sink through _IWTDNCEvents.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IWTDNCEvents_Event
    {
    }
}
