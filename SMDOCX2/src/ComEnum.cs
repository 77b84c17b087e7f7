/*
 * Values 1 to 4 for COM1 to COM4; the type the CommPort accessors use.
 */
namespace SMDOCX2 {
using System.Runtime.InteropServices;


[GuidAttribute("342F948A-55D2-41D3-88B7-DBFE8071C395")]
public enum ComEnum
{
    
    COM1 = 1,
    
    COM2 = 2,
    
    COM3 = 3,
    
    COM4 = 4,
}
}
