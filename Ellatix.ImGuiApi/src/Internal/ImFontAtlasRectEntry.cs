namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

/// <summary>
/// Native code packs these into a single 32-bit word as bit fields: TargetIndex in bits 0..19,
/// Generation in bits 20..29 (both signed) and IsUsed in bit 30. Each property reads and writes
/// only its own bits of that word.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct ImFontAtlasRectEntry
{
    [FieldOffset(0)]
    private int _bits;

    public int TargetIndex
    {
        get => (_bits << 12) >> 12;
        set => _bits = (_bits & ~0xFFFFF) | (value & 0xFFFFF);
    }

    public int Generation
    {
        get => (_bits << 2) >> 22;
        set => _bits = (_bits & ~(0x3FF << 20)) | ((value & 0x3FF) << 20);
    }

    public uint IsUsed
    {
        get => (uint)(_bits >> 30) & 1;
        set => _bits = (_bits & ~(1 << 30)) | (int)((value & 1) << 30);
    }
}
