/*
 * VP9 color space codes 0 to 7, with Reserved at 6; 0x7FFFFFFF marks Invalid.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoVP9ColorSpace
{
    Unknown = 0,

    Bt601 = 1,

    Bt709 = 2,

    Smpte170 = 3,

    Smpte240 = 4,

    Bt2020 = 5,

    Reserved = 6,

    RGB = 7,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
