/*
 * Wraps an allocated buffer as a disposable value. The internal constructor asks an
 * IBufferAllocator to allocate the buffer from a CreateInfo, the public constructor adopts an
 * existing BufferAllocationInfo, and Dispose returns the allocation to the same allocator.
 * CreateInfo is a flat ref struct whose two properties pack its fields into a VkBufferCreateInfo
 * and an AllocationInfo.CreateInfo, or unpack them. CreateBuffer is the public entry point for
 * building one from an allocator.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public readonly struct BufferEx : IDisposable, INullable, IMappable, IBindBuffer
{
    public readonly IBufferAllocator Allocator;
    public readonly BufferAllocationInfo BufferAllocationInfo;

    public ByteSize BufferSize => BufferAllocationInfo.BufferSize;
    public ByteSize BindOffset => BufferAllocationInfo.BufferOffset;
    public VkBufferUsageFlags Usage => BufferAllocationInfo.Usage;

    /// <summary>
    /// Allocation happens here, so every BufferEx built through CreateBuffer already holds memory
    /// that Dispose must free.
    /// </summary>
    internal BufferEx(IBufferAllocator allocator, CreateInfo createInfo)
    {
        Allocator = allocator;
        BufferAllocationInfo = allocator.AllocateBuffer(createInfo.Name, createInfo.BufferCreateInfo, createInfo.AllocationInfo);
    }

    public BufferEx(BufferAllocationInfo allocationInfo)
    {
        BufferAllocationInfo = allocationInfo;
        // The explicit cast throws InvalidCastException if the allocation's allocator does not
        // implement IBufferAllocator.
        Allocator = (IBufferAllocator)allocationInfo.AllocationInfo.Allocator;
    }

    public void Dispose()
    {
        Allocator.FreeAllocation(BufferAllocationInfo);
    }
    
    public VkBuffer VkBuffer => BufferAllocationInfo.VkBuffer;
    public VkDeviceMemory VkDeviceMemory => BufferAllocationInfo.AllocationInfo.Memory;

    /// <summary>
    /// Gets the device from the allocator and asks Vulkan for the buffer's address; Vulkan requires
    /// the buffer to have been created with shader device address usage.
    /// </summary>
    public VkDeviceAddress GetDeviceAddress()
    {
        var device = Allocator.GetDevice();
        var bufferDeviceAddressInfo = new VkBufferDeviceAddressInfo { Buffer = VkBuffer };
        return device.GetBufferDeviceAddress(ref bufferDeviceAddressInfo);
    }
    
    public BufferPartitionInfo AsPartition()
    {
        // A default BufferEx has a null VkBuffer, so this throws rather than describing a
        // partition over no buffer.
        if (IsNull())
            throw new NullReferenceException(nameof(VkBuffer));
        
        return BufferPartitionInfo.FullPartition(BufferAllocationInfo);
    }
    
    /// <summary>
    /// Lets a BufferEx be passed wherever a BufferPartitionInfo is expected, with the same throw on
    /// a null buffer.
    /// </summary>
    public static implicit operator BufferPartitionInfo(BufferEx buffer) => buffer.AsPartition();
    public bool IsNull() => VkBuffer.IsNull();
    AllocationInfo IMappable.AllocationInfo => BufferAllocationInfo.AllocationInfo;
    ByteSize IMappable.MapSize => BufferSize;
    /// <summary>
    /// Maps relative to the buffer, so offset is zero, unlike BufferAllocationInfo, whose map
    /// offset is BufferOffset.
    /// </summary>
    ByteSize IMappable.MapOffset => ByteSize.Zero;

    /// <summary>
    /// A ref struct lives only on the stack, so it can carry the raw queue family pointer but
    /// cannot be stored in a class field.
    /// </summary>
    public ref struct CreateInfo
    {
        public required string Name;
        
        // VkBufferCreateInfo
        public VkBufferCreateFlags BufferFlags;
        public ByteSize BufferSize;
        public VkBufferUsageFlags BufferUsage;
        public VkSharingMode BufferSharingMode;
        public int BufferQueueFamilyIndexCount;
        /// <summary>
        /// Handed straight to VkBufferCreateInfo, so the indices it points to must stay valid until
        /// the buffer is allocated.
        /// </summary>
        public unsafe int* BufferQueueFamilyIndices;

        private Ptr bufferNext;
        public Ptr BufferNext { readonly get => bufferNext; set => bufferNext = value; }

        // AllocationInfo.CreateInfo
        public MemoryPreference AllocPreference;
        public VkMemoryPropertyFlags AllocRequiredProperties;
        public VkMemoryPropertyFlags AllocPreferredProperties;
        public float AllocPriority;

        private Ptr allocNext;
        public Ptr AllocNext { readonly get => allocNext; set => allocNext = value; }

        public VkMemoryAllocateFlags AllocFlags;

        public unsafe VkBufferCreateInfo BufferCreateInfo
        {
            // Built fresh on each read: the size becomes ByteSize64 and the next-chain Ptr a raw
            // pointer.
            get => new()
            {
                Flags = BufferFlags,
                Size = (ByteSize64)BufferSize,
                Usage = BufferUsage,
                SharingMode = BufferSharingMode,
                QueueFamilyIndexCount = BufferQueueFamilyIndexCount,
                QueueFamilyIndices = BufferQueueFamilyIndices,
                Next = (void*)BufferNext,
            };
            set
            {
                BufferFlags = value.Flags;
                BufferSize = (ByteSize)value.Size;
                BufferUsage = value.Usage;
                BufferSharingMode = value.SharingMode;
                BufferQueueFamilyIndexCount = value.QueueFamilyIndexCount;
                BufferQueueFamilyIndices = value.QueueFamilyIndices;
                BufferNext = (Ptr)value.Next;
            }
        }
        
        /// <summary>
        /// Maps the Alloc-prefixed fields one for one onto the allocation request, including
        /// AllocateFlags.
        /// </summary>
        public AllocationInfo.CreateInfo AllocationInfo
        {
            get => new()
            {
                Preference = AllocPreference,
                RequiredProperties = AllocRequiredProperties,
                PreferredProperties = AllocPreferredProperties,
                Priority = AllocPriority,
                Next = AllocNext,
                AllocateFlags = AllocFlags,
            };
            set
            {
                AllocPreference = value.Preference;
                AllocRequiredProperties = value.RequiredProperties;
                AllocPreferredProperties = value.PreferredProperties;
                AllocPriority = value.Priority;
                AllocNext = value.Next;
                AllocFlags = value.AllocateFlags;
            }
        }
    }
}

public static class BufferExExtensions
{
    /// <summary>
    /// The caller owns the result and must Dispose it to free the buffer.
    /// </summary>
    public static BufferEx CreateBuffer(this IBufferAllocator allocator, BufferEx.CreateInfo createInfo) => new(allocator, createInfo);
}
