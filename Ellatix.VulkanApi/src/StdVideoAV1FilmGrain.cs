/*
 * Explicit byte-packed layout of AV1 film grain settings, 164 bytes in all. It holds a flags word
 * and scalar grain settings, then paired value and scaling tables (14 bytes for Y, 10 each for Cb
 * and Cr), coefficient tables of 24, 25 and 25 bytes, and chroma multiplier and offset fields.
 */
namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct StdVideoAV1FilmGrain() {
  [FieldOffset(0)]
  public StdVideoAV1FilmGrainFlags Flags = default;

  [FieldOffset(4)]
  public byte GrainScalingMinus_8 = 0;

  [FieldOffset(5)]
  public byte ArCoeffLag = 0;

  [FieldOffset(6)]
  public byte ArCoeffShiftMinus_6 = 0;

  [FieldOffset(7)]
  public byte GrainScaleShift = 0;

  /// <summary>
  /// GrainSeed and the two offset fields at 158 and 162 are 2-byte values placed on even offsets.
  /// </summary>
  [FieldOffset(8)]
  public ushort GrainSeed = 0;

  [FieldOffset(10)]
  public byte FilmGrainParamsRefIdx = 0;

  [FieldOffset(11)]
  public byte NumYPoints = 0;

  [FieldOffset(12)]
  public fixed byte PointYValue[14];

  [FieldOffset(26)]
  public fixed byte PointYScaling[14];

  [FieldOffset(40)]
  public byte NumCbPoints = 0;

  [FieldOffset(41)]
  public fixed byte PointCbValue[10];

  [FieldOffset(51)]
  public fixed byte PointCbScaling[10];

  [FieldOffset(61)]
  public byte NumCrPoints = 0;

  [FieldOffset(62)]
  public fixed byte PointCrValue[10];

  [FieldOffset(72)]
  public fixed byte PointCrScaling[10];

  [FieldOffset(82)]
  public fixed byte ArCoeffsYPlus_128[24];

  /// <summary>
  /// No padding sits between fields, so the Cr table ends at byte 155 and CbMult follows directly
  /// at 156.
  /// </summary>
  [FieldOffset(106)]
  public fixed byte ArCoeffsCbPlus_128[25];

  [FieldOffset(131)]
  public fixed byte ArCoeffsCrPlus_128[25];

  [FieldOffset(156)]
  public byte CbMult = 0;

  [FieldOffset(157)]
  public byte CbLumaMult = 0;

  [FieldOffset(158)]
  public ushort CbOffset = 0;

  [FieldOffset(160)]
  public byte CrMult = 0;

  [FieldOffset(161)]
  public byte CrLumaMult = 0;

  [FieldOffset(162)]
  public ushort CrOffset = 0;
}
