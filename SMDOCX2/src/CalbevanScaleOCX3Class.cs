/*
 * Declares the COM-imported scale control. Each member is an extern that the runtime forwards to
 * the ActiveX object. Creating an instance with new makes the runtime activate the COM class by
 * the GUID on the class. Arguments cross with the marshalling the attributes state: strings as
 * BSTR, object as VARIANT, ref parameters in and out. Most commands take an IP string, while a few
 * take a byte device id or nothing. Events raised on the source interface __CalbevanScaleOCX3
 * reach ReceiveSalePacket handlers through the event provider and the sink helper.
 */
namespace SMDOCX2 {
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Class CalbevanScaleOCX3
/// </summary>
[ComImport]
[GuidAttribute("D05CA9A0-9A1A-497E-9726-11C20CC110B1")]
[ComSourceInterfacesAttribute("SMDOCX2.__CalbevanScaleOCX3\0\0")]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
[TypeLibTypeAttribute(TypeLibTypeFlags.FControl)]
public partial class CalbevanScaleOCX3Class : _CalbevanScaleOCX3, CalbevanScaleOCX3, __CalbevanScaleOCX3_Event
{
    /// <summary>
    /// Every member is an InternalCall extern with a fixed DispId, and the runtime forwards each
    /// call to the COM object by that id. Keep the ids as they are, or calls reach the wrong
    /// method.
    /// </summary>
    /// <summary>
    /// Raised for every sale packet the scale sends; += and -= reach the control through the event
    /// provider named on __CalbevanScaleOCX3_Event.
    /// </summary>
    public virtual extern event __CalbevanScaleOCX3_ReceiveSalePacketEventHandler ReceiveSalePacket;
    
    /// <summary>
    /// Returns nothing, so an error HRESULT from the control surfaces as a COMException rather than
    /// as a false result. The same holds for every void member here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809352)]
    public virtual extern void OpenConnection([InAttribute()] short NewPort);
    
    /// <summary>
    /// Index is a 16-bit short, so values above 32767 can't be passed. The returned BSTR arrives as
    /// a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809355)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ReadIP([InAttribute()] short Index);
    
    /// <summary>
    /// One of the calls with neither an IP string nor a device byte; its only result is the bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809356)]
    public virtual extern bool ReadOffScale();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809366)]
    public virtual extern void CloseConnection();
    
    /// <summary>
    /// get_CommPort and set_CommPort share one DispId because COM tells a property read from a
    /// write by invoke kind, not by id. SpecialName marks both as accessor methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1745027075)]
    [SpecialName()]
    public virtual extern ComEnum get_CommPort();
    
    /// <summary>
    /// Value goes by ref, in and out, so the caller's variable may hold what the control wrote
    /// back. C# doesn't stop a cast such as (ComEnum)7, and that value still reaches the control.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1745027075)]
    [SpecialName()]
    public virtual extern void set_CommPort([InAttribute(), OutAttribute()] ref ComEnum Value);
    
    /// <summary>
    /// Like every Read method that takes an IP string, it returns only a bool and has no out
    /// parameter, so nothing read comes back through this signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809369)]
    public virtual extern bool ReadScaleInfo([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// ModelID and VerionID are bytes, 0 to 255. A larger int needs an explicit cast, which wraps
    /// in the default unchecked context: (byte)300 gives 44.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809370)]
    public virtual extern bool WriteScaleInfo(
        [InAttribute()] byte ModelID, 
        [InAttribute()] byte VerionID, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string SerialNumber, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809371)]
    public virtual extern bool EraseE2prom([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809372)]
    public virtual extern bool DefaultEErom([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// Takes the serial string before the IP string. Both are BSTRs, so swapping them still
    /// compiles.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809373)]
    public virtual extern bool WriteLockTimerPass(
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string SerialNo, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809374)]
    public virtual extern bool ReadLockTimerPass([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// LockTimerValue is passed by reference in and out, so it must be a variable, and the caller's
    /// float may differ after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809375)]
    public virtual extern bool WriteLockTimer(
        [InAttribute(), OutAttribute()] ref float LockTimerValue, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809376)]
    public virtual extern bool ReadLockTimer([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// Three BSTRs with IPStr last. A null string reference goes across as a null BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809377)]
    public virtual extern bool WriteDescription(
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string ShopName, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string Endmessage, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809378)]
    public virtual extern bool ReadDescription([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809379)]
    public virtual extern bool ManagerLockOn([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809380)]
    public virtual extern bool ManagerLockOff([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// BitLock is a single byte, eight bits wide.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809381)]
    public virtual extern bool SetLockFlag(
        [InAttribute()] byte BitLock, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// Units run from minute up to year. Only the year is a short, because a byte stops at 255. The
    /// four byte arguments share one type, so swapping any of them still compiles.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809382)]
    public virtual extern bool WriteClockDate(
        [InAttribute()] byte CurrentMin, 
        [InAttribute()] byte CurrentHour, 
        [InAttribute()] byte CurrentDay, 
        [InAttribute()] byte CurrentMonth, 
        [InAttribute()] short CurrentYear, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809383)]
    public virtual extern bool ReadClockDate([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// ChangeClockDateAcc goes as a VARIANT by value and ChangeDivisionAcc as a VARIANT by
    /// reference, so only the latter can come back changed. The other access values are bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809384)]
    public virtual extern bool WriteAccessCode(
        [InAttribute()] byte IDAcc, 
        [InAttribute()] byte BoudRate, 
        [InAttribute()] byte RenameMemoryAcc, 
        [InAttribute()] byte RenameShopNameAcc, 
        [MarshalAs(UnmanagedType.Struct), InAttribute()] object ChangeClockDateAcc, 
        [MarshalAs(UnmanagedType.Struct), InAttribute(), OutAttribute()] ref object ChangeDivisionAcc, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// FactorNumber is a float, so about seven significant digits survive: 0.1f is stored as
    /// 0.100000001.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809385)]
    public virtual extern bool WriteFactorNumber(
        [InAttribute()] float FactorNumber, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809386)]
    public virtual extern bool ReadFactorNumber([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809387)]
    public virtual extern bool ReadManagerLock([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809388)]
    public virtual extern bool WritePavilionNumber(
        [InAttribute()] byte IDNo, 
        [InAttribute()] byte PavilionNo, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809389)]
    public virtual extern bool ReadWeight([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// UntiPrice is a float while GPrice and GWeight are doubles, so the unit price loses precision
    /// sooner: 1234567.8 passed as a float becomes 1234567.75. ChangG crosses as a COM
    /// VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809390)]
    public virtual extern bool WriteDirectMemory(
        [InAttribute()] short MemoryNo, 
        [InAttribute()] short MemoryType, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string MemoryName, 
        [InAttribute()] float UntiPrice, 
        [InAttribute()] double GPrice, 
        [InAttribute()] double GWeight, 
        [InAttribute()] bool ChangG, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// MemoryNo is a short, like the one WriteDirectMemory takes, so the same number range applies
    /// to both.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809391)]
    public virtual extern bool ReadDirectMemory(
        [InAttribute()] short MemoryNo, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// Takes BeforSale before the IP string, while ActivateScale and ActivateScale2 take the two in
    /// the other order.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809392)]
    public virtual extern bool ReadSaleMemory(
        [InAttribute()] bool BeforSale, 
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809393)]
    public virtual extern bool ReadDisplay([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809394)]
    public virtual extern bool ReadVersion([MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr);
    
    /// <summary>
    /// Returns a double, and ReadSalePacket and ChangeToReadState also take Index as a double. A
    /// whole number stays exact only up to 2^53, and a fractional value is passed on as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809399)]
    public virtual extern double ISExistNewSalePacket();
    
    /// <summary>
    /// The BSTR result arrives as a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809400)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ReadSalePacket([InAttribute()] double Index);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809401)]
    public virtual extern void ChangeToReadState([InAttribute()] double Index);
    
    /// <summary>
    /// Inside this class the bare name Convert means this method, so the framework's System.Convert
    /// must be written with its namespace here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809402)]
    public virtual extern short Convert([MarshalAs(UnmanagedType.BStr), InAttribute()] string msg);
    
    /// <summary>
    /// Same shape as Convert: a BSTR in and a short out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809403)]
    public virtual extern short SaleConvert([MarshalAs(UnmanagedType.BStr), InAttribute()] string msg);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809405)]
    public virtual extern void BufferProcessing([MarshalAs(UnmanagedType.BStr), InAttribute()] string InputStr);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809406)]
    public virtual extern void ManageEVRecieve();
    
    /// <summary>
    /// The VARIANT result comes back as object, so callers must test its runtime type before
    /// casting. An empty VARIANT arrives as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809408)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object Answer([InAttribute()] byte Nom);
    
    /// <summary>
    /// Same signature as Answer, under its own DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809409)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object SaleAnswer([InAttribute()] byte Nom);
    
    /// <summary>
    /// Takes a byte DeviceID rather than an IP string, as SetScaleID does.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809410)]
    public virtual extern bool ReadCalibInfo([InAttribute()] byte DeviceID);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809411)]
    public virtual extern bool SetScaleID(
        [InAttribute()] byte DeviceID, 
        [InAttribute()] byte NewID);
    
    /// <summary>
    /// ActivateScale and ActivateScale2 have identical signatures, so only the DispId tells them
    /// apart, and picking the wrong one still compiles.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809412)]
    public virtual extern bool ActivateScale(
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr, 
        [InAttribute()] bool BeforSale);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809413)]
    public virtual extern bool ActivateScale2(
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr, 
        [InAttribute()] bool BeforSale);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809414)]
    public virtual extern void ActiveTimer();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809415)]
    public virtual extern void DeActiveTimer();
    
    /// <summary>
    /// The IP string comes first, then the one-byte KeyCode, 0 to 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispIdAttribute(1610809416)]
    public virtual extern bool SendKeyToScale(
        [MarshalAs(UnmanagedType.BStr), InAttribute()] string IPStr, 
        [InAttribute()] byte KeyCode);
}
}
