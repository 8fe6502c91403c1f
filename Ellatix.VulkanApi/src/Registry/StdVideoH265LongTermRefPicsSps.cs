/*
 * 132-byte layout: one int at offset 0, then 32 inline ints from offset 4, since 4 + 32 × 4 = 132.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 132)]
public partial struct StdVideoH265LongTermRefPicsSps
{
    [FieldOffset(0)] public int UsedByCurrPicLtSpsFlag;
    [FieldOffset(4)] public unsafe fixed int LtRefPicPocLsbSps[32];
}
