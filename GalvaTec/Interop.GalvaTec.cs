#pragma warning disable 1591

namespace GalvaTec
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// GalvaTec.__MatrixShow_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class __MatrixShow_SinkHelper : __MatrixShow
    {
        /// <summary>
        /// Holds the cookie that the connection point returns when this sink is advised, which is
        /// needed later to unadvise it. Zero means the sink is not connected.
        /// </summary>
        public int m_dwCookie;

        internal __MatrixShow_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }


    /// <summary>
    /// GalvaTec.__MatrixShow_EventProvider
    /// </summary>
    internal sealed class __MatrixShow_EventProvider : __MatrixShow_Event, System.IDisposable
    {
        /// <summary>
        /// The connection point container.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The event sink helpers.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The connection point.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Inits this instance.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint connectionPoint = null;
            // The sixteen bytes use the Guid byte-array layout, where the first three fields are
            // little-endian. The resulting id selects the component's event source interface.
            System.Guid g = new System.Guid(new byte[] { 0x55, 0x76, 0x2e, 0xe5, 0x4c, 0xbc, 0x96, 0x4b, 0xb2, 0x92, 0x4d, 0xff, 0xa0, 0x58, 0x59, 0xf });
            // FindConnectionPoint reports failure as an exception through interop, so when the
            // call returns, connectionPoint holds the connection point for that interface.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Sink helpers are tracked here so each one's cookie can be found again when it is
            // disconnected.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="__MatrixShow_EventProvider"/> class.
        /// </summary>
        /// <param name="container">The COM object whose connection points are used.</param>
        public __MatrixShow_EventProvider(object container)
        {
            // The cast throws InvalidCastException unless the object implements the connection
            // point container.
            m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }


        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            typeof(__MatrixShow_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
