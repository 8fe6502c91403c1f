/*
 * A flag set of sample counts, where several names alias the value 1.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkSampleCountFlags
{
    None = 0,
    Bit1 = 1,
    COUNT_1_BIT = 1,
    Count1 = 1,
    Count1Bit = 1,
    Sample1BIT = 1,
    X1 = 1,
    _1 = 1,
    Count8 = 8,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
