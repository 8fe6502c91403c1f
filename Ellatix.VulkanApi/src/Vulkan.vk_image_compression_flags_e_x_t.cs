/*
 * Image compression flags. DefaultEXT is 0, so HasFlag(DefaultEXT) is true for every value; test
 * for it with == instead.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageCompressionFlagsEXT 
{
    None = 0,
    DefaultEXT = 0,
    FixedRateDefaultEXT = 1,
    FixedRateExplicitEXT = 2,
    DisabledEXT = 4,
    FlagBitsMaxEnumEXT = 2147483647
}
