using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>Mouse viewport event</summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct ImGuiInputEventMouseViewport
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiID HoveredViewportID;
}
