/*
 * Connects .NET handlers for two events, image received and device status, to the COM connection
 * point of a wrapped object. The constructor keeps the wrapped object as a connection point
 * container. The first add looks up the connection point through Init. Each add creates its own
 * sink helper, advises it with the connection point, stores the returned cookie and records the
 * helper. Each remove unadvises the first helper that matches the handler, and once the last
 * helper goes, the connection point is released so a later add looks it up again. Every add and
 * remove locks on the instance.
 */
using System;
using System.Runtime.InteropServices;

namespace ObtaTec
{
    /// <summary>
    /// Provides the implementation for the _IFpScanerEvents Event interface.
    /// </summary>
    internal sealed partial class _IFpScanerEvents_EventProvider : _IFpScanerEvents_Event, IDisposable
    {
        /// <summary>
        /// The connection point container that contains this connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The collection of helper objects used to manage mapping the COM events into .NET events.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The connection point that corresponds to the interface the client wishes to sink callbacks on.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface and starts an empty helper list; the
        /// add methods call it whenever m_ConnectionPoint is null, which is both before first use
        /// and after the last handler is removed.
        /// </summary>
        private void Init()
        {
            Guid tmpIID = new Guid(new byte[] { 0x48, 0xE2, 0x12, 0x64, 0xEB, 0x76, 7, 0x4B, 0x8C, 0x5B, 0xAC, 0xED, 0x70, 0xD0, 0x42, 0x1B });
            // Relies on m_ConnectionPointContainer, which the constructor sets.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ImageReceived(_IFpScanerEvents_ImageReceivedEventHandler handler)
        {
            // Locking on this instance keeps adds and removes for both events from interleaving
            // with Init or with changes to the shared helper list.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                // Each subscription gets its own helper, Advise call and cookie, so adding the
                // same handler twice yields two helpers that must be removed separately.
                _IFpScanerEvents_SinkHelper tmpSinkHelper = new _IFpScanerEvents_SinkHelper();
                // The cookie written into the helper is what Unadvise needs later when this
                // handler is removed.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
                tmpSinkHelper.m_ImageReceivedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_ImageReceived(_IFpScanerEvents_ImageReceivedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last removal, so there is then
                // nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if (0 < tmpCount)
                    {
                        do
                        {
                            _IFpScanerEvents_SinkHelper tmpSinkHelper = ((_IFpScanerEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex]);
                            // Helpers made for the other event have a null delegate here and are
                            // skipped; only the first helper whose delegate equals the handler is
                            // removed.
                            if (tmpSinkHelper.m_ImageReceivedDelegate != null && tmpSinkHelper.m_ImageReceivedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount is the count before RemoveAt, so 1 means the list is
                                // now empty. For example, with one handler on each event the count
                                // is 2, so removing one keeps the connection point.
                                if (tmpCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after one match, so one call removes at most one
                                // subscription.
                                break;
                            }
                            tmpIndex++;
                        }
                        while (tmpIndex < tmpCount);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_ImageReceived, but the helper carries m_DeviceStatusDelegate and shares
        /// the same connection point and list.
        /// </summary>
        public void add_DeviceStatus(_IFpScanerEvents_DeviceStatusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFpScanerEvents_SinkHelper tmpSinkHelper = new _IFpScanerEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
                tmpSinkHelper.m_DeviceStatusDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_ImageReceived, matching on m_DeviceStatusDelegate; helpers of both events
        /// count toward the empty-list check.
        /// </summary>
        public void remove_DeviceStatus(_IFpScanerEvents_DeviceStatusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int tmpIndex = 0;
                    if (0 < tmpCount)
                    {
                        do
                        {
                            _IFpScanerEvents_SinkHelper tmpSinkHelper = ((_IFpScanerEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex]);
                            if (tmpSinkHelper.m_DeviceStatusDelegate != null && tmpSinkHelper.m_DeviceStatusDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (tmpCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tmpIndex++;
                        }
                        while (tmpIndex < tmpCount);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws if the object does not implement IConnectionPointContainer; no
        /// connection point is looked up until the first add.
        /// </summary>
        public _IFpScanerEvents_EventProvider(Object RCWToWrap)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWToWrap;
        }

        /// <summary>
        /// Runs the Finalize cleanup directly, then GC.SuppressFinalize keeps the garbage collector
        /// from running it again.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
