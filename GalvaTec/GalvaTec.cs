/*
 * Declares the managed view of a COM control that holds a matrix of doubles, which is read and
 * written one cell at a time by row and column, shown with Show, or loaded whole through Assign.
 * The class implements the dual interface and the event interface, so each call goes straight to
 * the COM object the runtime creates for it.
 */
#pragma warning disable 1591

namespace GalvaTec
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// MatrixShowClass
    /// </summary>
    [Guid("86EE8062-3BD4-4C47-99AA-0540BFE21D91")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("GalvaTec.__MatrixShow\0\0")]
    [ComImport()]
    public class MatrixShowClass : _MatrixShow, __MatrixShow_Event, MatrixShow
    {
        /// <summary>
        /// Member order here and in the interface fixes the vtable slots, so moving this entry
        /// would shift the slot of every method below it.
        /// </summary>
        public virtual extern void _VtblGap7_482();

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show();
        
        /// <summary>
        /// These DispId values match the interface's, so late-bound and early-bound calls reach the
        /// same method.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetadMatrix([In] int lRow, [In] int lColumn, [In] double dData);
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double adMatrix([In] int lRow, [In] int lColumn);
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, and In/Out lets the control
        /// replace the caller's value in place.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object adMatrix);
    }
    
    /// <summary>
    /// _MatrixShow
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("CE684D59-86C5-4EB7-9C46-F75DACBDEDCB")]
    [ComImport()]
    public interface _MatrixShow
    {
        [SpecialName()]
        void _VtblGap7_482();
        
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Show();
        
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetadMatrix([In] int lRow, [In] int lColumn, [In] double dData);
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double adMatrix([In] int lRow, [In] int lColumn);
        
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Assign([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object adMatrix);
    }
}
