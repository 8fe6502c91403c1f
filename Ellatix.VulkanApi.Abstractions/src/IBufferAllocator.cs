/*
 * Adds IAllocator operations that create a named buffer allocation from Vulkan and allocation
 * create infos, and free the returned BufferAllocationInfo.
 */
namespace Ellatix.VulkanApi.Abstractions;

public interface IBufferAllocator : IAllocator
{
    BufferAllocationInfo AllocateBuffer(in string name, in VkBufferCreateInfo bufferCreateInfo, in AllocationInfo.CreateInfo allocateCreateInfo);
    void FreeAllocation(in BufferAllocationInfo inAllocation);
}
