/*
 * Image counterpart of IBufferAllocator: it creates named image allocations from create infos and
 * frees them.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IImageAllocator : IAllocator
{
    ImageAllocationInfo AllocateImage(in string name, in VkImageCreateInfo imageCreateInfo, in AllocationInfo.CreateInfo allocateCreateInfo);
    void FreeAllocation(in ImageAllocationInfo inAllocation);
}
