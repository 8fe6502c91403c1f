/*
 * AV1 profiles Main, High and Professional as 0 to 2; 0x7FFFFFFF marks Invalid.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoAV1Profile
{
    Main = 0,

    High = 1,

    Professional = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
