/*
 * Mirrors the H.264 sequence parameter set in an explicit 88-byte layout: scalar fields up to
 * offset 63, then three raw pointers to nested structs. Every offset is fixed, so the bytes keep
 * the same positions when the value is passed to native code.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct StdVideoH264SequenceParameterSet
{
    [FieldOffset(0)] public StdVideoH264SpsFlags Flags;
    [FieldOffset(4)] public StdVideoH264ProfileIdc ProfileIdc;
    [FieldOffset(8)] public StdVideoH264LevelIdc LevelIdc;
    [FieldOffset(12)] public StdVideoH264ChromaFormatIdc ChromaFormatIdc;
    [FieldOffset(16)] public byte SeqParameterSetId;
    [FieldOffset(17)] public byte BitDepthLumaMinus8;
    [FieldOffset(18)] public byte BitDepthChromaMinus8;
    [FieldOffset(19)] public byte Log2MaxFrameNumMinus4;
    [FieldOffset(20)] public StdVideoH264PocType PicOrderCntType;
    [FieldOffset(24)] public int OffsetForNonRefPic;
    [FieldOffset(28)] public int OffsetForTopToBottomField;
    [FieldOffset(32)] public byte Log2MaxPicOrderCntLsbMinus4;
    [FieldOffset(33)] public byte NumRefFramesInPicOrderCntCycle;
    [FieldOffset(34)] public byte MaxNumRefFrames;
    /// <summary>
    /// Reserved1 fills byte 35, so PicWidthInMbsMinus1 starts on the 4-byte boundary at 36.
    /// </summary>
    [FieldOffset(35)] public byte Reserved1;
    [FieldOffset(36)] public int PicWidthInMbsMinus1;
    [FieldOffset(40)] public int PicHeightInMapUnitsMinus1;
    [FieldOffset(44)] public int FrameCropLeftOffset;
    [FieldOffset(48)] public int FrameCropRightOffset;
    [FieldOffset(52)] public int FrameCropTopOffset;
    [FieldOffset(56)] public int FrameCropBottomOffset;
    /// <summary>
    /// Reserved2 fills bytes 60 to 63, so the first pointer lands on offset 64, an 8-byte boundary.
    /// </summary>
    [FieldOffset(60)] public int Reserved2;
    /// <summary>
    /// The pointers are 8 bytes apart, and the last one ends at 80 + 8 = 88, the declared size.
    /// This struct neither allocates nor frees what they point to, so each target must stay alive
    /// and unmoved while this value is in use.
    /// </summary>
    [FieldOffset(64)] public unsafe int* OffsetForRefFrame;
    [FieldOffset(72)] public unsafe StdVideoH264ScalingLists* ScalingLists;
    [FieldOffset(80)] public unsafe StdVideoH264SequenceParameterSetVui* SequenceParameterSetVui;
}
