/*
 * Event sink for IPAXPCPOSCoClassEvents whose public m_dwCookie starts at zero.
 */
using System.Runtime.InteropServices;

namespace EVSATIX
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPAXPCPOSCoClassEvents_SinkHelper : IPAXPCPOSCoClassEvents
	{
		internal IPAXPCPOSCoClassEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

		public int m_dwCookie;
	}
}
