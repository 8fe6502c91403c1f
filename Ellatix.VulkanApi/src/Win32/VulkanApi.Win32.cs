using System.Runtime.Versioning;

namespace Ellatix.VulkanApi.Win32;

/// <summary>
/// Specify how an swapchain uses full-screen exclusive mode
/// </summary>
[SupportedOSPlatform("windows")]
public enum VkFullScreenExclusiveEXT : int
{
    /// <summary>
    /// This enum is marked Windows-only. The value 0 (DefaultEXT) leaves the choice to the
    /// implementation.
    /// </summary>
    DefaultEXT = 0,
    AllowedEXT = 1,
    DisallowedEXT = 2,
    ApplicationControlledEXT = 3,
    MaxEnumEXT = 0x7FFF_FFFF
}
