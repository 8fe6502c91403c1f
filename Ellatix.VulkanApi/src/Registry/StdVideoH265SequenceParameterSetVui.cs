/*
 * Explicit 56-byte H.265 VUI layout. It holds the flags and aspect-ratio enum, sample-aspect
 * sizes, single-byte signal and chroma-location fields, and 16-bit default display window offsets.
 * Then come 32-bit timing values, restriction fields and one HRD pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct StdVideoH265SequenceParameterSetVui
{
    [FieldOffset(0)] public StdVideoH265SpsVuiFlags Flags;
    [FieldOffset(4)] public StdVideoH265AspectRatioIdc AspectRatioIdc;
    [FieldOffset(8)] public ushort SarWidth;
    [FieldOffset(10)] public ushort SarHeight;
    [FieldOffset(12)] public byte VideoFormat;
    [FieldOffset(13)] public byte ColourPrimaries;
    [FieldOffset(14)] public byte TransferCharacteristics;
    [FieldOffset(15)] public byte MatrixCoeffs;
    [FieldOffset(16)] public byte ChromaSampleLocTypeTopField;
    [FieldOffset(17)] public byte ChromaSampleLocTypeBottomField;
    /// <summary>
    /// Reserved1 and Reserved2 fill bytes 18 and 19, so the display-window ushorts start at 20.
    /// </summary>
    [FieldOffset(18)] public byte Reserved1;
    [FieldOffset(19)] public byte Reserved2;
    [FieldOffset(20)] public ushort DefDispWinLeftOffset;
    [FieldOffset(22)] public ushort DefDispWinRightOffset;
    [FieldOffset(24)] public ushort DefDispWinTopOffset;
    [FieldOffset(26)] public ushort DefDispWinBottomOffset;
    [FieldOffset(28)] public int VuiNumUnitsInTick;
    [FieldOffset(32)] public int VuiTimeScale;
    [FieldOffset(36)] public int VuiNumTicksPocDiffOneMinus1;
    [FieldOffset(40)] public ushort MinSpatialSegmentationIdc;
    /// <summary>
    /// Reserved3 fills bytes 42 and 43. The four byte fields after it end at 48, where the 8-byte
    /// HrdParameters pointer starts and runs to 56.
    /// </summary>
    [FieldOffset(42)] public ushort Reserved3;
    [FieldOffset(44)] public byte MaxBytesPerPicDenom;
    [FieldOffset(45)] public byte MaxBitsPerMinCuDenom;
    [FieldOffset(46)] public byte Log2MaxMvLengthHorizontal;
    [FieldOffset(47)] public byte Log2MaxMvLengthVertical;
    [FieldOffset(48)] public unsafe StdVideoH265HrdParameters* HrdParameters;
}
