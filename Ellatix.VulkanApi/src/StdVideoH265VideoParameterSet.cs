/*
 * Lays out a 48-byte value type: a 4-byte flags word, four bytes, four ints, then three pointers
 * to other parameter structures at offsets 24, 32 and 40. The constructor zeroes each scalar and
 * sets every pointer to null.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public unsafe struct StdVideoH265VideoParameterSet
    {
        [FieldOffset(0)]
        public StdVideoH265VpsFlags Flags;
        [FieldOffset(4)]
        public byte VpsVideoParameterSetId;
        [FieldOffset(5)]
        public byte VpsMaxSubLayersMinus1;
        [FieldOffset(6)]
        public byte Reserved1;
        [FieldOffset(7)]
        public byte Reserved2;
        [FieldOffset(8)]
        public int VpsNumUnitsInTick;
        [FieldOffset(12)]
        public int VpsTimeScale;
        [FieldOffset(16)]
        public int VpsNumTicksPocDiffOneMinus1;
        [FieldOffset(20)]
        public int Reserved3;
        /// <summary>
        /// Each pointer slot is given 8 bytes, and 40 + 8 ends at the declared size of 48; the
        /// struct holds only the address, so the target must stay alive and unmoved while it is
        /// used.
        /// </summary>
        [FieldOffset(24)]
        public StdVideoH265DecPicBufMgr* DecPicBufMgr;
        [FieldOffset(32)]
        public StdVideoH265HrdParameters* HrdParameters;
        [FieldOffset(40)]
        public StdVideoH265ProfileTierLevel* ProfileTierLevel;

        public StdVideoH265VideoParameterSet()
        {
            Flags = default(StdVideoH265VpsFlags);
            VpsVideoParameterSetId = 0;
            VpsMaxSubLayersMinus1 = 0;
            Reserved1 = 0;
            Reserved2 = 0;
            VpsNumUnitsInTick = 0;
            VpsTimeScale = 0;
            VpsNumTicksPocDiffOneMinus1 = 0;
            Reserved3 = 0;
            DecPicBufMgr = (StdVideoH265DecPicBufMgr*)default;
            HrdParameters = (StdVideoH265HrdParameters*)default;
            ProfileTierLevel = (StdVideoH265ProfileTierLevel*)default;
        }
    }
}
