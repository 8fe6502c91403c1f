namespace Ellatix.VulkanApi;

[Flags]
public enum VkAccessFlags3KHR: ulong
{
    /// <summary>
    /// No flags.
    /// </summary>
    None = 0,

    /// <summary>
    /// Alias of None; this enum defines no actual bits.
    /// </summary>
    NoneKHR = 0,
}
