/*
 * Holds a connection-point container only weakly, so this provider does not keep the COM object
 * alive. Init looks up the connection point for IPAXPCPOSCoClassEvents by that interface's Guid
 * and creates the sink-helper list; the constructor does not call Init, so both fields stay null
 * until it runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace EVSATIX
{
	internal sealed class IPAXPCPOSCoClassEvents_EventProvider : System.IDisposable, IPAXPCPOSCoClassEvents_Event
	{
		private void Init()
		{
			Guid riid = typeof(IPAXPCPOSCoClassEvents).GUID;
			((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public IPAXPCPOSCoClassEvents_EventProvider(object container)
		{
			this.m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);
		}

		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}

		private System.WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;
	}
}
