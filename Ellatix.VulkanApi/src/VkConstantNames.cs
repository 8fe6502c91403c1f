namespace Ellatix.VulkanApi;

/// <summary>
/// VK_QUEUE_FAMILY_IGNORED and VK_SUBPASS_EXTERNAL under the names the callers use.
/// </summary>
public static class VkConstants
{
    public const int QueueFamilyIgnored = VK.QUEUE_FAMILY_IGNORED;
    public const int SubpassExternal = VK.SUBPASS_EXTERNAL;
}

public static class VkQueueFamilyIndices
{
    public const int Ignored = VK.QUEUE_FAMILY_IGNORED;
}

public static class VkSubpassIgnored
{
    public const int External = VK.SUBPASS_EXTERNAL;
}

/// <summary>
/// Imported with <c>using static</c>; the constants themselves are in <see cref="VK"/>.
/// </summary>
public static class Vk;
