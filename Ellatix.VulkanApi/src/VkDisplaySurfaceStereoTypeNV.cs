/*
 * Stereo display connection kinds numbered 0 to 3, with NoneNV as 0.
 */
namespace Ellatix.VulkanApi;

public enum VkDisplaySurfaceStereoTypeNV : int
{
    NoneNV = 0,
    OnboardDinNV = 1,
    Hdmi3DNV = 2,
    InbandDisplayportNV = 3,
    MaxEnumNV = 2147483647,
}
