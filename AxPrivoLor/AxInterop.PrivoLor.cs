/*
 * Wraps an ActiveX control in a Windows Forms host so that .NET code can call its methods and
 * receive its Advance event. Every public method checks that the COM interface has been obtained,
 * then forwards its arguments to it unchanged. AxHost calls AttachInterfaces to fill the ocx field
 * and CreateSink to connect an AxMathEventMulticaster to the control's event interface. When the
 * control fires Advance, the multicaster wraps its two counters in a __Math_AdvanceEvent, raises
 * AxMath.Advance, and copies any handler changes back to the control.
 */
namespace AxPrivoLor {
    
    [System.Windows.Forms.AxHost.ClsidAttribute("{4a914c8b-061b-4a8c-a676-30cbdbce91a3}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("Advance")]
    public class AxMath : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// COM interface of the hosted control. It stays null until AttachInterfaces casts GetOcx()
        /// successfully, and every wrapper method throws while it is null.
        /// </summary>
        private PrivoLor._Math ocx;
        
        /// <summary>
        /// Sink object given to the connection point. It is kept in a field so it stays referenced
        /// while the connection is live.
        /// </summary>
        private AxMathEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection to the control's event interface. DetachSink uses it to disconnect.
        /// </summary>
        private global::System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Combined delegate of all Advance subscribers. It is null when nobody is subscribed.
        /// </summary>
        private __Math_AdvanceEventHandler advanceHandler;
        
        /// <summary>
        /// Passes AxHost the same class id that the Clsid attribute declares, so AxHost can create
        /// the ActiveX control.
        /// </summary>
        public AxMath() : 
                base("4a914c8b-061b-4a8c-a676-30cbdbce91a3") {
        }
        
        public event __Math_AdvanceEventHandler Advance {
            // Synchronized accessors lock the instance. Two threads subscribing at once cannot
            // each combine from the old delegate and lose one handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.advanceHandler = ((__Math_AdvanceEventHandler)(System.Delegate.Combine(this.advanceHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.advanceHandler = ((__Math_AdvanceEventHandler)(System.Delegate.Remove(this.advanceHandler, value)));
            }
        }
        
        /// <summary>
        /// Same shape as every wrapper below: it throws InvalidActiveXStateException, naming the
        /// member, if the interface is missing. Otherwise it forwards the call, so ref arguments
        /// changed by the control reach the caller's variables.
        /// </summary>
        public virtual double dDeterminant(ref object afMatrix, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("dDeterminant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.dDeterminant(ref afMatrix, ref bValidate);
        }
        
        public virtual object afSubdeterminant(ref object afMatrix, ref int lRow, ref int lColumn, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("afSubdeterminant", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.afSubdeterminant(ref afMatrix, ref lRow, ref lColumn, ref bValidate);
        }
        
        public virtual object afMxGenerate(int lRows, int lColumns, ref object[] fValues) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("afMxGenerate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.afMxGenerate(lRows, lColumns, fValues);
        }
        
        public virtual object vMxSelection(ref object vMXSource, ref int lTop, ref int lLeft, ref int lRows, ref int lColumns, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("vMxSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.vMxSelection(ref vMXSource, ref lTop, ref lLeft, ref lRows, ref lColumns, ref bValidate);
        }
        
        public virtual object afMxRPlus(ref object afMatrixTop, ref object afMatrixBottom, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("afMxRPlus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.afMxRPlus(ref afMatrixTop, ref afMatrixBottom, ref bValidate);
        }
        
        public virtual object afMxCPlus(ref object afMatrixLeft, ref object afMatrixRight, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("afMxCPlus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.afMxCPlus(ref afMatrixLeft, ref afMatrixRight, ref bValidate);
        }
        
        public virtual object vMin(ref object vValue1, ref object vValue2, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("vMin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.vMin(ref vValue1, ref vValue2, ref bValidate);
        }
        
        public virtual object vMax(ref object vValue1, ref object vValue2, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("vMax", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.vMax(ref vValue1, ref vValue2, ref bValidate);
        }
        
        public virtual object adEquationSystemSolve(ref object afSystem, [System.Runtime.InteropServices.Optional()] ref bool bValidate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("adEquationSystemSolve", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.adEquationSystemSolve(ref afSystem, ref bValidate);
        }
        
        public virtual int lFaculty(ref int lValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lFaculty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.lFaculty(ref lValue);
        }
        
        public virtual object adMxReduce(ref object afMemory) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("adMxReduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.adMxReduce(ref afMemory);
        }
        
        /// <summary>
        /// Builds the sink and connects it to the control's event interface using this.ocx, so it
        /// relies on AttachInterfaces having run first. If anything throws, the exception is
        /// swallowed and Advance is never raised.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxMathEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PrivoLor.__Math));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnects the event sink. Any exception, including one from a null cookie when
        /// CreateSink failed, is swallowed.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Obtains the control's COM interface. If the cast fails, ocx stays null and every later
        /// method call throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((PrivoLor._Math)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// With no subscribers, nothing runs and the event object keeps the values it was built
        /// with.
        /// </summary>
        internal void RaiseOnAdvance(object sender, __Math_AdvanceEvent e) {
            if ((this.advanceHandler != null)) {
                this.advanceHandler(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries the two Advance counters. The fields are public and writable so that handlers can
    /// change them and the multicaster can return them to the control.
    /// </summary>
    public class __Math_AdvanceEvent {
        
        public int lAbsolut;
        
        public int lRelative;
        
        public __Math_AdvanceEvent(int lAbsolut, int lRelative) {
            this.lAbsolut = lAbsolut;
            this.lRelative = lRelative;
        }
    }
    
    /// <summary>
    /// Implements the control's event interface and routes each call to the owning AxMath.
    /// </summary>
    public class AxMathEventMulticaster : PrivoLor.__Math {
        
        private AxMath parent;
        
        public AxMathEventMulticaster(AxMath parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// The AxMath, not this sink, is passed as sender, so handlers see the control they
        /// subscribed to.
        /// </summary>
        public virtual void Advance(ref int lAbsolut, ref int lRelative) {
            __Math_AdvanceEvent e = new __Math_AdvanceEvent(lAbsolut, lRelative);
            this.parent.RaiseOnAdvance(this.parent, e);
            // Copies the handler's values back into the ref parameters. For example, if the event
            // arrives with lAbsolut 3 and lRelative 10 and a handler sets lRelative to 0, the
            // control sees 3 and 0 after the call returns.
            lAbsolut = e.lAbsolut;
            lRelative = e.lRelative;
        }
    }
    
    /// <summary>
    /// Signature shared by the Advance event and RaiseOnAdvance.
    /// </summary>
    public delegate void __Math_AdvanceEventHandler(object sender, __Math_AdvanceEvent e);
}
