/*
 * Holds H.265 long-term reference picture data in a fixed 148-byte layout: two counts, four byte
 * arrays, and a 16-bit flag word at offset 50.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 148)]
public struct StdVideoEncodeH265LongTermRefPics
{
    [FieldOffset(0)]
    public byte NumLongTermSps;

    [FieldOffset(1)]
    public byte NumLongTermPics;

    [FieldOffset(2)]
    public unsafe fixed byte LtIdxSps[32];

    [FieldOffset(34)]
    public unsafe fixed byte PocLsbLt[16];

    [FieldOffset(50)]
    public ushort UsedByCurrPicLtFlag;

    [FieldOffset(52)]
    public unsafe fixed byte DeltaPocMsbPresentFlag[48];

    [FieldOffset(100)]
    public unsafe fixed byte DeltaPocMsbCycleLt[48];

    /// <summary>
    /// Only the two counts and the flag word are assigned. The four fixed arrays stay zero.
    /// </summary>
    public StdVideoEncodeH265LongTermRefPics()
    {
        NumLongTermSps = 0;
        NumLongTermPics = 0;
        UsedByCurrPicLtFlag = 0;
    }
}
