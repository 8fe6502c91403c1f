/*
 * Explicit layout of AV1 loop filter settings: a flags word, a byte4 of levels at 4, single bytes,
 * an 8-byte reference delta table, and byte2 mode deltas at 19.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct StdVideoAV1LoopFilter() {
  [FieldOffset(0)]
  public StdVideoAV1LoopFilterFlags Flags = default;

  [FieldOffset(4)]
  public byte4 LoopFilterLevel;

  [FieldOffset(8)]
  public byte LoopFilterSharpness = 0;

  [FieldOffset(9)]
  public byte UpdateRefDelta = 0;

  [FieldOffset(10)]
  public fixed byte LoopFilterRefDeltas[8];

  [FieldOffset(18)]
  public byte UpdateModeDelta = 0;

  [FieldOffset(19)]
  public byte2 LoopFilterModeDeltas;
}
