#pragma warning disable 1591

namespace ValriTo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Dual, dispatchable interface of the control. Each DispId must match the server's dispatch
    /// table, because calls are matched by that ID and not by the member name.
    /// </summary>
    [ComImport()]
    [Guid("C6E78571-0F26-40A5-A30D-9E5D8203B74B")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _uscStatistics
    {
        
        /// <summary>
        /// Both arguments are optional and passed in and out by reference, so the server may change
        /// the caller's variables. The sample travels as a VARIANT, and when omitted it is a short
        /// 0 rather than an array. The lag defaults to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        double dAutocov(
            [Optional] [DefaultParameterValue(1)] [In] [Out] ref int lLag, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect shows only in later calls on the
        /// same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        void Refresh();
        
        /// <summary>
        /// Named as a property getter that takes an argument, and uses a DispId range separate from
        /// the plain methods; the float goes by value only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1745027072)]
        float get_fN(
            [In] float fLambdaGamma);

        /// <summary>
        /// Parameterized getter like `get_fN`, with a float and an int passed in only, so neither
        /// is written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1745027073)]
        float get_fT(
            [In] float fGamma, 
            [In] int lDegree);

        /// <summary>
        /// The result is returned as a VARIANT, so callers must cast the object they receive. `lP`
        /// defaults to 3, and the omitted `afMemory` default is marked as an IDispatch constant
        /// rather than a short 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object adARMatrixGenerate(
            [Optional] [DefaultParameterValue(3)] [In] [Out] ref int lP, 
            [Optional] [In] [Out] [MarshalAs(UnmanagedType.Struct)] [IDispatchConstant()] ref object afMemory);

        /// <summary>
        /// Takes two VARIANT samples, an origin series and a forecast series, and each defaults to
        /// short 0 when left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809353)]
        double dTheilInequality(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryOrigin, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryForecast);

        /// <summary>
        /// Same two-VARIANT, in-and-out argument pattern as `dCovariance`; the order of A and B is
        /// passed through to the server unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        double dDeterminationMeasurement(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryA, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryB);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        double dCovariance(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryA, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryB);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809356)]
        double dVariance(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809357)]
        double dAverage(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        double dServiceDegree(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
    }
    
    /// <summary>
    /// Sink object for the `__uscStatistics` event interface; it is exposed to COM with no
    /// generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class __uscStatistics_SinkHelper : __uscStatistics
    {
        
        /// <summary>
        /// Cookie for this sink's connection, set to zero by the constructor until a value is
        /// assigned.
        /// </summary>
        public int m_dwCookie;

        internal __uscStatistics_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class __uscStatistics_EventProvider : __uscStatistics_Event, IDisposable
    {
        /// <summary>
        /// The object given to the constructor, already cast; every later lookup goes through it.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until `Init` runs, after which it starts as an empty list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Filled by `Init` from the container's `FindConnectionPoint` out parameter.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point from a fixed interface GUID built from raw bytes, then
        /// creates the sink list. Running it again looks up the connection point again and replaces
        /// the sink list with an empty one.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint connectionPoint;
            Guid g;
            g = new Guid(new byte[] {0xd6, 0x87, 0x59, 0xf0, 0xbf, 0x61, 0x24, 0x45, 0xba, 0xc, 0xac, 0xfc, 0xc5, 0xf7, 0x42, 0x66});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only casts and stores the container; the cast throws `InvalidCastException` if the
        /// object does not support the connection-point container interface.
        /// </summary>
        public __uscStatistics_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }

        /// <summary>
        /// Calls the non-public instance `Finalize` method found by reflection, then suppresses
        /// finalization so the garbage collector does not run that cleanup a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(__uscStatistics_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport coclass whose GUID is its class ID, so `new` creates the COM object and does not
    /// run managed code. The flags mark it as a licensed control, and `ComSourceInterfaces` names
    /// its event interface as a null-separated list.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ED9364A6-DA70-43BE-A49B-A84ABA6A5D9F")]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("ValriTo.__uscStatistics\0\0")]
    [ComImport()]
    public class uscStatisticsClass : _uscStatistics, uscStatistics, __uscStatistics_Event
    {
        /// <summary>
        /// Each extern member has no managed body; the runtime sends the call to the COM object
        /// using the same DispId and marshaling as the interface member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern double dAutocov(
            [Optional] [DefaultParameterValue(1)] [In] [Out] ref int lLag, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern void Refresh();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1745027072)]
        public virtual extern float get_fN(
            [In] float fLambdaGamma);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1745027073)]
        public virtual extern float get_fT(
            [In] float fGamma, 
            [In] int lDegree);

        /// <summary>
        /// Like the interface member, it returns a VARIANT and keeps `lP`'s default of 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object adARMatrixGenerate(
            [Optional] [DefaultParameterValue(3)] [In] [Out] ref int lP, 
            [Optional] [In] [Out] [MarshalAs(UnmanagedType.Struct)] [IDispatchConstant()] ref object afMemory);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809353)]
        public virtual extern double dTheilInequality(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryOrigin, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryForecast);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        public virtual extern double dDeterminationMeasurement(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryA, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryB);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        public virtual extern double dCovariance(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryA, 
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemoryB);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809356)]
        public virtual extern double dVariance(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809357)]
        public virtual extern double dAverage(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);

        /// <summary>
        /// Last forwarded member; like the others, it takes an optional VARIANT sample that
        /// defaults to short 0 and may be changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        public virtual extern double dServiceDegree(
            [Optional] [DefaultParameterValue(((short)(0)))] [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object afMemory);
    }
}
#pragma warning restore 1591
