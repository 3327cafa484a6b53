/*
 * Stand-in for the native mail component's side of the mail client events; it is not the
 * component. There is no COM on these machines, so this plain .NET object plays the component
 * object that the event provider is created with: it is its own connection point container and
 * its one connection point, for _IMailClientEvents only, keeps the advised sinks under cookies of
 * its own, and raises an event as the component does, by calling that _IMailClientEvents method
 * on every advised sink in turn with one Cancel passed along. Compiled into the example and the
 * tests, never into the library.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using EAGetMailObjLib;

namespace Stubs
{
    public sealed class MailClientComponent : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>CONNECT_E_NOCONNECTION, as a COM object answers for an unknown IID or cookie.</summary>
        const int NoConnection = unchecked((int)0x80040200);

        public delegate void EventCall(_IMailClientEvents sink, ref bool Cancel);

        readonly List<KeyValuePair<int, _IMailClientEvents>> sinks = new List<KeyValuePair<int, _IMailClientEvents>>();
        int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IMailClientEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, NoConnection);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(new KeyValuePair<int, _IMailClientEvents>(pdwCookie, (_IMailClientEvents)pUnkSink));
        }

        public void Unadvise(int dwCookie)
        {
            if (sinks.RemoveAll(sink => sink.Key == dwCookie) == 0)
            {
                throw new COMException("No sink with cookie " + dwCookie, NoConnection);
            }
        }

        /// <summary>Calls every advised sink in turn and gives back the final Cancel.</summary>
        public bool Raise(EventCall call)
        {
            bool cancel = false;
            foreach (var sink in sinks.ToArray())
            {
                call(sink.Value, ref cancel);
            }
            return cancel;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
