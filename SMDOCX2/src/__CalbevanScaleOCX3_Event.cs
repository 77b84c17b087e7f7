/*
 * Managed view of the source interface __CalbevanScaleOCX3. Its attribute names the provider class
 * that handles += and -=.
 */
namespace SMDOCX2 {
using System.Runtime.InteropServices;

[ComEventInterface(typeof(__CalbevanScaleOCX3), typeof(__CalbevanScaleOCX3_EventProvider))]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface __CalbevanScaleOCX3_Event
{
    
    event __CalbevanScaleOCX3_ReceiveSalePacketEventHandler ReceiveSalePacket;
}
}
