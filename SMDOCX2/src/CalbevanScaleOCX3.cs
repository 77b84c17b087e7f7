namespace SMDOCX2 {
using System.Runtime.InteropServices;

/// <summary>
/// The coclass interface: new CalbevanScaleOCX3() creates a CalbevanScaleOCX3Class, and its
/// members are those of the control's default interface and of its event interface.
/// </summary>
[ComImport]
[Guid("BF1251CE-DD23-48A4-90A8-8B380BFCEDB1")]
[CoClass(typeof(CalbevanScaleOCX3Class))]
public interface CalbevanScaleOCX3 : _CalbevanScaleOCX3, __CalbevanScaleOCX3_Event
{
}
}
