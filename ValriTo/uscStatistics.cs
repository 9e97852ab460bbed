/*
 * Declares the COM-imported uscStatistics interface, its dispatch-only event source
 * __uscStatistics, and the .NET event interface that [ComEventInterface] ties to
 * __uscStatistics_EventProvider; none of them declares an event. The provider's finalizer
 * unadvises each sink helper's cookie from the connection point while holding a lock on itself. It
 * then clears the point and the helper list, so a later run returns at once.
 */
#pragma warning disable 1591

namespace ValriTo
{
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("C6E78571-0F26-40A5-A30D-9E5D8203B74B")]
    [CoClass(typeof(uscStatisticsClass))]
    public interface uscStatistics : _uscStatistics, __uscStatistics_Event
    {
    }

    /// <summary>
    /// The component's event source interface; it declares no events.
    /// </summary>
    [ComImport()]
    [Guid("F05987D6-61BF-4524-BA0C-ACFCC5F74266")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __uscStatistics
    {
    }

    /// <summary>
    /// Hidden and not visible to COM: only .NET code uses this interface, and its subscriptions are
    /// served by the provider.
    /// </summary>
    [ComEventInterface(typeof(__uscStatistics), typeof(__uscStatistics_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __uscStatistics_Event
    {
    }

    internal sealed partial class __uscStatistics_EventProvider
    {
        /// <summary>
        /// Run by the garbage collector, or by Dispose: unadvises every sink that is still connected.
        /// </summary>
        ~__uscStatistics_EventProvider()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                // Each helper holds the cookie its Advise call returned, so unadvising by that
                // cookie disconnects only that helper's sink.
                foreach (__uscStatistics_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
