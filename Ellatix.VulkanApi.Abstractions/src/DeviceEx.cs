/*
 * Extends Device into a simple allocator for buffers and images: each allocation creates the
 * resource, asks Vulkan for its memory requirements, picks a memory type from required and
 * preferred properties, allocates a dedicated block and binds the resource at offset zero. Frees
 * check that the allocation came from this device, then destroy the resource before its memory.
 * Buffer allocations also own a small unmanaged handle, stored in AllocHandle, that counts
 * outstanding maps. That count lets several callers map subranges of one block while Vulkan sees a
 * single map; the block is unmapped when the last caller releases it, and only then can it be
 * freed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Unicode;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using CommunityToolkit.HighPerformance;


namespace Ellatix.VulkanApi.Abstractions;

public class DeviceEx : Device, IGlobalAllocator, IBufferAllocator, IAllocator, IImageAllocator
{
    /// <summary>
    /// Copies the extended create info field by field into the base Device's create info; nothing
    /// else happens here.
    /// </summary>
    internal DeviceEx(PhysicalDevice physicalDevice, CreateInfo createInfo) : base(physicalDevice, new()
    {
        Extensions = createInfo.Extensions,
        Features = createInfo.Features,
        QueueCreateInfos = createInfo.QueueCreateInfos,
        Next = createInfo.Next,
        Allocator = createInfo.Allocator
    })
    {
        
    }
    
    public ref struct CreateInfo
    {
        public CreateInfo() { }

        /// <summary>
        /// Extension names to use for this device. If not specified, no extensions will be enabled.
        /// </summary>
        public HashSet<string> Extensions = [];

        /// <summary>
        /// Features that will be enabled or disabled on the device. If not specified, no features will be enabled.
        /// </summary>
        public unsafe Ptr<VkPhysicalDeviceFeatures> Features = default;

        /// <summary>
        /// Queue creation information that should be used when creating this device. Each structure tells a specific
        /// queue family what queues of what type should be created. Only supply information for queue families that
        /// need queues created.
        /// </summary>
        public ReadOnlySpan<VkDeviceQueueCreateInfo> QueueCreateInfos;

        /// <summary>
        /// Optional pointer to extended structures, suitable for storage in a VkDeviceCreateInfo pNext.
        /// </summary>
        public unsafe Ptr Next = default;
        
        /// <summary>
        /// Optional custom allocator to use for memory allocations.
        /// </summary>
        public VkAllocator? Allocator = null;
    }

    /// <summary>
    /// Per-buffer map state in unmanaged memory, reached through AllocHandle: RefCount is the
    /// number of unreleased map calls and Key the pointer, size and offset of the active mapping.
    /// </summary>
    private struct BufferAllocationHandle
    {
        public int RefCount;
        public AllocationMapInfo.MapKey Key;
    }
    
    /// <summary>
    /// Adds the flags implied by Preference to any explicit PreferredProperties; e.g. PreferCpu
    /// with DeviceLocal preferred gives DeviceLocal | HostVisible | HostCoherent, and any other
    /// preference adds nothing.
    /// </summary>
    private static VkMemoryPropertyFlags GetPreferredProperties(in AllocationInfo.CreateInfo allocateCreateInfo)
    {
        var preferredProperties = allocateCreateInfo.PreferredProperties |
                                  (allocateCreateInfo.Preference switch
                                  {
                                      MemoryPreference.PreferGpu => VkMemoryPropertyFlags.DeviceLocal,
                                      MemoryPreference.PreferCpu => VkMemoryPropertyFlags.HostVisible |
                                                                    VkMemoryPropertyFlags.HostCoherent,
                                      _ => 0,
                                  });
        return preferredProperties;
    }

    private unsafe VkDeviceMemory AllocateMemoryFor(ByteSize size, int memoryTypeIndex, in AllocationInfo.CreateInfo allocateCreateInfo)
    {
        // Only when allocate flags are set is a VkMemoryAllocateFlagsInfo placed at the head of
        // the pNext chain with the caller's chain after it; otherwise the caller's Next goes in
        // directly.
        if (allocateCreateInfo.AllocateFlags != 0)
        {
            var memoryAllocateFlagsInfo = new VkMemoryAllocateFlagsInfo
            {
                Flags = allocateCreateInfo.AllocateFlags,
                Next = allocateCreateInfo.Next,
            };

            // The flags struct lives on the stack, which works because AllocateMemory reads the
            // chain during the call.
            return this.AllocateMemory(new()
            {
                AllocationSize = size,
                MemoryTypeIndex = memoryTypeIndex,
                Next = &memoryAllocateFlagsInfo,
            }, VkAllocator);
        }
        else
        {
            return this.AllocateMemory(new()
            {
                AllocationSize = size,
                MemoryTypeIndex = memoryTypeIndex,
                Next = allocateCreateInfo.Next,
            }, VkAllocator);
        }
    }
    
    public ImageAllocationInfo AllocateImage(in string name, in VkImageCreateInfo imageCreateInfo, in AllocationInfo.CreateInfo allocateCreateInfo)
    {
        // The image is created first because its memory requirements come from the image itself.
        var image = this.CreateImage(imageCreateInfo, VkAllocator);
        var memoryRequirements = this.GetImageMemoryRequirements(image);
        
        // Chooses among the types allowed by MemoryTypeBits, passing required and preferred
        // properties separately.
        var memoryTypeIndex = PhysicalDevice.FindMemoryType(memoryRequirements.MemoryTypeBits,
            allocateCreateInfo.RequiredProperties, 
            GetPreferredProperties(allocateCreateInfo));
        // Each image gets its own block of exactly the required size bound at offset zero, which
        // is why AllocOffset is zero.
        var deviceMemory = AllocateMemoryFor((ByteSize)memoryRequirements.Size, memoryTypeIndex, allocateCreateInfo);
        this.BindImageMemory(image, deviceMemory, ByteSize.Zero);
        
        // Records what FreeAllocation later needs: the image, its memory and the allocator that
        // owns them.
        var imageInfo = new ImageAllocationInfo()
        {
            Image = image,
            Extent = imageCreateInfo.Extent,
            Format = imageCreateInfo.Format,
            MipLevels = imageCreateInfo.MipLevels,
            ArrayLayers = imageCreateInfo.ArrayLayers,
            MemAllocationInfo = new AllocationInfo
            {
                Allocator = this,
                Memory = deviceMemory,
                AllocOffset = ByteSize.Zero,
                AllocSize = (ByteSize)memoryRequirements.Size,
                MemoryTypeIndex = memoryTypeIndex,
            },
        };

        _ = name.Length;

        return imageInfo;
    }

    public void FreeAllocation(in ImageAllocationInfo inAllocation)
    {
        // An allocation without memory is ignored rather than treated as an error.
        if (inAllocation.MemAllocationInfo.Memory.IsNull()) return;
        if (inAllocation.MemAllocationInfo.Allocator is null)
            throw new InvalidOperationException("Tried to free memory but allocator was null. Who allocated this?");
        // Refuses allocations recorded as made by any other allocator.
        if (inAllocation.MemAllocationInfo.Allocator != this)
            throw new InvalidOperationException("Allocation was not made from this allocator.");
        
        // Destroys the image before freeing the memory bound to it.
        this.DestroyImage(inAllocation.Image, VkAllocator);
        this.FreeMemory(inAllocation.MemAllocationInfo.Memory, VkAllocator);
    }

    public unsafe void FreeAllocation(in BufferAllocationInfo inAllocation)
    {
        if (inAllocation.AllocationInfo.Memory.IsNull()) return;
        if (inAllocation.AllocationInfo.Allocator is null)
            throw new InvalidOperationException("Tried to free memory but allocator was null. Who allocated this?");
        if (inAllocation.AllocationInfo.Allocator != this)
            throw new InvalidOperationException("Allocation was not made from this allocator.");
        
        // AllocHandle holds the BufferAllocationHandle pointer created in AllocateBuffer.
        var handle = (BufferAllocationHandle*)inAllocation.AllocationInfo.AllocHandle;
        if (handle == null)
            throw new InvalidOperationException("Allocation handle is null.");
        // Freeing is refused while any map call is still unreleased.
        if (handle->RefCount != 0)
            throw new InvalidOperationException("Memory is still mapped. Unmap the memory before freeing it.");
            
        this.DestroyBuffer(inAllocation.VkBuffer, VkAllocator);
        this.FreeMemory(inAllocation.AllocationInfo.Memory, VkAllocator);
        
        // The tracking handle is released last, after the Vulkan objects are gone.
        Mem.Free(handle);
    }
    
    public unsafe BufferAllocationInfo AllocateBuffer(in string name, in VkBufferCreateInfo bufferCreateInfo, in AllocationInfo.CreateInfo allocateCreateInfo)
    {
        var buffer = this.CreateBuffer(bufferCreateInfo, VkAllocator);
        var memoryRequirements = this.GetBufferMemoryRequirements(buffer);
        
        var memoryTypeIndex = PhysicalDevice.FindMemoryType(memoryRequirements.MemoryTypeBits,
            allocateCreateInfo.RequiredProperties, 
            GetPreferredProperties(allocateCreateInfo));
        // The block has the size Vulkan requires, which may exceed bufferCreateInfo.Size because
        // of alignment.
        var deviceMemory = AllocateMemoryFor((ByteSize)memoryRequirements.Size, memoryTypeIndex, allocateCreateInfo);
        this.BindBufferMemory(buffer, deviceMemory, ByteSize.Zero);
        
        _ = name.Length;

        // Zeroed, so a new buffer starts with RefCount 0 and an empty Key; this allocation owns it
        // and FreeAllocation releases it.
        var bufferAllocationHandle = Mem.AllocZeroed<BufferAllocationHandle>();
        // The buffer range runs from offset 0 over the requested size, while AllocSize records the
        // possibly larger size of the memory block.
        var bufferInfo = new BufferAllocationInfo(buffer, ByteSize.Zero, (ByteSize)bufferCreateInfo.Size, bufferCreateInfo.Usage, new AllocationInfo()
        {
            Allocator = this,
            Memory = deviceMemory,
            AllocOffset = ByteSize.Zero,
            AllocSize = (ByteSize)memoryRequirements.Size,
            MemoryTypeIndex = memoryTypeIndex,
            AllocHandle = (nint)bufferAllocationHandle,
        });

        return bufferInfo;
    }

    unsafe Ptr IAllocator.MapMemory(in AllocationMapInfo allocationMapInfo)
    {
        var allocInfo = allocationMapInfo.AllocationInfo;
        // Only allocations that received a tracking handle in AllocateBuffer can be mapped here.
        var handle = (BufferAllocationHandle*)allocationMapInfo.AllocationInfo.AllocHandle;
        if (handle == null)
            throw new InvalidOperationException("Allocation has no map-tracking handle; only buffer allocations made by this allocator can be mapped.");

        // Calling map multiple times per memory is not valid.
        void* mappedMemory;
        // A block already mapped is reused: the new region must lie inside the mapped one, the
        // count rises and the pointer returned is offset into the existing mapping; e.g. first map
        // at offset 256 returns P, a later map at offset 512 returns P + 256.
        if (handle->RefCount is not 0)
        {
            if (!allocationMapInfo.IsSubsetOf(handle->Key))
                throw new InvalidOperationException(
                    "Memory is already mapped to a different region. Unmap the memory before mapping again.");
            
            handle->RefCount++;
            return handle->Key.MapPtr.Offset(allocationMapInfo.Region.Offset - handle->Key.MapOffset);
        }
        else
        {
            // First map: maps exactly the requested region with no flags and stores it as Key, so
            // later requests are limited to that region.
            mappedMemory = this.MapMemory(allocInfo.Memory, allocationMapInfo.Region.Offset, allocationMapInfo.Region.Size, 0);
            if (mappedMemory == null) throw new InvalidOperationException("Failed to map memory.");
            handle->RefCount = 1;
            handle->Key = new(mappedMemory, allocationMapInfo.Region.Size, allocationMapInfo.Region.Offset);
            return mappedMemory;
        }
    }

    Device IAllocator.GetDevice()
    {
        return this;
    }

    /// <summary>
    /// Releases one map request; the memory is unmapped when the last one is released.
    /// </summary>
    unsafe void IAllocator.UnmapMemory(in AllocationMapInfo allocationMapInfo)
    {
        var handle = (BufferAllocationHandle*)allocationMapInfo.AllocationInfo.AllocHandle;
        if (handle == null)
            throw new InvalidOperationException("Allocation has no map-tracking handle; only buffer allocations made by this allocator can be mapped.");
        if (handle->RefCount == 0)
            throw new InvalidOperationException("Memory is not mapped.");

        // Each map call must be matched by one unmap; at zero the Vulkan mapping is released and
        // Key cleared so the next map starts fresh.
        handle->RefCount--;
        if (handle->RefCount == 0)
        {
            this.UnmapMemory(allocationMapInfo.AllocationInfo.Memory);
            handle->Key = default;
        }
    }

    /// <summary>
    /// Host allocation callbacks passed to every create, allocate, destroy and free call in this
    /// class.
    /// </summary>
    public VkAllocator VkAllocator => _vkAllocator;
}
