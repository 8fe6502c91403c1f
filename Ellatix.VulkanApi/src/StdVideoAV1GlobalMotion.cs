/*
 * An 8-byte GmType table, followed at offset 8 by an int_6_8 GmParams block.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct StdVideoAV1GlobalMotion() {
  [FieldOffset(0)]
  public fixed byte GmType[8];

  [FieldOffset(8)]
  public int_6_8 GmParams = default;
}
