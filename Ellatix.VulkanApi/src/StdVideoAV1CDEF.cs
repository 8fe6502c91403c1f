/*
 * Fixed 34-byte layout of AV1 CDEF settings: two single bytes, then four 8-byte strength tables at
 * offsets 2, 10, 18 and 26.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct StdVideoAV1CDEF() {
  [FieldOffset(0)]
  public byte CdefDampingMinus_3 = 0;

  [FieldOffset(1)]
  public byte CdefBits = 0;

  [FieldOffset(2)]
  public fixed byte CdefYPriStrength[8];

  [FieldOffset(10)]
  public fixed byte CdefYSecStrength[8];

  [FieldOffset(18)]
  public fixed byte CdefUvPriStrength[8];

  [FieldOffset(26)]
  public fixed byte CdefUvSecStrength[8];
}
