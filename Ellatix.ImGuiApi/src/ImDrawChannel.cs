/*
 * Explicit 32-byte layout: a command vector at offset 0 and a 16-bit index vector at 16.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct ImDrawChannel
{
    [FieldOffset(0)]
    public ImVector<ImDrawCmd> _CmdBuffer;
    
    [FieldOffset(16)]
    public ImVector<ushort> _IdxBuffer;
}
