namespace Ellatix.VulkanApi;

/// <summary>
/// Only None and the all-bits marker are defined; the marker is not a usable flag.
/// </summary>
[Flags]
public enum VkAcquireProfilingLockFlagsKHR
{
    /// <summary>
    /// No flags.
    /// </summary>
    None = 0,

    FlagBitsMaxEnumKHR = 0x7FFFFFFF,
}
