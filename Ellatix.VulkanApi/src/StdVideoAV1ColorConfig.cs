/*
 * Explicit layout of AV1 color settings: a 4-byte flags word, four single bytes at offsets 4 to 7,
 * then four enum fields spaced 4 bytes apart from offset 8.
 */
namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public struct StdVideoAV1ColorConfig() {
  [FieldOffset(0)]
  public StdVideoAV1ColorConfigFlags Flags = default;

  [FieldOffset(4)]
  public byte BitDepth = 0;

  [FieldOffset(5)]
  public byte SubsamplingX = 0;

  [FieldOffset(6)]
  public byte SubsamplingY = 0;

  [FieldOffset(7)]
  public byte Reserved1 = 0;

  [FieldOffset(8)]
  public StdVideoAV1ColorPrimaries ColorPrimaries = default;

  [FieldOffset(12)]
  public StdVideoAV1TransferCharacteristics TransferCharacteristics = default;

  /// <summary>
  /// These two fields start at named enum members rather than at default.
  /// </summary>
  [FieldOffset(16)]
  public StdVideoAV1MatrixCoefficients MatrixCoefficients = StdVideoAV1MatrixCoefficients.Identity;

  [FieldOffset(20)]
  public StdVideoAV1ChromaSamplePosition ChromaSamplePosition = StdVideoAV1ChromaSamplePosition.Unknown;
}
