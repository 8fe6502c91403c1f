using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

public static partial class Color
{
    public static readonly Preset Black, White, Gray, Clear, Red, Green, Blue, Cyan, Magenta, Yellow;

    public readonly partial struct Preset
    {
        /// <summary>
        /// Each three-component form shares the storage of its four-component form, so it reads
        /// the same color without alpha.
        /// </summary>
        [FieldOffset(0)] public readonly float4 AsFloat4;
        [FieldOffset(0)] public readonly float3 AsFloat3;
        [FieldOffset(16)] public readonly ushort4 AsUShort4;
        [FieldOffset(16)] public readonly ushort3 AsUShort3;
        [FieldOffset(24)] public readonly byte4 AsByte4;
        [FieldOffset(24)] public readonly byte3 AsByte3;
    }
}
