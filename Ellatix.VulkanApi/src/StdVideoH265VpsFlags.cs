/*
 * Packs four boolean parameter-set flags into one 4-byte word: the four private ints all sit at
 * offset 0 and so share storage, and each property passes its own index, 0 to 3 in declaration
 * order, to BitFields.HasFlag or SetFlag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct StdVideoH265VpsFlags
    {
        [FieldOffset(0)]
        private int _vpsTemporalIdNestingFlag;

        [FieldOffset(0)]
        private int _vpsSubLayerOrderingInfoPresentFlag;

        [FieldOffset(0)]
        private int _vpsTimingInfoPresentFlag;

        [FieldOffset(0)]
        private int _vpsPocProportionalToTimingFlag;

        public StdVideoH265VpsFlags()
        {
            // All four assignments write the same int, so together they leave one zero word, the
            // same as default.
            _vpsTemporalIdNestingFlag = 0;
            _vpsSubLayerOrderingInfoPresentFlag = 0;
            _vpsTimingInfoPresentFlag = 0;
            _vpsPocProportionalToTimingFlag = 0;
        }

        public bool VpsTemporalIdNestingFlag
        {
            get => BitFields.HasFlag(_vpsTemporalIdNestingFlag, 0);
            // SetFlag gets the field by ref, so only this instance changes; setting it on a copy
            // does not reach the original.
            set => BitFields.SetFlag(ref _vpsTemporalIdNestingFlag, 0, value);
        }

        public bool VpsSubLayerOrderingInfoPresentFlag
        {
            get => BitFields.HasFlag(_vpsSubLayerOrderingInfoPresentFlag, 1);
            set => BitFields.SetFlag(ref _vpsSubLayerOrderingInfoPresentFlag, 1, value);
        }

        public bool VpsTimingInfoPresentFlag
        {
            get => BitFields.HasFlag(_vpsTimingInfoPresentFlag, 2);
            set => BitFields.SetFlag(ref _vpsTimingInfoPresentFlag, 2, value);
        }

        public bool VpsPocProportionalToTimingFlag
        {
            get => BitFields.HasFlag(_vpsPocProportionalToTimingFlag, 3);
            set => BitFields.SetFlag(ref _vpsPocProportionalToTimingFlag, 3, value);
        }
    }
}
