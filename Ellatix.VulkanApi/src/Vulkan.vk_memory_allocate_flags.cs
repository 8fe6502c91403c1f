/*
 * Memory allocation flags, combined by OR; DeviceMaskBit | DeviceAddressBit gives 3. The KHR names
 * are aliases for the first three bits.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryAllocateFlags 
{
    None = 0,
    DeviceMaskBit = 1,
    DeviceAddressBit = 2,
    DeviceAddressCaptureReplayBit = 4,
    ZeroInitializeBitEXT = 8,
    DeviceMaskBitKHR = DeviceMaskBit,
    DeviceAddressBitKHR = DeviceAddressBit,
    DeviceAddressCaptureReplayBitKHR = DeviceAddressCaptureReplayBit,
    FlagBitsMaxEnum = 2147483647
}
