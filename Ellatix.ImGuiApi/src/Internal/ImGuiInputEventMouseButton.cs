using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Fixed 12-byte layout: Button at 0, one-byte Down at 4, three padding bytes, then MouseSource at
/// 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiInputEventMouseButton
{
    /// <summary>
    /// 0..ImGuiMouseButton_COUNT-1
    /// </summary>
    [FieldOffset(0)]
    public int Button;
    
    [FieldOffset(4)]
    public Bool8 Down;
    
    /// <summary>To compute effective mouse pos + mouse source, all APIs calling <br/>
    /// ImGuiIOPtr.AddMousePosEvent should also pass current <br/>
    /// ImGuiMouseSource_TouchScreen or ImGuiMouseSource_Pen.</summary>
    [FieldOffset(8)]
    public ImGuiMouseSource MouseSource;
}
