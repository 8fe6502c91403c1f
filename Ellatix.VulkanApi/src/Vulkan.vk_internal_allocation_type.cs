/*
 * Internal allocation kinds; Executable (0) is the only real member.
 */
namespace Ellatix.VulkanApi;

public enum VkInternalAllocationType 
{
    Executable = 0,
    MaxEnum = 2147483647
}
