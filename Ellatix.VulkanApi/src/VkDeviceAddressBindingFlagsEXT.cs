/*
 * Device address binding report flags; only bit 1 is defined.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDeviceAddressBindingFlagsEXT : int
{
    None = 0,
    InternalObjectBitEXT = 1,
    FlagBitsMaxEnumEXT = 2147483647,
}
