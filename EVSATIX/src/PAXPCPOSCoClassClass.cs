/*
 * Exposes the COM class identified by this Guid as a creatable managed type; constructing it
 * creates the COM object, and each extern method is routed to that object. It implements
 * IPAXPCPOSCoClass with matching DispIds and names IPAXPCPOSCoClassEvents as its event source.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVSATIX
{
	/// <summary>
	/// The source-interface string is null-separated and ends with a double null, so it names
	/// exactly one event interface.
	/// </summary>
	[ComSourceInterfaces("EVSATIX.IPAXPCPOSCoClassEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[Guid("AECE74ED-B118-41F0-AE8A-4FA0DFA44FC3")]
	public class PAXPCPOSCoClassClass : IPAXPCPOSCoClass, PAXPCPOSCoClass, IPAXPCPOSCoClassEvents_Event
	{
		/// <summary>
		/// InternalCall with extern means there is no managed body; the call is forwarded to the
		/// COM object, so each DispId here must equal the one in IPAXPCPOSCoClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void ReadPAN([In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern void Transaction([In] uint Amount, [In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern void Transaction2([In] uint Amount, [In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(211)]
		public virtual extern void SetDesignVisible([In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(217)]
		public virtual extern int DrawTextBiDiModeFlagsReadingOnly();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(218)]
		public virtual extern void InitiateAction();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(219)]
		public virtual extern bool IsRightToLeft();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(220)]
		public virtual extern bool UseRightToLeftReading();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(221)]
		public virtual extern bool UseRightToLeftScrollBar();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(229)]
		public virtual extern void SetSubComponent([In] bool IsSubComponent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(230)]
		public virtual extern void DisposeOf();

		/// <summary>
		/// The marshaler converts the returned BSTR into a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(231)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string QualifiedClassName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(232)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string UnitScope();
	}
}
