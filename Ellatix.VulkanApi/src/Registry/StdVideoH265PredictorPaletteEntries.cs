/*
 * 768-byte block holding 384 inline ushorts, since 384 × 2 bytes is 768.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 768)]
public partial struct StdVideoH265PredictorPaletteEntries
{
    [FieldOffset(0)] public unsafe fixed ushort PredictorPaletteEntries[384];
}
