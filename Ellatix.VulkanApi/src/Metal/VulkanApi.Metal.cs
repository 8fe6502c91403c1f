using System.Runtime.Versioning;

namespace Ellatix.VulkanApi.Metal;

/// <summary>
/// Bitmask of flags specifying which Metal object types are exported
/// </summary>
[Flags]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public enum VkExportMetalObjectTypeFlagsEXT : int
{
    /// <summary>
    /// This enum exists only on Apple platforms. The SupportedOSPlatform attributes make the
    /// platform analyzer warn about use elsewhere.
    /// </summary>
    None = 0,
    MetalDeviceBitEXT = 0x0000_0001,
    MetalCommandQueueBitEXT = 0x0000_0002,
    MetalBufferBitEXT = 0x0000_0004,
    MetalTextureBitEXT = 0x0000_0008,
    MetalIosurfaceBitEXT = 0x0000_0010,
    MetalSharedEventBitEXT = 0x0000_0020,
    FlagBitsMaxEnumEXT = 0x7FFF_FFFF
}
