/*
 * NV indirect state flags; only the front-face flag, value 1, is defined.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkIndirectStateFlagsNV 
{
    None = 0,
    FlagFrontfaceBitNV = 1,
    FlagBitsMaxEnumNV = 2147483647
}
