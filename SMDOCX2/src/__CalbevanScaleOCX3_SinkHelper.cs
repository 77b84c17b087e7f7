/*
 * Receives the COM ReceiveSalePacket call and passes all nine arguments on, unchanged and in the
 * same order, to the handler stored by the provider.
 */
namespace SMDOCX2 {
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class __CalbevanScaleOCX3_SinkHelper : __CalbevanScaleOCX3
{
    /// <summary>
    /// Holds the cookie from Advise, which the provider later passes to Unadvise. It stays 0 until
    /// the provider stores the real value after Advise returns.
    /// </summary>
    public int m_dwCookie;
    public __CalbevanScaleOCX3_ReceiveSalePacketEventHandler m_ReceiveSalePacketDelegate;
    
    public void ReceiveSalePacket(
        [global::System.Runtime.InteropServices.InAttribute()] byte Vazni,
        [global::System.Runtime.InteropServices.InAttribute()] string DateStr,
        [global::System.Runtime.InteropServices.InAttribute()] string TimeStr,
        [global::System.Runtime.InteropServices.InAttribute()] short Memory,
        [global::System.Runtime.InteropServices.InAttribute()] short FactorNo,
        [global::System.Runtime.InteropServices.InAttribute()] double Price,
        [global::System.Runtime.InteropServices.InAttribute()] double Weight,
        [global::System.Runtime.InteropServices.InAttribute()] string IP,
        [global::System.Runtime.InteropServices.InAttribute()] short ISRepeat)
    {
        // With no delegate set, the incoming event is dropped instead of throwing a
        // NullReferenceException back into the control.
        if ((this.m_ReceiveSalePacketDelegate != null))
        {
            this.m_ReceiveSalePacketDelegate(Vazni, DateStr, TimeStr, Memory, FactorNo, Price, Weight, IP, ISRepeat);
        }
    }
    
    /// <summary>
    /// Internal, so only code in this assembly, such as the provider, can create sinks. Both fields
    /// start empty until the provider fills them.
    /// </summary>
    internal __CalbevanScaleOCX3_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_ReceiveSalePacketDelegate = null;
    }
}
}
