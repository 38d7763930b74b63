namespace ObtaTec
{
    internal sealed partial class _IFpScanerEvents_EventProvider
    {
        /// <summary>
        /// Hands += and -= through _IFpScanerEvents_Event to add_ImageReceived and remove_ImageReceived.
        /// </summary>
        event _IFpScanerEvents_ImageReceivedEventHandler _IFpScanerEvents_Event.ImageReceived
        {
            add { add_ImageReceived(value); }
            remove { remove_ImageReceived(value); }
        }

        /// <summary>
        /// Hands += and -= through _IFpScanerEvents_Event to add_DeviceStatus and remove_DeviceStatus.
        /// </summary>
        event _IFpScanerEvents_DeviceStatusEventHandler _IFpScanerEvents_Event.DeviceStatus
        {
            add { add_DeviceStatus(value); }
            remove { remove_DeviceStatus(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still advised, releases the connection point and clears both
        /// fields, as the last removal does, so that a later add runs Init again.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_IFpScanerEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
