#pragma warning disable 1591

namespace GalvaTec
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// MatrixShow
    /// </summary>
    [Guid("CE684D59-86C5-4EB7-9C46-F75DACBDEDCB")]
    [CoClass(typeof(MatrixShowClass))]
    [ComImport()]
    public interface MatrixShow : _MatrixShow, __MatrixShow_Event
    {
    }

    /// <summary>
    /// __MatrixShow, the component's event source interface; it declares no events.
    /// </summary>
    [Guid("E52E7655-BC4C-4B96-B292-4DFFA058590F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface __MatrixShow
    {
    }

    /// <summary>
    /// __MatrixShow_Event
    /// </summary>
    [ComEventInterface(typeof(__MatrixShow), typeof(__MatrixShow_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __MatrixShow_Event
    {
    }
}
