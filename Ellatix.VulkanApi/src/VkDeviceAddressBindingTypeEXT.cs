/*
 * Tells whether a reported device address range was bound (0) or unbound (1).
 */
namespace Ellatix.VulkanApi;

public enum VkDeviceAddressBindingTypeEXT : int
{
    BindEXT = 0,
    UnbindEXT = 1,
    MaxEnumEXT = 2147483647,
}
