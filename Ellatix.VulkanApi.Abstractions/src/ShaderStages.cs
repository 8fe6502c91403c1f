using System;
using Ellatix.Collections;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Owns a pipeline's shader modules: the contiguous shader stage array and the modules behind it.
/// </summary>
public class ShaderStages : IDisposable
{
    private Device _device;
    private VkAllocator _allocator;
    private readonly NativeList<VkPipelineShaderStageCreateInfo> _stages;

    /// <summary>
    /// Takes ownership of the given stages and the shader modules they reference.
    /// </summary>
    /// <param name="inDevice">The device that owns the shader modules.</param>
    /// <param name="inStages">The stage descriptors to own; the caller's span is copied.</param>
    /// <param name="allocator">The allocator used when destroying the modules.</param>
    public ShaderStages(
        Device inDevice,
        Span<VkPipelineShaderStageCreateInfo> inStages,
        VkAllocator allocator)
    {
        _device = inDevice;
        _allocator = allocator;
        // Copies the span into native memory so the stage array outlives the caller's buffer and
        // has a stable pointer.
        _stages = new NativeList<VkPipelineShaderStageCreateInfo>(inStages);
    }

    /// <summary>
    /// Count of shader stages.
    /// </summary>
    public int Count => (int)_stages.Count;

    /// <summary>
    /// The stage at an index, in creation order.
    /// </summary>
    public ref VkPipelineShaderStageCreateInfo this[int index] => ref _stages[index];

    /// <summary>
    /// Frees every owned shader module. Call only once the pipelines building and using them are destroyed.
    /// </summary>
    public void Dispose()
    {
        // An empty list means nothing to destroy, which also makes a second Dispose do nothing.
        if (Count == 0)
            return;

        for (int i = 0; i < Count; i++)
            VkDeviceExtensions.DestroyShaderModule(_device, _stages[i].Module, _allocator);

        // Count is zeroed so modules are not destroyed twice.
        _stages.Count = 0;
    }

    /// <summary>
    /// Pointer to the first element in the array of shader stages.
    /// </summary>
    public static unsafe implicit operator VkPipelineShaderStageCreateInfo*(ShaderStages inValue)
        => (VkPipelineShaderStageCreateInfo*)inValue._stages.Ptr;

    /// <summary>
    /// Pointer to a stage at an arbitrary index.
    /// </summary>
    /// <param name="inStages">The stage collection.</param>
    /// <param name="inValue">The index.</param>
    public static unsafe VkPipelineShaderStageCreateInfo* operator +(ShaderStages inStages, int inValue)
    {
        // Only the upper bound is checked; the index is added directly to the base pointer.
        if (inStages.Count <= inValue)
            throw new ArgumentOutOfRangeException(nameof(inValue));

        return (VkPipelineShaderStageCreateInfo*)inStages + inValue;
    }

    /// <summary>
    /// Every stage from the given index on.
    /// </summary>
    public Span<VkPipelineShaderStageCreateInfo> Slice(int start)
    {
        return _stages.Slice(start);
    }

    /// <summary>
    /// A range of stages.
    /// </summary>
    public Span<VkPipelineShaderStageCreateInfo> Slice(int start, int length)
    {
        return _stages.Slice(start, length);
    }
}
