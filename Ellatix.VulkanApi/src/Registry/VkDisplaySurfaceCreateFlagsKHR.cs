namespace Ellatix.VulkanApi;

public enum VkDisplaySurfaceCreateFlagsKHR
{
    /// <summary>
    /// This is a reserved type with no bits, and Flags fields that use it must be left 0.
    /// </summary>
    MaxEnum = 0x7FFFFFFF
}
