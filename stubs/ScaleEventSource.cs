// Stand-in for the event source of WTCommScl.ocx, the scale maker's Windows COM control, which
// cannot be had here. It is the control's connection point for __WTCommScl: it keeps the advised
// sinks, and RaiseOnScaleComm calls each of them as the control does when the scale communicates.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace WTCommScl_OCX.Stubs
{
	public class ScaleEventSource : IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, WTCommScl_OCX.__WTCommScl> sinks = new Dictionary<int, WTCommScl_OCX.__WTCommScl>();
		private int lastCookie;

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			// An unknown interface gives null here, whereas a COM container fails with
			// CONNECT_E_NOCONNECTION.
			ppCP = riid == typeof(WTCommScl_OCX.__WTCommScl).GUID ? this : null;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++lastCookie;
			sinks.Add(pdwCookie, (WTCommScl_OCX.__WTCommScl)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			sinks.Remove(dwCookie);
		}

		public void RaiseOnScaleComm()
		{
			foreach (WTCommScl_OCX.__WTCommScl sink in sinks.Values)
			{
				sink.OnScaleComm();
			}
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
		public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
	}
}
