/*
 * Wraps a COM math component for .NET. MathClass and the dual interface _Math declare the
 * component's methods by DispId. __Math is the outgoing dispatch interface on which the component
 * raises Advance with two by-ref integers. __Math_EventProvider handles subscriptions to Advance:
 * on first use it finds the component's connection point, then advises a new __Math_SinkHelper for
 * each handler and keeps the helpers in a list with their cookies. Each sink forwards the
 * component's Advance call to its stored delegate, and unsubscribing unadvises the matching sink,
 * dropping the connection point once none remain.
 */
namespace PrivoLor {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Sink object handed to the connection point. It implements __Math so the component's Advance
    /// calls arrive here, and ClassInterfaceType.None exposes only that interface to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class __Math_SinkHelper : __Math {
        
        /// <summary>
        /// Handler this sink forwards to; remove_Advance compares it with Equals to find which sink
        /// to unadvise. While it is null, incoming Advance calls are ignored.
        /// </summary>
        public __Math_AdvanceEventHandler m_AdvanceDelegate = null;
        
        /// <summary>
        /// Cookie returned by Advise for this sink, kept so that Unadvise can later detach exactly
        /// this connection.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Both integers are passed by reference, so values the handler writes go back to the
        /// component that raised the event.
        /// </summary>
        public void Advance(ref int lAbsolut, ref int lRelative) {
            if ((m_AdvanceDelegate != null)) {
                m_AdvanceDelegate(ref lAbsolut, ref lRelative);
            }
        }
    }
    
    internal sealed partial class __Math_EventProvider : __Math_Event, System.IDisposable {
        
        /// <summary>
        /// Set once from the constructor argument; Init asks it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per subscribed handler, in subscription order. It is null before the first add
        /// and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up, or released after the last unsubscribe; add_Advance tests
        /// it to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the outgoing interface with the GUID below and starts an
        /// empty sink list. It replaces any existing list, so it is only called while
        /// m_ConnectionPoint is null, which is also when the list is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
            System.Guid g = new System.Guid(0xABC562B7, 0xF328, 0x489C, 161, 243, 117, 239, 51, 207, 139, 48);
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call advises a new sink, even for a handler already subscribed. Adding the same
        /// handler twice therefore makes two connections, and that handler runs twice per event.
        /// The lock serializes this with remove_Advance.
        /// </summary>
        public void add_Advance(__Math_AdvanceEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                __Math_SinkHelper helper = new __Math_SinkHelper();
                int cookie;
                // From Advise on, the component may call the sink; the returned cookie is stored
                // so the connection can be undone later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AdvanceDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose delegate equals handler, so a handler added twice
        /// needs two removes. It does nothing if nothing was ever subscribed or if no sink matches.
        /// </summary>
        public void remove_Advance(__Math_AdvanceEventHandler handler) {
            lock(this) {
                if ((m_aEventSinkHelpers == null)) {
                    return;
                }
                int index;
                int count = m_aEventSinkHelpers.Count;
                for (index = 0; (index < count); index = (index + 1)) {
                    __Math_SinkHelper helper = ((__Math_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_AdvanceDelegate != null) 
                                && helper.m_AdvanceDelegate.Equals(handler))) {
                        // Removing inside the loop is fine because the loop breaks right after,
                        // before the shifted indexes are used.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count was read before RemoveAt, so 1 means the list is now empty. For
                        // example, with one handler, count is 1: its sink is removed and
                        // unadvised, and both fields reset, so a later add_Advance calls Init
                        // again.
                        if ((count == 1)) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// The argument must be the component's COM object exposing connection points, or the cast
        /// throws InvalidCastException. No lookup happens until the first add_Advance.
        /// </summary>
        public __Math_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            typeof(__Math_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Runtime-callable wrapper for the coclass with this GUID. Creating it with new asks COM for
    /// the registered component, and member calls go to that object. ComSourceInterfaces names
    /// __Math as the interface the component raises events on.
    /// </summary>
    [ComImport, Guid("4A914C8B-061B-4A8C-A676-30CBDBCE91A3"),
     TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PrivoLor.__Math\0\0")]
    public class MathClass : _Math, Math, __Math_Event {
        
        public virtual extern void _VtblGap7_482();
        public virtual extern event __Math_AdvanceEventHandler Advance;
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object adMxReduce([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        /// <summary>
        /// Like every member here, it carries the same DispId as its _Math counterpart, so both
        /// declarations reach one component method. The ref parameter lets the component write a
        /// value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        public virtual extern int lFaculty([In, Out] ref int lValue);
        /// <summary>
        /// bValidate may be omitted by callers, in which case true is passed to the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object adEquationSystemSolve([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afSystem, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object vMax([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue2, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object vMin([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue2, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object afMxCPlus([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixLeft, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixRight, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object afMxRPlus([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixTop, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixBottom, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object vMxSelection([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vMXSource, [In, Out] ref int lTop, [In, Out] ref int lLeft, [In, Out] ref int lRows, [In, Out] ref int lColumns, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        /// <summary>
        /// params lets callers list the values inline; they reach the component as one array. The
        /// row and column counts are passed by value, unlike the ref integers elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object afMxGenerate([In] int lRows, [In] int lColumns, [In, Out] params object[] fValues);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object afSubdeterminant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrix, [In, Out] ref int lRow, [In, Out] ref int lColumn, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000b)]
        public virtual extern double dDeterminant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrix, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
    }
    
    /// <summary>
    /// Dual interface of the component, usable through the vtable or through IDispatch. On the
    /// vtable path, declaration order fixes each member's slot, so reordering or removing members
    /// here changes which component method is called.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("2C6D26C1-CE20-478D-BD82-D29EC02856FF")]
    public interface _Math {
        // Methods
        [SpecialName]
        void _VtblGap7_482();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object adMxReduce([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        int lFaculty([In, Out] ref int lValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object adEquationSystemSolve([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afSystem, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object vMax([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue2, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object vMin([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vValue2, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object afMxCPlus([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixLeft, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixRight, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object afMxRPlus([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixTop, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrixBottom, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object vMxSelection([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vMXSource, [In, Out] ref int lTop, [In, Out] ref int lLeft, [In, Out] ref int lRows, [In, Out] ref int lColumns, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object afMxGenerate([In] int lRows, [In] int lColumns, [In, Out] params object[] fValues);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object afSubdeterminant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrix, [In, Out] ref int lRow, [In, Out] ref int lColumn, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000b)]
        double dDeterminant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object afMatrix, [In, Out, Optional, DefaultParameterValue(true)] ref bool bValidate);
    }
    
    /// <summary>
    /// Dispatch-only outgoing interface: the component calls sinks through IDispatch with DispId 1
    /// rather than through a vtable slot.
    /// </summary>
    [ComImport, Guid("ABC562B7-F328-489C-A1F3-75EF33CF8B30"),
     TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Math {
        
        /// <summary>
        /// PreserveSig leaves the call's signature as declared, with no HRESULT-to-exception
        /// translation.
        /// </summary>
        [DispId(0x00000001), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Advance([In, Out] ref int lAbsolut, [In, Out] ref int lRelative);
    }
    
    /// <summary>
    /// Its signature matches __Math.Advance, so a sink can forward both by-ref arguments unchanged;
    /// ComVisible(false) keeps the delegate type out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void __Math_AdvanceEventHandler([In, Out] ref int lAbsolut, [In, Out] ref int lRelative);
}
