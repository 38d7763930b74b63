// Stand-in for the fingerprint scanner's COM component as an event source, which these machines lack:
// it hands out its connection point for _IFpScanerEvents and calls each advised sink as the component does.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ObtaTec;

namespace Stubs
{
    public sealed class ScannerComponent : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, _IFpScanerEvents> sinks = new Dictionary<int, _IFpScanerEvents>();
        private int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IFpScanerEvents).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IFpScanerEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        /// <summary>Raises dispatch id 1 on every advised sink.</summary>
        public void ImageReceived(int quality)
        {
            foreach (_IFpScanerEvents sink in sinks.Values) sink.ImageReceived(quality);
        }

        /// <summary>Raises dispatch id 2 on every advised sink.</summary>
        public void DeviceStatus(int status)
        {
            foreach (_IFpScanerEvents sink in sinks.Values) sink.DeviceStatus(status);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
