namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

/// <summary>
/// Native code packs these into a single 32-bit word as bit fields, which is why the three offsets
/// overlap inside four bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct ImFontAtlasRectEntry
{
    [FieldOffset(0)]
    public int TargetIndex;

    [FieldOffset(2)]
    public int Generation;

    [FieldOffset(3)]
    public uint IsUsed;
}
