/*
 * Packs thirty boolean sequence-level flags into a single 4-byte word with a fixed layout. Every
 * private int sits at offset 0, so all thirty names alias the same storage. They differ only in
 * the index each property passes to BitFields.HasFlag and SetFlag, running from 0 for the first
 * property up to 29 for the last, in declaration order. Writing through one property therefore
 * changes the word that every other property reads, and each must leave the others' indices
 * intact. No property here uses indices 30 or 31.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    /// <summary>
    /// Size = 4 keeps the struct exactly one int wide even though thirty fields are declared,
    /// because explicit layout lets them overlap.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct StdVideoH265SpsFlags
    {
        /// <summary>
        /// Every field below repeats offset 0; the field a property names only decides which alias
        /// it passes by reference, not which bytes it touches.
        /// </summary>
        [FieldOffset(0)]
        private int _spsTemporalIdNestingFlag;

        [FieldOffset(0)]
        private int _separateColourPlaneFlag;

        [FieldOffset(0)]
        private int _conformanceWindowFlag;

        [FieldOffset(0)]
        private int _spsSubLayerOrderingInfoPresentFlag;

        [FieldOffset(0)]
        private int _scalingListEnabledFlag;

        [FieldOffset(0)]
        private int _spsScalingListDataPresentFlag;

        [FieldOffset(0)]
        private int _ampEnabledFlag;

        [FieldOffset(0)]
        private int _sampleAdaptiveOffsetEnabledFlag;

        [FieldOffset(0)]
        private int _pcmEnabledFlag;

        [FieldOffset(0)]
        private int _pcmLoopFilterDisabledFlag;

        [FieldOffset(0)]
        private int _longTermRefPicsPresentFlag;

        [FieldOffset(0)]
        private int _spsTemporalMvpEnabledFlag;

        [FieldOffset(0)]
        private int _strongIntraSmoothingEnabledFlag;

        [FieldOffset(0)]
        private int _vuiParametersPresentFlag;

        [FieldOffset(0)]
        private int _spsExtensionPresentFlag;

        [FieldOffset(0)]
        private int _spsRangeExtensionFlag;

        [FieldOffset(0)]
        private int _transformSkipRotationEnabledFlag;

        [FieldOffset(0)]
        private int _transformSkipContextEnabledFlag;

        [FieldOffset(0)]
        private int _implicitRdpcmEnabledFlag;

        [FieldOffset(0)]
        private int _explicitRdpcmEnabledFlag;

        [FieldOffset(0)]
        private int _extendedPrecisionProcessingFlag;

        [FieldOffset(0)]
        private int _intraSmoothingDisabledFlag;

        [FieldOffset(0)]
        private int _highPrecisionOffsetsEnabledFlag;

        [FieldOffset(0)]
        private int _persistentRiceAdaptationEnabledFlag;

        [FieldOffset(0)]
        private int _cabacBypassAlignmentEnabledFlag;

        [FieldOffset(0)]
        private int _spsSccExtensionFlag;

        [FieldOffset(0)]
        private int _spsCurrPicRefEnabledFlag;

        [FieldOffset(0)]
        private int _paletteModeEnabledFlag;

        [FieldOffset(0)]
        private int _spsPalettePredictorInitializersPresentFlag;

        /// <summary>
        /// The last alias; a new flag would need another offset-0 field and index 30, the first
        /// index no property uses.
        /// </summary>
        [FieldOffset(0)]
        private int _intraBoundaryFilteringDisabledFlag;

        /// <summary>
        /// Runs for new StdVideoH265SpsFlags(); default(StdVideoH265SpsFlags) skips it, yet both
        /// yield an all-zero word.
        /// </summary>
        public StdVideoH265SpsFlags()
        {
            // All thirty assignments store into the same four bytes, so after the first the rest
            // rewrite zero; dropping or reordering them changes nothing.
            _spsTemporalIdNestingFlag = 0;
            _separateColourPlaneFlag = 0;
            _conformanceWindowFlag = 0;
            _spsSubLayerOrderingInfoPresentFlag = 0;
            _scalingListEnabledFlag = 0;
            _spsScalingListDataPresentFlag = 0;
            _ampEnabledFlag = 0;
            _sampleAdaptiveOffsetEnabledFlag = 0;
            _pcmEnabledFlag = 0;
            _pcmLoopFilterDisabledFlag = 0;
            _longTermRefPicsPresentFlag = 0;
            _spsTemporalMvpEnabledFlag = 0;
            _strongIntraSmoothingEnabledFlag = 0;
            _vuiParametersPresentFlag = 0;
            _spsExtensionPresentFlag = 0;
            _spsRangeExtensionFlag = 0;
            _transformSkipRotationEnabledFlag = 0;
            _transformSkipContextEnabledFlag = 0;
            _implicitRdpcmEnabledFlag = 0;
            _explicitRdpcmEnabledFlag = 0;
            _extendedPrecisionProcessingFlag = 0;
            _intraSmoothingDisabledFlag = 0;
            _highPrecisionOffsetsEnabledFlag = 0;
            _persistentRiceAdaptationEnabledFlag = 0;
            _cabacBypassAlignmentEnabledFlag = 0;
            _spsSccExtensionFlag = 0;
            _spsCurrPicRefEnabledFlag = 0;
            _paletteModeEnabledFlag = 0;
            _spsPalettePredictorInitializersPresentFlag = 0;
            _intraBoundaryFilteringDisabledFlag = 0;
        }

        public bool SpsTemporalIdNestingFlag
        {
            // Index 0; the getter reads the shared word, so it reflects writes made through any
            // other property.
            get => BitFields.HasFlag(_spsTemporalIdNestingFlag, 0);
            // SetFlag receives the field by ref, so the change lands in this struct instance; on a
            // copy, such as one returned by a property or method, the original is untouched.
            set => BitFields.SetFlag(ref _spsTemporalIdNestingFlag, 0, value);
        }

        public bool SeparateColourPlaneFlag
        {
            get => BitFields.HasFlag(_separateColourPlaneFlag, 1);
            // Index 1. Each index appears in exactly one property, so no two flags can overwrite
            // each other's position.
            set => BitFields.SetFlag(ref _separateColourPlaneFlag, 1, value);
        }

        public bool ConformanceWindowFlag
        {
            get => BitFields.HasFlag(_conformanceWindowFlag, 2);
            set => BitFields.SetFlag(ref _conformanceWindowFlag, 2, value);
        }

        public bool SpsSubLayerOrderingInfoPresentFlag
        {
            get => BitFields.HasFlag(_spsSubLayerOrderingInfoPresentFlag, 3);
            set => BitFields.SetFlag(ref _spsSubLayerOrderingInfoPresentFlag, 3, value);
        }

        public bool ScalingListEnabledFlag
        {
            get => BitFields.HasFlag(_scalingListEnabledFlag, 4);
            set => BitFields.SetFlag(ref _scalingListEnabledFlag, 4, value);
        }

        public bool SpsScalingListDataPresentFlag
        {
            get => BitFields.HasFlag(_spsScalingListDataPresentFlag, 5);
            // ScalingListEnabledFlag (4) and this flag (5) are separate positions in the shared
            // word, so each must be set on its own.
            set => BitFields.SetFlag(ref _spsScalingListDataPresentFlag, 5, value);
        }

        public bool AmpEnabledFlag
        {
            // Index 6; because every alias is the same int, reading _ampEnabledFlag directly would
            // return the whole word, not just this flag, which is why access goes through the
            // property.
            get => BitFields.HasFlag(_ampEnabledFlag, 6);
            set => BitFields.SetFlag(ref _ampEnabledFlag, 6, value);
        }

        public bool SampleAdaptiveOffsetEnabledFlag
        {
            get => BitFields.HasFlag(_sampleAdaptiveOffsetEnabledFlag, 7);
            set => BitFields.SetFlag(ref _sampleAdaptiveOffsetEnabledFlag, 7, value);
        }

        public bool PcmEnabledFlag
        {
            get => BitFields.HasFlag(_pcmEnabledFlag, 8);
            // Index 8; indices follow declaration order with no gaps, so inserting a property
            // mid-list means renumbering every later one and changing the meaning of existing
            // values.
            set => BitFields.SetFlag(ref _pcmEnabledFlag, 8, value);
        }

        public bool PcmLoopFilterDisabledFlag
        {
            get => BitFields.HasFlag(_pcmLoopFilterDisabledFlag, 9);
            // Index 9, directly after PcmEnabledFlag at 8; the two are read and written
            // independently.
            set => BitFields.SetFlag(ref _pcmLoopFilterDisabledFlag, 9, value);
        }

        public bool LongTermRefPicsPresentFlag
        {
            get => BitFields.HasFlag(_longTermRefPicsPresentFlag, 10);
            set => BitFields.SetFlag(ref _longTermRefPicsPresentFlag, 10, value);
        }

        public bool SpsTemporalMvpEnabledFlag
        {
            get => BitFields.HasFlag(_spsTemporalMvpEnabledFlag, 11);
            set => BitFields.SetFlag(ref _spsTemporalMvpEnabledFlag, 11, value);
        }

        public bool StrongIntraSmoothingEnabledFlag
        {
            get => BitFields.HasFlag(_strongIntraSmoothingEnabledFlag, 12);
            set => BitFields.SetFlag(ref _strongIntraSmoothingEnabledFlag, 12, value);
        }

        public bool VuiParametersPresentFlag
        {
            get => BitFields.HasFlag(_vuiParametersPresentFlag, 13);
            set => BitFields.SetFlag(ref _vuiParametersPresentFlag, 13, value);
        }

        public bool SpsExtensionPresentFlag
        {
            get => BitFields.HasFlag(_spsExtensionPresentFlag, 14);
            set => BitFields.SetFlag(ref _spsExtensionPresentFlag, 14, value);
        }

        public bool SpsRangeExtensionFlag
        {
            // Index 15; this property and SpsExtensionPresentFlag at 14 are stored independently,
            // and nothing here forces one to follow from the other.
            get => BitFields.HasFlag(_spsRangeExtensionFlag, 15);
            set => BitFields.SetFlag(ref _spsRangeExtensionFlag, 15, value);
        }

        public bool TransformSkipRotationEnabledFlag
        {
            // Indices 16 through 24 continue the same pattern with no gaps; each getter and setter
            // pair must keep using the same number, or a value written would be read back from a
            // different position.
            get => BitFields.HasFlag(_transformSkipRotationEnabledFlag, 16);
            set => BitFields.SetFlag(ref _transformSkipRotationEnabledFlag, 16, value);
        }

        public bool TransformSkipContextEnabledFlag
        {
            get => BitFields.HasFlag(_transformSkipContextEnabledFlag, 17);
            set => BitFields.SetFlag(ref _transformSkipContextEnabledFlag, 17, value);
        }

        public bool ImplicitRdpcmEnabledFlag
        {
            get => BitFields.HasFlag(_implicitRdpcmEnabledFlag, 18);
            set => BitFields.SetFlag(ref _implicitRdpcmEnabledFlag, 18, value);
        }

        public bool ExplicitRdpcmEnabledFlag
        {
            get => BitFields.HasFlag(_explicitRdpcmEnabledFlag, 19);
            set => BitFields.SetFlag(ref _explicitRdpcmEnabledFlag, 19, value);
        }

        public bool ExtendedPrecisionProcessingFlag
        {
            get => BitFields.HasFlag(_extendedPrecisionProcessingFlag, 20);
            set => BitFields.SetFlag(ref _extendedPrecisionProcessingFlag, 20, value);
        }

        public bool IntraSmoothingDisabledFlag
        {
            get => BitFields.HasFlag(_intraSmoothingDisabledFlag, 21);
            set => BitFields.SetFlag(ref _intraSmoothingDisabledFlag, 21, value);
        }

        public bool HighPrecisionOffsetsEnabledFlag
        {
            get => BitFields.HasFlag(_highPrecisionOffsetsEnabledFlag, 22);
            set => BitFields.SetFlag(ref _highPrecisionOffsetsEnabledFlag, 22, value);
        }

        public bool PersistentRiceAdaptationEnabledFlag
        {
            get => BitFields.HasFlag(_persistentRiceAdaptationEnabledFlag, 23);
            set => BitFields.SetFlag(ref _persistentRiceAdaptationEnabledFlag, 23, value);
        }

        public bool CabacBypassAlignmentEnabledFlag
        {
            get => BitFields.HasFlag(_cabacBypassAlignmentEnabledFlag, 24);
            set => BitFields.SetFlag(ref _cabacBypassAlignmentEnabledFlag, 24, value);
        }

        public bool SpsSccExtensionFlag
        {
            get => BitFields.HasFlag(_spsSccExtensionFlag, 25);
            // Index 25; like every flag here, setting it neither touches nor validates
            // PaletteModeEnabledFlag or the other flags after it.
            set => BitFields.SetFlag(ref _spsSccExtensionFlag, 25, value);
        }

        public bool SpsCurrPicRefEnabledFlag
        {
            get => BitFields.HasFlag(_spsCurrPicRefEnabledFlag, 26);
            set => BitFields.SetFlag(ref _spsCurrPicRefEnabledFlag, 26, value);
        }

        public bool PaletteModeEnabledFlag
        {
            get => BitFields.HasFlag(_paletteModeEnabledFlag, 27);
            set => BitFields.SetFlag(ref _paletteModeEnabledFlag, 27, value);
        }

        public bool SpsPalettePredictorInitializersPresentFlag
        {
            get => BitFields.HasFlag(_spsPalettePredictorInitializersPresentFlag, 28);
            set => BitFields.SetFlag(ref _spsPalettePredictorInitializersPresentFlag, 28, value);
        }

        public bool IntraBoundaryFilteringDisabledFlag
        {
            // Index 29 is the top position in use; any index past 31 would no longer fit the int
            // behind Size = 4.
            get => BitFields.HasFlag(_intraBoundaryFilteringDisabledFlag, 29);
            set => BitFields.SetFlag(ref _intraBoundaryFilteringDisabledFlag, 29, value);
        }
    }
}
