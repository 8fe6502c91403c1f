/*
 * Memory property bits, combined by OR; host-visible plus host-coherent is 2 | 4 = 6. The entries
 * after FlagBitsMaxEnum are alternate spellings of the first three bits.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkMemoryPropertyFlags 
{
    None = 0,
    DeviceLocalBit = 1,
    HostVisibleBit = 2,
    HostCoherentBit = 4,
    HostCachedBit = 8,
    LazilyAllocatedBit = 16,
    ProtectedBit = 32,
    DeviceCoherentBitAMD = 64,
    DeviceUncachedBitAMD = 128,
    RdmaCapableBitNV = 256,
    FlagBitsMaxEnum = 2147483647,
    Coherent = 4,
    DEVICE_LOCAL = 1,
    DeviceLocal = 1,
    HOST_COHERENT = 4,
    HOST_VISIBLE = 2,
    HostCoherent = 4,
    HostVisible = 2,
}
