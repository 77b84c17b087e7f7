/*
 * Five model values numbered 1 to 5, listed out of suffix order: MDS13000 is 4.
 */
namespace SMDOCX2 {
using System.Runtime.InteropServices;

[GuidAttribute("95D850BA-50BE-449F-A4AE-7057576C8527")]
public enum ModEnum
{
    
    MDS11000 = 1,
    
    MDS14000 = 2,
    
    MDS15000 = 3,
    
    MDS13000 = 4,
    
    ECR = 5,
}
}
