/*
 * Explicit 308-byte layout: four bytes, two arrays of 32 ints (128 bytes each, at 4 and 132), 32
 * bytes of flags at 260, then four ints from 292 to 307.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 308)]
public partial struct StdVideoH264HrdParameters
{
    [FieldOffset(0)] public byte CpbCntMinus1;
    [FieldOffset(1)] public byte BitRateScale;
    [FieldOffset(2)] public byte CpbSizeScale;
    [FieldOffset(3)] public byte Reserved1;
    [FieldOffset(4)] public unsafe fixed int BitRateValueMinus1[32];
    [FieldOffset(132)] public unsafe fixed int CpbSizeValueMinus1[32];
    /// <summary>
    /// The flag array is one byte per entry, so it takes 32 bytes and ends at 292.
    /// </summary>
    [FieldOffset(260)] public unsafe fixed byte CbrFlag[32];
    [FieldOffset(292)] public int InitialCpbRemovalDelayLengthMinus1;
    [FieldOffset(296)] public int CpbRemovalDelayLengthMinus1;
    [FieldOffset(300)] public int DpbOutputDelayLengthMinus1;
    [FieldOffset(304)] public int TimeOffsetLength;
}
