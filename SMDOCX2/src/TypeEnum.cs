/*
 * Connection kinds RS232 = 1 and LAN = 2; no member is 0, so default(TypeEnum) matches no name.
 */
namespace SMDOCX2 {
using System.Runtime.InteropServices;

[GuidAttribute("87760C9B-7F78-42C3-AA4E-25375CA04E68")]
public enum TypeEnum
{
    
    RS232 = 1,
    
    LAN = 2,
}
}
