/*
 * H.264 reference list modification codes 0 to 3; End is 3.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264ModificationOfPicNumsIdc
{
    ShortTermSubtract = 0,

    ShortTermAdd = 1,

    LongTerm = 2,

    End = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
