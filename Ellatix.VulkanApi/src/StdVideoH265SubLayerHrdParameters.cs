/*
 * Lays out four fixed arrays of 32 ints, 128 bytes each at offsets 0, 128, 256 and 384, followed
 * by an int at 512, for 516 bytes in all; the constructor sets only that last int and leaves the
 * arrays zero.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 516)]
    public unsafe struct StdVideoH265SubLayerHrdParameters
    {
        [FieldOffset(0)]
        public fixed int BitRateValueMinus1[32];
        [FieldOffset(128)]
        public fixed int CpbSizeValueMinus1[32];
        [FieldOffset(256)]
        public fixed int CpbSizeDuValueMinus1[32];
        [FieldOffset(384)]
        public fixed int BitRateDuValueMinus1[32];
        [FieldOffset(512)]
        public int CbrFlag;

        public StdVideoH265SubLayerHrdParameters()
        {
            CbrFlag = 0;
        }
    }
}
