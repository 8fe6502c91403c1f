/*
 * Micromap creation flags; one capture-replay bit (1) is defined.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMicromapCreateFlagsEXT 
{
    None = 0,
    DeviceAddressCaptureReplayBitEXT = 1,
    FlagBitsMaxEnumEXT = 2147483647
}
