namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkGetDescriptorSetLayoutBindingOffsetEXT(
///     VkDevice                                    device,
///     VkDescriptorSetLayout                       layout,
///     uint32_t                                    binding,
///     VkDeviceSize*                               pOffset)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetDescriptorSetLayoutBindingOffsetEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetDescriptorSetLayoutBindingOffsetEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, int, ByteSize64*, void> handle
)
{
    /// <summary>
    /// The binding index is a C# int standing in for uint32_t. Values above int.MaxValue must be
    /// passed as their negative bit pattern, for example 0x80000000 as int.MinValue.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, int, ByteSize64*, void> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without any check. A null or mismatched address crashes at the
    /// call, not here.
    /// </summary>
    public static unsafe explicit operator VkGetDescriptorSetLayoutBindingOffsetEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, int, ByteSize64*, void>)func.Invoke);
    }
}
