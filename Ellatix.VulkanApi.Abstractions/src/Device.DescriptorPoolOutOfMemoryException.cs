/*
 * Exception for a descriptor pool that lacks room for a request, carrying the pool in Pool; its
 * factories build a readable message from the amount requested and the pool's current counts,
 * picking wording for zero, one or many.
 */
using System;
using System.Linq;
using System.Text;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Derives from OutOfMemoryException, so handlers for that type also catch it.
/// </summary>
public class DescriptorPoolOutOfMemoryException(DescriptorPoolEx pool, string message) : OutOfMemoryException(message)
{
    public DescriptorPoolEx Pool = pool;
    
    public static DescriptorPoolOutOfMemoryException OutOfSets(DescriptorPoolEx pool, int required)
    {
        // Read before RemainingSets is lowered, so it shows what was free; e.g. required 3 with 1
        // left gives "Tried to allocate 3 new sets, but there is only 1 set remaining".
        var remainingSets = pool.RemainingSets;
        return new DescriptorPoolOutOfMemoryException(pool, new StringBuilder("Tried to allocate ")
            .Append(required == 1 ? "a new set" : $"{required} new sets")
            .Append(", but there ")
            .Append(remainingSets switch
            {
                0 => "are no sets remaining",
                1 => "is only 1 set remaining",
                _ => $"are only {remainingSets} sets remaining",
            })
            .ToString()
        );
    }

    public static DescriptorPoolOutOfMemoryException OutOfDescriptors(DescriptorPoolEx pool, VkDescriptorType type, int required)
    {
        int remainingDescriptors = 0;
        // Reads the committed PoolSizes, not the scratch copy debited during a batch; stays 0 if
        // no entry has this type.
        foreach (var descriptorPoolSize in pool.PoolSizes)
        {
            if (descriptorPoolSize.Type == type)
            {
                remainingDescriptors = descriptorPoolSize.RemainingCount;
                break;
            }
        }
        
        return new DescriptorPoolOutOfMemoryException(pool, new StringBuilder("Tried to allocate ")
            .Append(required == 1 ? "a new descriptor" : $"{required} new descriptors")
            .Append(" of type '")
            .Append(type)
            .Append("', but there ")
            .Append(remainingDescriptors switch
            {
                0 => "are no descriptors of this type remaining",
                1 => "is only 1 descriptor of this type remaining",
                _ => $"are only {remainingDescriptors} descriptors of this type remaining",
            })
            .ToString()
        );
    }

}
