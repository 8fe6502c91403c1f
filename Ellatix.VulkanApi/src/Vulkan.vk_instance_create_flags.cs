/*
 * Instance creation flags; ENUMERATE_PORTABILITY_BIT_KHR is another name for
 * EnumeratePortabilityBitKHR (1).
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkInstanceCreateFlags 
{
    None = 0,
    EnumeratePortabilityBitKHR = 1,
    FlagBitsMaxEnum = 2147483647,
    ENUMERATE_PORTABILITY_BIT_KHR = 1,
}
