/*
 * Packs two boolean flags into one 4-byte word: both private ints share offset 0, so they are the
 * same storage, and each property hands its own index (0 or 1) to BitFields.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct StdVideoH265ShortTermRefPicSetFlags
    {
        [FieldOffset(0)]
        private int _interRefPicSetPredictionFlag;

        [FieldOffset(0)]
        private int _deltaRpsSign;

        public StdVideoH265ShortTermRefPicSetFlags()
        {
            // Both assignments write the same int, so it ends at zero.
            _interRefPicSetPredictionFlag = 0;
            _deltaRpsSign = 0;
        }

        public bool InterRefPicSetPredictionFlag
        {
            get => BitFields.HasFlag(_interRefPicSetPredictionFlag, 0);
            set => BitFields.SetFlag(ref _interRefPicSetPredictionFlag, 0, value);
        }

        public bool DeltaRpsSign
        {
            get => BitFields.HasFlag(_deltaRpsSign, 1);
            set => BitFields.SetFlag(ref _deltaRpsSign, 1, value);
        }
    }
}
