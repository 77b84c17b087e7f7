/*
 * Declares the COM interop types through which .NET code talks to an existing ActiveX control.
 * There is an event dispinterface with a single sale-packet callback, a matching delegate type for
 * handlers, and a dual interface with the control's methods. None of these types has a .NET
 * implementation: the runtime binds each interface to the COM object by its GUID and routes calls
 * through the declared DispIds. Each attribute therefore has to stay in step with the control's
 * type library.
 */
using System;
using System.Runtime.InteropServices;

namespace SMDOCX2
{
    /// <summary>
    /// ComImport with this GUID ties the interface to an interface the control already defines.
    /// InterfaceIsIDispatch means calls go through IDispatch::Invoke, so only the DispId of each
    /// member identifies it, not its position in the interface.
    /// </summary>
    [ComImport]
    [Guid("2E9B9CAC-7DFA-43A1-B622-308073894282")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __CalbevanScaleOCX3
    {
        /// <summary>
        /// The MarshalAs attributes fix each argument's wire type: U1 for byte, BStr for strings,
        /// I2 for short and R8 for double. A handler's parameters must convert exactly from these,
        /// or dispatching the event fails.
        /// </summary>
        [DispId(1)]
        [PreserveSig]
        void ReceiveSalePacket([In] [MarshalAs(UnmanagedType.U1)] byte Vazni, [In] [MarshalAs(UnmanagedType.BStr)] string DateStr, [In] [MarshalAs(UnmanagedType.BStr)] string TimeStr, [In] [MarshalAs(UnmanagedType.I2)] short Memory, [In] [MarshalAs(UnmanagedType.I2)] short FactorNo, [In] [MarshalAs(UnmanagedType.R8)] double Price, [In] [MarshalAs(UnmanagedType.R8)] double Weight, [In] [MarshalAs(UnmanagedType.BStr)] string IP, [In] [MarshalAs(UnmanagedType.I2)] short ISRepeat);
    }

    /// <summary>
    /// Mirrors ReceiveSalePacket parameter for parameter, including the marshaling, so a handler of
    /// this type can receive that event. ComVisible(false) keeps the delegate out of any type
    /// library exported from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void __CalbevanScaleOCX3_ReceiveSalePacketEventHandler([In] [MarshalAs(UnmanagedType.U1)] byte Vazni, [In] [MarshalAs(UnmanagedType.BStr)] string DateStr, [In] [MarshalAs(UnmanagedType.BStr)] string TimeStr, [In] [MarshalAs(UnmanagedType.I2)] short Memory, [In] [MarshalAs(UnmanagedType.I2)] short FactorNo, [In] [MarshalAs(UnmanagedType.R8)] double Price, [In] [MarshalAs(UnmanagedType.R8)] double Weight, [In] [MarshalAs(UnmanagedType.BStr)] string IP, [In] [MarshalAs(UnmanagedType.I2)] short ISRepeat);

    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface defaults to dual. Early-bound calls
    /// then use vtable slots in declaration order, so reordering, inserting or removing members
    /// here shifts every later slot.
    /// </summary>
    [ComImport]
    [Guid("BF1251CE-DD23-48A4-90A8-8B380BFCEDB1")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CalbevanScaleOCX3
    {
        [DispId(1610809352)]
        void OpenConnection([In] short NewPort);

        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadIP([In] short Index);

        [DispId(1610809356)]
        bool ReadOffScale();

        [DispId(1610809366)]
        void CloseConnection();

        /// <summary>
        /// get_CommPort and set_CommPort share DispId 1745027075 because they are the getter and
        /// setter of one property, declared as plain methods. The setter takes its value by ref.
        /// </summary>
        [DispId(1745027075)]
        ComEnum get_CommPort();

        [DispId(1745027075)]
        void set_CommPort([In, Out] ref ComEnum Value);

        /// <summary>
        /// Unless a MarshalAs says otherwise, a bool on a COM interface method marshals as
        /// VARIANT_BOOL. This holds for the bool results here and for bool parameters such as
        /// ChangG and BeforSale.
        /// </summary>
        [DispId(1610809369)]
        bool ReadScaleInfo([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809370)]
        bool WriteScaleInfo([In] byte ModelID, [In] byte VerionID, [In] [MarshalAs(UnmanagedType.BStr)] string SerialNumber, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809371)]
        bool EraseE2prom([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809372)]
        bool DefaultEErom([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809373)]
        bool WriteLockTimerPass([In] [MarshalAs(UnmanagedType.BStr)] string SerialNo, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809374)]
        bool ReadLockTimerPass([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        /// <summary>
        /// [In, Out] ref lets the control write a value back into the caller's float after the
        /// call.
        /// </summary>
        [DispId(1610809375)]
        bool WriteLockTimer([In, Out] ref float LockTimerValue, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809376)]
        bool ReadLockTimer([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809377)]
        bool WriteDescription([In] [MarshalAs(UnmanagedType.BStr)] string ShopName, [In] [MarshalAs(UnmanagedType.BStr)] string Endmessage, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809378)]
        bool ReadDescription([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809379)]
        bool ManagerLockOn([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809380)]
        bool ManagerLockOff([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809381)]
        bool SetLockFlag([In] byte BitLock, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809382)]
        bool WriteClockDate([In] byte CurrentMin, [In] byte CurrentHour, [In] byte CurrentDay, [In] byte CurrentMonth, [In] short CurrentYear, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809383)]
        bool ReadClockDate([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        /// <summary>
        /// MarshalAs Struct marshals object as a VARIANT. ChangeClockDateAcc goes by value, while
        /// ChangeDivisionAcc goes by ref and may come back changed.
        /// </summary>
        [DispId(1610809384)]
        bool WriteAccessCode([In] byte IDAcc, [In] byte BoudRate, [In] byte RenameMemoryAcc, [In] byte RenameShopNameAcc, [In] [MarshalAs(UnmanagedType.Struct)] object ChangeClockDateAcc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ChangeDivisionAcc, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809385)]
        bool WriteFactorNumber([In] float FactorNumber, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809386)]
        bool ReadFactorNumber([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809387)]
        bool ReadManagerLock([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809388)]
        bool WritePavilionNumber([In] byte IDNo, [In] byte PavilionNo, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809389)]
        bool ReadWeight([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        /// <summary>
        /// UntiPrice is a float (R4), but GPrice and GWeight are doubles (R8). The signature has to
        /// keep these widths, or the arguments will not match what the control expects.
        /// </summary>
        [DispId(1610809390)]
        bool WriteDirectMemory([In] short MemoryNo, [In] short MemoryType, [In] [MarshalAs(UnmanagedType.BStr)] string MemoryName, [In] float UntiPrice, [In] double GPrice, [In] double GWeight, [In] bool ChangG, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809391)]
        bool ReadDirectMemory([In] short MemoryNo, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809392)]
        bool ReadSaleMemory([In] bool BeforSale, [In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809393)]
        bool ReadDisplay([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        [DispId(1610809394)]
        bool ReadVersion([In] [MarshalAs(UnmanagedType.BStr)] string IPStr);

        /// <summary>
        /// ISExistNewSalePacket, ReadSalePacket and ChangeToReadState all use double for the packet
        /// count or index. A value from one can therefore be passed to the others without
        /// conversion.
        /// </summary>
        [DispId(1610809399)]
        double ISExistNewSalePacket();

        [DispId(1610809400)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadSalePacket([In] [MarshalAs(UnmanagedType.R8)] double Index);

        [DispId(1610809401)]
        void ChangeToReadState([In] [MarshalAs(UnmanagedType.R8)] double Index);

        [DispId(1610809402)]
        short Convert([In] [MarshalAs(UnmanagedType.BStr)] string msg);

        [DispId(1610809403)]
        short SaleConvert([In] [MarshalAs(UnmanagedType.BStr)] string msg);

        [DispId(1610809405)]
        void BufferProcessing([In] [MarshalAs(UnmanagedType.BStr)] string InputStr);

        [DispId(1610809406)]
        void ManageEVRecieve();

        /// <summary>
        /// Answer and SaleAnswer return a VARIANT unwrapped into object. The caller has to check
        /// the runtime type before using the result.
        /// </summary>
        [DispId(1610809408)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Answer([In] byte Nom);

        [DispId(1610809409)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaleAnswer([In] byte Nom);

        [DispId(1610809410)]
        bool ReadCalibInfo([In] byte DeviceID);

        [DispId(1610809411)]
        bool SetScaleID([In] byte DeviceID, [In] byte NewID);

        /// <summary>
        /// ActivateScale and ActivateScale2 have the same parameters but different DispIds. They
        /// are distinct methods on the control, and each call must use the one it intends.
        /// </summary>
        [DispId(1610809412)]
        bool ActivateScale([In] [MarshalAs(UnmanagedType.BStr)] string IPStr, [In] bool BeforSale);

        [DispId(1610809413)]
        bool ActivateScale2([In] [MarshalAs(UnmanagedType.BStr)] string IPStr, [In] bool BeforSale);

        /// <summary>
        /// ActiveTimer and DeActiveTimer take no arguments and return nothing, so a caller gets no
        /// success or failure result from either.
        /// </summary>
        [DispId(1610809414)]
        void ActiveTimer();

        [DispId(1610809415)]
        void DeActiveTimer();

        /// <summary>
        /// KeyCode is passed as a single byte, so any value a caller sends must fit in 0 to 255.
        /// </summary>
        [DispId(1610809416)]
        bool SendKeyToScale([In] [MarshalAs(UnmanagedType.BStr)] string IPStr, [In] byte KeyCode);
    }
}
