/*
 * Declares the managed view of a COM dual interface, so calls made through it go to the underlying
 * COM object and not to managed code. Each method carries a DispId for late-bound callers and a
 * slot position for early-bound ones, and PAXPCPOSCoClassClass repeats the same members with the
 * same DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVSATIX
{
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM definition; early-bound
	/// calls on a dual interface use declaration order, so reordering members would reach the wrong
	/// slots.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("A4A931F9-DC2D-46E0-8DB6-EC895F996F63")]
	public interface IPAXPCPOSCoClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		void ReadPAN([In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		void Transaction([In] uint Amount, [In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		void Transaction2([In] uint Amount, [In] byte PANType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(211)]
		void SetDesignVisible([In] bool Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(217)]
		int DrawTextBiDiModeFlagsReadingOnly();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(218)]
		void InitiateAction();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(219)]
		bool IsRightToLeft();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(220)]
		bool UseRightToLeftReading();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(221)]
		bool UseRightToLeftScrollBar();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(229)]
		void SetSubComponent([In] bool IsSubComponent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(230)]
		void DisposeOf();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(231)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string QualifiedClassName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(232)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string UnitScope();
	}
}
