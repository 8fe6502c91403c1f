/*
 * Exception for misuse of a descriptor pool rather than lack of room, carrying the pool it came
 * from; each static factory builds the message for one case that DescriptorPoolEx detects.
 */
using System;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Derives from InvalidOperationException, so handlers for that type also catch these.
/// </summary>
public class DescriptorPoolInvalidOperationException(DescriptorPoolEx pool, string message) : InvalidOperationException(message)
{
    public DescriptorPoolEx Pool = pool;
    
    public static DescriptorPoolInvalidOperationException BadFreeOperation(DescriptorPoolEx pool)
        => new DescriptorPoolInvalidOperationException(pool,
            "Tried to free sets from a pool that was not created with the 'FreeDescriptorSet' flag");

    public static DescriptorPoolInvalidOperationException FreeInvalidDescriptorSet(DescriptorPoolEx pool, VkDescriptorSet descriptorSet) 
        => new DescriptorPoolInvalidOperationException(pool,
            "Tried to free a descriptor set that was not allocated from this pool");

    public static DescriptorPoolInvalidOperationException DescriptorTypeNotFound(DescriptorPoolEx pool, VkDescriptorType type)
        => new DescriptorPoolInvalidOperationException(pool,
            $"Tried to allocate descriptor of type '{type}' that was never allocated for this pool");
}
