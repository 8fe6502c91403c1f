/*
 * Explicit 40-byte H.264 VUI layout. It holds the flags, the aspect-ratio enum, 16-bit
 * sample-aspect sizes, four single-byte signal fields, two 32-bit timing values, reorder and
 * chroma-location bytes, and then one pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct StdVideoH264SequenceParameterSetVui
{
    [FieldOffset(0)] public StdVideoH264SpsVuiFlags Flags;
    [FieldOffset(4)] public StdVideoH264AspectRatioIdc AspectRatioIdc;
    [FieldOffset(8)] public ushort SarWidth;
    [FieldOffset(10)] public ushort SarHeight;
    [FieldOffset(12)] public byte VideoFormat;
    [FieldOffset(13)] public byte ColourPrimaries;
    [FieldOffset(14)] public byte TransferCharacteristics;
    [FieldOffset(15)] public byte MatrixCoefficients;
    [FieldOffset(16)] public int NumUnitsInTick;
    [FieldOffset(20)] public int TimeScale;
    [FieldOffset(24)] public byte MaxNumReorderFrames;
    [FieldOffset(25)] public byte MaxDecFrameBuffering;
    [FieldOffset(26)] public byte ChromaSampleLocTypeTopField;
    [FieldOffset(27)] public byte ChromaSampleLocTypeBottomField;
    /// <summary>
    /// Reserved1 covers bytes 28 to 31, so HrdParameters starts at 32 and its 8 bytes end at the
    /// 40-byte size.
    /// </summary>
    [FieldOffset(28)] public int Reserved1;
    [FieldOffset(32)] public unsafe StdVideoH264HrdParameters* HrdParameters;
}
