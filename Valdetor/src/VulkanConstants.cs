namespace Valdetor;

/// <summary>
/// VK_SUBPASS_EXTERNAL and VK_QUEUE_FAMILY_IGNORED (both ~0) under the names the engine's render
/// passes and barriers use.
/// </summary>
public static class VulkanConstants
{
    public static class Subpass
    {
        public const int External = VK.SUBPASS_EXTERNAL;
    }

    public static class QueueFamily
    {
        public const int Ignored = VK.QUEUE_FAMILY_IGNORED;
    }
}

public static class VulkanConst
{
    public const int SubpassExternal = VK.SUBPASS_EXTERNAL;
}

public static class VulkanNative
{
    public const int SubpassExternal = VK.SUBPASS_EXTERNAL;
}
