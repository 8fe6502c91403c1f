/*
 * Gives access to a device and its VkAllocator handle, and maps memory to a Ptr or unmaps it, each
 * call taking an AllocationMapInfo.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public interface IAllocator
{
    Device GetDevice();
    VkAllocator VkAllocator { get; }
    Ptr MapMemory(in AllocationMapInfo allocationMapInfo);
    void UnmapMemory(in AllocationMapInfo allocationMapInfo);
}
