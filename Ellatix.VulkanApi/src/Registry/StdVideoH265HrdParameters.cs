/*
 * 56-byte H.265 HRD layout. A flags word comes first, then nine single-byte fields at 4 to 12 and
 * a seven-byte array ending at 20. Seven ushorts run to 34, three reserved ushorts to 40, and two
 * 8-byte pointers follow.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct StdVideoH265HrdParameters
{
    [FieldOffset(0)] public StdVideoH265HrdFlags Flags;
    [FieldOffset(4)] public byte TickDivisorMinus2;
    [FieldOffset(5)] public byte DuCpbRemovalDelayIncrementLengthMinus1;
    [FieldOffset(6)] public byte DpbOutputDelayDuLengthMinus1;
    [FieldOffset(7)] public byte BitRateScale;
    [FieldOffset(8)] public byte CpbSizeScale;
    [FieldOffset(9)] public byte CpbSizeDuScale;
    [FieldOffset(10)] public byte InitialCpbRemovalDelayLengthMinus1;
    [FieldOffset(11)] public byte AuCpbRemovalDelayLengthMinus1;
    [FieldOffset(12)] public byte DpbOutputDelayLengthMinus1;
    [FieldOffset(13)] public unsafe fixed byte CpbCntMinus1[7];
    [FieldOffset(20)] public unsafe fixed ushort ElementalDurationInTcMinus1[7];
    [FieldOffset(34)] public unsafe fixed ushort Reserved[3];
    /// <summary>
    /// The NAL and VCL sub-layer pointers have separate targets, and this struct neither allocates
    /// nor frees them.
    /// </summary>
    [FieldOffset(40)] public unsafe StdVideoH265SubLayerHrdParameters* SubLayerHrdParametersNal;
    [FieldOffset(48)] public unsafe StdVideoH265SubLayerHrdParameters* SubLayerHrdParametersVcl;
}
