/*
 * Wraps a Vulkan descriptor pool and keeps a managed mirror of its capacity, so a request that
 * would not fit throws a descriptive exception before Vulkan is called. The constructor copies
 * each requested pool size into PoolSizes with its remaining count equal to its initial count,
 * then creates the native pool. Allocating and freeing both pass through TryAllocateFromLayouts,
 * which checks the set count, debits each descriptor type on a scratch copy and commits only when
 * every layout fits. Freeing runs that same path with a multiplier of -1 to credit counts back,
 * using MappedDescriptorSets to find each set's layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix.Pointers.Extensions;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// A DescriptorPool maintains a pool of descriptors, from which descriptor sets are allocated.
/// Descriptor pools are externally synchronized, meaning that the application must not allocate and/or free
/// descriptor sets from the same pool in multiple threads simultaneously.
/// </summary>
public partial class DescriptorPoolEx : VulkanHandleWrapper<VkDescriptorPool, VkEmptyTable>, IDisposable
{
    /// <summary>
    /// Managed form of VkDescriptorPoolCreateInfo; being a ref struct lets it hold the PoolSizes
    /// span, and DescriptorPoolCreateInfo converts to and from the native struct.
    /// </summary>
    public ref struct CreateInfo
    {
        public unsafe void* Next;
        public int MaxSets;
        public VkDescriptorPoolCreateFlags Flags;
        public Span<VkDescriptorPoolSize> PoolSizes;

        public unsafe VkDescriptorPoolCreateInfo DescriptorPoolCreateInfo
        {
            get => new VkDescriptorPoolCreateInfo
            {
                Flags = Flags,
                MaxSets = MaxSets,
                Next = Next,
                PoolSizes = PoolSizes.AsPointer<VkDescriptorPoolSize>(),
                PoolSizeCount = PoolSizes.Length
            };
            set
            {
                Next = value.Next;
                Flags = value.Flags;
                MaxSets = value.MaxSets;
                // Rebuilds the span over the native array rather than copying its elements.
                PoolSizes = new Span<VkDescriptorPoolSize>(value.PoolSizes, value.PoolSizeCount);
            }
        }
    }
    
    /// <summary>
    /// InitialCount is the amount requested at creation; RemainingCount goes down on allocation and
    /// back up on free.
    /// </summary>
    public record struct PoolSize(VkDescriptorType Type, int InitialCount, int RemainingCount);
    public readonly PoolSize[] PoolSizes;
    /// <summary>
    /// Maps each live set allocated through this wrapper to its layout, which is what tells a free
    /// how much to credit back.
    /// </summary>
    public readonly Dictionary<VkDescriptorSet, DescriptorSetLayoutEx> MappedDescriptorSets;
    private readonly VkAllocator _allocator;

    public Device Device { get; }
    public int MaxSets { get; }
    public int RemainingSets { get; private set; }
    public VkDescriptorPoolCreateFlags Flags { get; }

    public VkDescriptorPool Handle { get; init; }

    internal DescriptorPoolEx(Device device, CreateInfo createInfo, VkAllocator allocator)
    {
        Device = device;
        MaxSets = createInfo.MaxSets;
        RemainingSets = MaxSets;
        Flags = createInfo.Flags;
        _allocator = allocator;
        PoolSizes = new PoolSize[createInfo.PoolSizes.Length];
        for (int i = 0; i < createInfo.PoolSizes.Length; i++)
        {
            PoolSizes[i] = new PoolSize(createInfo.PoolSizes[i].Type, createInfo.PoolSizes[i].DescriptorCount, createInfo.PoolSizes[i].DescriptorCount);
        }

        Handle = device.CreateDescriptorPool(createInfo.DescriptorPoolCreateInfo, allocator);
        // Sized to MaxSets because the pool cannot hold more live sets than that.
        MappedDescriptorSets = new Dictionary<VkDescriptorSet, DescriptorSetLayoutEx>(MaxSets);
    }

    internal unsafe VkDescriptorSet AllocateDescriptorSet(DescriptorSetLayoutEx layout)
    {
        // Reserves one set and the layout's descriptors first; if they don't fit this throws and
        // Vulkan is never called.
        TryAllocateFromLayouts(new[] { layout });
        
        var pSetLayout = layout.Handle;
        VkDescriptorSet descriptorSet;
        // Allocates exactly one set from the native pool into the local descriptorSet.
        Device.AllocateDescriptorSets(new()
        {
            DescriptorPool = Handle,
            DescriptorSetCount = 1,
            SetLayouts = &pSetLayout,
        }, new(&descriptorSet, 1));

        // Dictionary.Add throws if this handle is already a key.
        MappedDescriptorSets.Add(descriptorSet, layout);

        return descriptorSet;
    }
    
    /// <summary>
    /// Checks and debits capacity for every layout counted multiplier times; e.g. 2 layouts with
    /// multiplier 3 need 6 sets. A negative multiplier credits instead: required amounts turn
    /// negative, so the less-than checks cannot trip and each subtraction adds back.
    /// </summary>
    protected void TryAllocateFromLayouts(Span<DescriptorSetLayoutEx> layouts, int multiplier = 1)
    {
        int nbRequiredSets = layouts.Length * multiplier;
        if (RemainingSets < nbRequiredSets)
        {
            throw DescriptorPoolOutOfMemoryException.OutOfSets(this, nbRequiredSets);
        }

        // Works on a stack copy so that if a type runs short partway, the exception leaves
        // PoolSizes unchanged; the copy is written back only once every layout fit.
        Span<PoolSize> tempSizes = stackalloc PoolSize[PoolSizes.Length];
        PoolSizes.CopyTo(tempSizes);

        foreach (var layout in layouts)
        {
            TryAllocateFromLayout(tempSizes, layout, multiplier);
        }
        tempSizes.CopyTo(PoolSizes);

        // With one layout and multiplier -1 this is RemainingSets -= -1, returning the set.
        RemainingSets -= nbRequiredSets;
    }
    
    private void TryAllocateFromLayout(Span<PoolSize> poolSizes, DescriptorSetLayoutEx layout, int multiplier)
    {
        // Each (type, count) pair of the layout costs count × multiplier descriptors of that type.
        foreach (var (type, count) in layout.Descriptors)
        {
            TryAllocateDescriptors(poolSizes, type, count * multiplier);
        }
    }
    
    private void TryAllocateDescriptors(Span<PoolSize> poolSizes,
        VkDescriptorType type, int required)
    {
        // Linear search for the entry of this type; only the first match is debited.
        for (int i = 0; i < poolSizes.Length; i++)
        {
            if (poolSizes[i].Type == type)
            {
                if (poolSizes[i].RemainingCount < required)
                {
                    throw DescriptorPoolOutOfMemoryException.OutOfDescriptors(this, type, required);
                }

                poolSizes[i].RemainingCount -= required;
                return;
            }
        }

        // Reached when the pool was created with no entry for this type.
        throw DescriptorPoolInvalidOperationException.DescriptorTypeNotFound(this, type);
    }

    internal void FreeDescriptorSets(Span<VkDescriptorSet> descriptorSets)
    {
        // Vulkan only lets sets be freed individually from pools created with FreeDescriptorSet,
        // so this is checked before any counts change.
        if ((Flags & VkDescriptorPoolCreateFlags.FreeDescriptorSet) == 0)
            throw DescriptorPoolInvalidOperationException.BadFreeOperation(this);

        foreach (var set in descriptorSets)
        {
            if (!MappedDescriptorSets.TryGetValue(set, out var layout))
                throw DescriptorPoolInvalidOperationException.FreeInvalidDescriptorSet(this, set);

            // Wraps the one layout in a single-element span over the local and credits it back
            // with multiplier -1.
            TryAllocateFromLayouts(new Span<DescriptorSetLayoutEx>(ref layout), -1);
            MappedDescriptorSets.Remove(set);
        }

        // The native free runs once for the whole batch, after every set has been credited and
        // unmapped.
        Device.FreeDescriptorSetsInternal(Handle, descriptorSets);
    }
    
    /// <summary>
    /// Drops the bookkeeping and destroys the native pool with the allocator it was created with;
    /// Vulkan releases the pool's sets along with it.
    /// </summary>
    public void Dispose()
    {
        MappedDescriptorSets.Clear();
        Device.DestroyDescriptorPool(Handle, _allocator);
    }

    public bool IsNull() => Handle.IsNull();

    public VkObjectType VkObjectType => Handle.VkObjectType;

    public nint VkHandle => Handle.VkHandle;

    /// <summary>
    /// Lets the wrapper be passed wherever a raw VkDescriptorPool is expected.
    /// </summary>
    public static implicit operator VkDescriptorPool(DescriptorPoolEx descriptorPool) => descriptorPool.Handle;
}

/// <summary>
/// Device-style entry points that forward each call to the pool, which does the bookkeeping.
/// </summary>
public static class DescriptorPoolExExtensions
{
    public static DescriptorPoolEx CreateDescriptorPool(this Device device, DescriptorPoolEx.CreateInfo createInfo, VkAllocator allocator = null) 
        => new(device, createInfo, allocator);

    public static VkDescriptorSet AllocateDescriptorSet(this Device inDevice, DescriptorPoolEx inDescriptorPool, DescriptorSetLayoutEx inDescriptorSetLayout)
        => inDescriptorPool.AllocateDescriptorSet(inDescriptorSetLayout);
    public static void AllocateDescriptorSets(this Device inDevice, DescriptorPoolEx inDescriptorPool, Span<DescriptorSetLayoutEx> inDescriptorSetLayouts, Span<VkDescriptorSet> outDescriptorSets)
        => inDescriptorPool.AllocateDescriptorSets(inDescriptorSetLayouts, outDescriptorSets);
    public static void AllocateDescriptorSets(this Device inDevice, DescriptorPoolEx inDescriptorPool, DescriptorSetLayoutEx inDescriptorSetLayout, Span<VkDescriptorSet> outDescriptorSets)
        => inDescriptorPool.AllocateDescriptorSets(inDescriptorSetLayout, outDescriptorSets);

    
    /// <summary>
    /// Wraps the single handle in a one-element span over the parameter.
    /// </summary>
    public static void FreeDescriptorSet(this Device inDevice, DescriptorPoolEx inDescriptorPool, VkDescriptorSet inDescriptorSet)
        => inDescriptorPool.FreeDescriptorSets(new Span<VkDescriptorSet>(ref inDescriptorSet));
    public static void FreeDescriptorSets(this Device inDevice, DescriptorPoolEx inDescriptorPool, Span<VkDescriptorSet> inDescriptorSets)
        => inDescriptorPool.FreeDescriptorSets(inDescriptorSets);
}
