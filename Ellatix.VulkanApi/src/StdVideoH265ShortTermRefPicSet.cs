/*
 * Lays out an 88-byte value type whose fields sit at explicit byte offsets, so its byte layout is
 * fixed: a 4-byte flags word, an int, six ushorts, four bytes, then two fixed ushort buffers. The
 * constructor zeroes the scalar fields and leaves the buffers at their zero-initialized state.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 88)]
    public unsafe struct StdVideoH265ShortTermRefPicSet
    {
        [FieldOffset(0)]
        public StdVideoH265ShortTermRefPicSetFlags Flags;
        [FieldOffset(4)]
        public int DeltaIdxMinus1;
        [FieldOffset(8)]
        public ushort UseDeltaFlag;
        [FieldOffset(10)]
        public ushort AbsDeltaRpsMinus1;
        [FieldOffset(12)]
        public ushort UsedByCurrPicFlag;
        [FieldOffset(14)]
        public ushort UsedByCurrPicS0Flag;
        [FieldOffset(16)]
        public ushort UsedByCurrPicS1Flag;
        [FieldOffset(18)]
        public ushort Reserved1;
        [FieldOffset(20)]
        public byte Reserved2;
        [FieldOffset(21)]
        public byte Reserved3;
        [FieldOffset(22)]
        public byte NumNegativePics;
        [FieldOffset(23)]
        public byte NumPositivePics;
        [FieldOffset(24)]
        public fixed ushort DeltaPocS0Minus1[16];
        [FieldOffset(56)]
        public fixed ushort DeltaPocS1Minus1[16];

        public StdVideoH265ShortTermRefPicSet()
        {
            Flags = default(StdVideoH265ShortTermRefPicSetFlags);
            DeltaIdxMinus1 = 0;
            UseDeltaFlag = 0;
            AbsDeltaRpsMinus1 = 0;
            UsedByCurrPicFlag = 0;
            UsedByCurrPicS0Flag = 0;
            UsedByCurrPicS1Flag = 0;
            Reserved1 = 0;
            Reserved2 = 0;
            Reserved3 = 0;
            NumNegativePics = 0;
            NumPositivePics = 0;
        }
    }
}
