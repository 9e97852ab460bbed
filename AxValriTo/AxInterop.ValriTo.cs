/*
 * Wraps an ActiveX statistics control so it can be hosted on a Windows Forms surface. AxHost
 * creates the COM object from the class id, and AttachInterfaces stores its interface in ocx. Each
 * public method forwards its arguments to that interface, throwing InvalidActiveXStateException
 * while ocx is still null. CreateSink connects a multicaster object to the control's event
 * interface through a connection point, and DetachSink disconnects it. Exceptions in these three
 * AxHost overrides are swallowed, so a failed attach only shows up later as that state exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValriTo;

namespace AxValriTo
{
    /// <summary>
    /// Represents the valrito UserControl control.
    /// </summary>
    [AxHost.ClsidAttribute("{ed9364a6-da70-43be-a49b-a84aba6a5d9f}")]
    [DesignTimeVisible(true)]
    public class AxuscStatistics : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every forwarding method checks it before
        /// calling into the control.
        /// </summary>
        private _uscStatistics ocx = null;
        private AxuscStatisticsEventMulticaster eventMulticaster;
        /// <summary>
        /// Created in CreateSink and used by DetachSink to disconnect; it stays null if CreateSink
        /// failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The string passed to base is the same class id as in the ClsidAttribute, written without
        /// braces; AxHost uses it to create the control.
        /// </summary>
        public AxuscStatistics()
            : base("ed9364a6-da70-43be-a49b-a84aba6a5d9f")
        {
        }

        /// <summary>
        /// afMemory is passed by reference as an object, so the control may replace what the
        /// caller's variable holds; the double result comes straight from the control.
        /// </summary>
        public virtual double dServiceDegree([Optional] ref object afMemory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dServiceDegree", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dServiceDegree(ref afMemory);
        }

        public virtual double dAverage([Optional] ref object afMemory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dAverage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dAverage(ref afMemory);
        }

        public virtual double dVariance([Optional] ref object afMemory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dVariance", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dVariance(ref afMemory);
        }

        /// <summary>
        /// Both memories are forwarded by reference in the order given, so swapping the arguments
        /// swaps what the control receives.
        /// </summary>
        public virtual double dCovariance([Optional] ref object afMemoryA, [Optional] ref object afMemoryB)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dCovariance", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dCovariance(ref afMemoryA, ref afMemoryB);
        }

        public virtual double dDeterminationMeasurement([Optional] ref object afMemoryA, [Optional] ref object afMemoryB)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dDeterminationMeasurement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dDeterminationMeasurement(ref afMemoryA, ref afMemoryB);
        }

        /// <summary>
        /// The origin series goes first and the forecast series second, matching the control's
        /// parameter order.
        /// </summary>
        public virtual double dTheilInequality([Optional] ref object afMemoryOrigin, [Optional] ref object afMemoryForecast)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dTheilInequality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dTheilInequality(ref afMemoryOrigin, ref afMemoryForecast);
        }

        /// <summary>
        /// lP is passed by reference as well, and the result is returned as an untyped object
        /// exactly as the control produces it.
        /// </summary>
        public virtual object adARMatrixGenerate([Optional] ref int lP, [Optional] ref object afMemory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("adARMatrixGenerate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.adARMatrixGenerate(ref lP, ref afMemory);
        }

        /// <summary>
        /// Unlike the other methods, get_fN and get_fT take plain values, not references, so the
        /// caller's variables are never changed.
        /// </summary>
        public virtual float get_fN(float fLambdaGamma)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_fN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_fN(fLambdaGamma);
        }

        public virtual float get_fT(float fGamma, int lDegree)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_fT", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_fT(fGamma, lDegree);
        }

        /// <summary>
        /// Calls the control's Refresh under a different name, leaving the inherited
        /// Control.Refresh of the host untouched.
        /// </summary>
        public virtual void CtlRefresh()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CtlRefresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Refresh();
        }

        public virtual double dAutocov([Optional] ref int lLag, [Optional] ref object afMemory)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("dAutocov", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.dAutocov(ref lLag, ref afMemory);
        }
        protected override void CreateSink()
        {
            // Connect the event sink to the control's event interface.
            try
            {
                this.eventMulticaster = new AxuscStatisticsEventMulticaster(this);
                // If ocx is still null or the control lacks the event interface, this throws, the
                // catch swallows it, and cookie stays null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ValriTo.__uscStatistics));
            }
            catch (Exception)
            {
            }
        }
        protected override void DetachSink()
        {
            // Tell the control that we are done with it.
            try
            {
                // When CreateSink failed, cookie is null here, and the resulting exception is
                // swallowed as well.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        protected override void AttachInterfaces()
        {
            // At this point, the ActiveX control has just been created.
            // We'll use it to get a reference to the underlying ActiveX
            // control and store it in a private variable.
            try
            {
                // The cast throws if the created object does not implement _uscStatistics; the
                // exception is swallowed and ocx then stays null.
                this.ocx = (ValriTo._uscStatistics)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

    }
    /// <summary>
    /// Handles the event multicasting.
    /// </summary>
    public class AxuscStatisticsEventMulticaster : ValriTo.__uscStatistics
    {
        private AxuscStatistics parent;
        /// <summary>
        /// Keeps a reference to the hosting wrapper; no other member shown here reads it.
        /// </summary>
        public AxuscStatisticsEventMulticaster(AxuscStatistics parent)
        {
            this.parent = parent;
        }
    }
}
