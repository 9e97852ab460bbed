/*
 * Declares the COM-imported Math interface, which joins _Math with the Advance event of
 * __Math_Event, and the event provider that [ComEventInterface] names for that event. The provider
 * hands Advance handlers to add_Advance and remove_Advance. Its finalizer unadvises each sink
 * helper's cookie under a lock, then drops the connection point and the list.
 */
namespace PrivoLor {
    using System.Runtime.InteropServices;


    [ComImport, Guid("2C6D26C1-CE20-478D-BD82-D29EC02856FF"), CoClass(typeof(MathClass))]
    public interface Math : _Math, __Math_Event {
    }
    
    [ComEventInterface(typeof(__Math), typeof(__Math_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __Math_Event {
        
        event __Math_AdvanceEventHandler Advance;
    }
    
    internal sealed partial class __Math_EventProvider {
        
        event __Math_AdvanceEventHandler __Math_Event.Advance {
            add { add_Advance(value); }
            remove { remove_Advance(value); }
        }
        
        /// <summary>
        /// Run by the garbage collector, or by Dispose: unadvises every sink that is still connected.
        /// </summary>
        ~__Math_EventProvider() {
            lock(this) {
                // After a first cleanup this is null, so a second run unadvises nothing.
                if ((m_ConnectionPoint == null)) {
                    return;
                }
                foreach (__Math_SinkHelper helper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
