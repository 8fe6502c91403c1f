/*
 * Packs eighteen boolean video-usability flags into one 4-byte word with a fixed layout. All
 * eighteen private ints overlay offset 0, so they are one shared int under different names. Each
 * property passes its own index, 0 through 17 in declaration order, to BitFields.HasFlag or
 * SetFlag. A write through any property changes the word that all the others read, and no property
 * uses indices 18 to 31.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi
{
    /// <summary>
    /// Size = 4 caps the struct at one int; the overlapping fields add no bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct StdVideoH265SpsVuiFlags
    {
        /// <summary>
        /// Offset 0 is repeated for every field, so the name chosen only selects which alias is
        /// passed by reference.
        /// </summary>
        [FieldOffset(0)]
        private int _aspectRatioInfoPresentFlag;

        [FieldOffset(0)]
        private int _overscanInfoPresentFlag;

        [FieldOffset(0)]
        private int _overscanAppropriateFlag;

        [FieldOffset(0)]
        private int _videoSignalTypePresentFlag;

        [FieldOffset(0)]
        private int _videoFullRangeFlag;

        [FieldOffset(0)]
        private int _colourDescriptionPresentFlag;

        [FieldOffset(0)]
        private int _chromaLocInfoPresentFlag;

        [FieldOffset(0)]
        private int _neutralChromaIndicationFlag;

        [FieldOffset(0)]
        private int _fieldSeqFlag;

        [FieldOffset(0)]
        private int _frameFieldInfoPresentFlag;

        [FieldOffset(0)]
        private int _defaultDisplayWindowFlag;

        [FieldOffset(0)]
        private int _vuiTimingInfoPresentFlag;

        [FieldOffset(0)]
        private int _vuiPocProportionalToTimingFlag;

        [FieldOffset(0)]
        private int _vuiHrdParametersPresentFlag;

        [FieldOffset(0)]
        private int _bitstreamRestrictionFlag;

        [FieldOffset(0)]
        private int _tilesFixedStructureFlag;

        [FieldOffset(0)]
        private int _motionVectorsOverPicBoundariesFlag;

        [FieldOffset(0)]
        private int _restrictedRefPicListsFlag;

        /// <summary>
        /// Only new StdVideoH265SpsVuiFlags() runs this; default(StdVideoH265SpsVuiFlags) skips it,
        /// and both give a zero word.
        /// </summary>
        public StdVideoH265SpsVuiFlags()
        {
            // These eighteen stores all hit the same int, so the net effect is a single write of
            // zero.
            _aspectRatioInfoPresentFlag = 0;
            _overscanInfoPresentFlag = 0;
            _overscanAppropriateFlag = 0;
            _videoSignalTypePresentFlag = 0;
            _videoFullRangeFlag = 0;
            _colourDescriptionPresentFlag = 0;
            _chromaLocInfoPresentFlag = 0;
            _neutralChromaIndicationFlag = 0;
            _fieldSeqFlag = 0;
            _frameFieldInfoPresentFlag = 0;
            _defaultDisplayWindowFlag = 0;
            _vuiTimingInfoPresentFlag = 0;
            _vuiPocProportionalToTimingFlag = 0;
            _vuiHrdParametersPresentFlag = 0;
            _bitstreamRestrictionFlag = 0;
            _tilesFixedStructureFlag = 0;
            _motionVectorsOverPicBoundariesFlag = 0;
            _restrictedRefPicListsFlag = 0;
        }

        public bool AspectRatioInfoPresentFlag
        {
            get => BitFields.HasFlag(_aspectRatioInfoPresentFlag, 0);
            // SetFlag takes the field by ref so the update is made in place; a setter called on a
            // copy leaves the original unchanged.
            set => BitFields.SetFlag(ref _aspectRatioInfoPresentFlag, 0, value);
        }

        public bool OverscanInfoPresentFlag
        {
            get => BitFields.HasFlag(_overscanInfoPresentFlag, 1);
            // Index 1. Each index occurs in just one property, so flags never share a position.
            set => BitFields.SetFlag(ref _overscanInfoPresentFlag, 1, value);
        }

        public bool OverscanAppropriateFlag
        {
            get => BitFields.HasFlag(_overscanAppropriateFlag, 2);
            // Index 2, next to OverscanInfoPresentFlag at 1; the two are stored independently and
            // nothing here makes one depend on the other.
            set => BitFields.SetFlag(ref _overscanAppropriateFlag, 2, value);
        }

        public bool VideoSignalTypePresentFlag
        {
            get => BitFields.HasFlag(_videoSignalTypePresentFlag, 3);
            set => BitFields.SetFlag(ref _videoSignalTypePresentFlag, 3, value);
        }

        public bool VideoFullRangeFlag
        {
            get => BitFields.HasFlag(_videoFullRangeFlag, 4);
            // Index 4; VideoSignalTypePresentFlag at 3 is set separately, since no setter here
            // changes a second flag.
            set => BitFields.SetFlag(ref _videoFullRangeFlag, 4, value);
        }

        public bool ColourDescriptionPresentFlag
        {
            get => BitFields.HasFlag(_colourDescriptionPresentFlag, 5);
            set => BitFields.SetFlag(ref _colourDescriptionPresentFlag, 5, value);
        }

        public bool ChromaLocInfoPresentFlag
        {
            get => BitFields.HasFlag(_chromaLocInfoPresentFlag, 6);
            set => BitFields.SetFlag(ref _chromaLocInfoPresentFlag, 6, value);
        }

        public bool NeutralChromaIndicationFlag
        {
            get => BitFields.HasFlag(_neutralChromaIndicationFlag, 7);
            set => BitFields.SetFlag(ref _neutralChromaIndicationFlag, 7, value);
        }

        public bool FieldSeqFlag
        {
            get => BitFields.HasFlag(_fieldSeqFlag, 8);
            // Index 8; positions follow declaration order without gaps, so inserting a property
            // mid-list means renumbering all later ones and reinterpreting existing words.
            set => BitFields.SetFlag(ref _fieldSeqFlag, 8, value);
        }

        public bool FrameFieldInfoPresentFlag
        {
            get => BitFields.HasFlag(_frameFieldInfoPresentFlag, 9);
            set => BitFields.SetFlag(ref _frameFieldInfoPresentFlag, 9, value);
        }

        public bool DefaultDisplayWindowFlag
        {
            get => BitFields.HasFlag(_defaultDisplayWindowFlag, 10);
            set => BitFields.SetFlag(ref _defaultDisplayWindowFlag, 10, value);
        }

        public bool VuiTimingInfoPresentFlag
        {
            get => BitFields.HasFlag(_vuiTimingInfoPresentFlag, 11);
            set => BitFields.SetFlag(ref _vuiTimingInfoPresentFlag, 11, value);
        }

        public bool VuiPocProportionalToTimingFlag
        {
            get => BitFields.HasFlag(_vuiPocProportionalToTimingFlag, 12);
            // Index 12; VuiTimingInfoPresentFlag at 11 is neither checked nor changed when this is
            // set.
            set => BitFields.SetFlag(ref _vuiPocProportionalToTimingFlag, 12, value);
        }

        public bool VuiHrdParametersPresentFlag
        {
            get => BitFields.HasFlag(_vuiHrdParametersPresentFlag, 13);
            set => BitFields.SetFlag(ref _vuiHrdParametersPresentFlag, 13, value);
        }

        public bool BitstreamRestrictionFlag
        {
            get => BitFields.HasFlag(_bitstreamRestrictionFlag, 14);
            set => BitFields.SetFlag(ref _bitstreamRestrictionFlag, 14, value);
        }

        public bool TilesFixedStructureFlag
        {
            get => BitFields.HasFlag(_tilesFixedStructureFlag, 15);
            // Indices 15 through 17 finish the list; the getter and setter of a pair must keep the
            // same number, or a written flag would be read back from another position.
            set => BitFields.SetFlag(ref _tilesFixedStructureFlag, 15, value);
        }

        public bool MotionVectorsOverPicBoundariesFlag
        {
            get => BitFields.HasFlag(_motionVectorsOverPicBoundariesFlag, 16);
            set => BitFields.SetFlag(ref _motionVectorsOverPicBoundariesFlag, 16, value);
        }

        public bool RestrictedRefPicListsFlag
        {
            get => BitFields.HasFlag(_restrictedRefPicListsFlag, 17);
            // Index 17 is the highest in use; a new flag would take index 18 and a new offset-0
            // field.
            set => BitFields.SetFlag(ref _restrictedRefPicListsFlag, 17, value);
        }
    }
}
