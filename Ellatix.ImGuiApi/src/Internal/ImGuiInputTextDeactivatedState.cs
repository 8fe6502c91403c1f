using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// 24 bytes: 4-byte ID, 4 padding bytes, then a 16-byte ImVector at 0x8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct ImGuiInputTextDeactivatedState
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiID ID; // widget id owning the text state (which just got deactivated)
    /* 0x08 */ [FieldOffset(0x8)] public ImVector<byte> TextA; // text buffer
}
