using System.Runtime.InteropServices;

namespace EVSATIX
{
	/// <summary>
	/// The coclass interface: new PAXPCPOSCoClass() creates a PAXPCPOSCoClassClass.
	/// </summary>
	[ComImport]
	[Guid("A4A931F9-DC2D-46E0-8DB6-EC895F996F63")]
	[CoClass(typeof(PAXPCPOSCoClassClass))]
	public interface PAXPCPOSCoClass : IPAXPCPOSCoClass, IPAXPCPOSCoClassEvents_Event
	{
	}

	/// <summary>
	/// The control's source interface; it declares no events, so the sink helper has nothing to
	/// implement. Its GUID is the one the event provider looks up.
	/// </summary>
	[ComImport]
	[Guid("9352564E-A645-4A6F-9B92-61FDF649DCC7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface IPAXPCPOSCoClassEvents
	{
	}

	/// <summary>
	/// Links the source interface to the event provider.
	/// </summary>
	[ComEventInterface(typeof(IPAXPCPOSCoClassEvents), typeof(IPAXPCPOSCoClassEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IPAXPCPOSCoClassEvents_Event
	{
	}
}
