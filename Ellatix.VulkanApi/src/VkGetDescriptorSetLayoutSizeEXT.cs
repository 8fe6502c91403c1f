namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// void vkGetDescriptorSetLayoutSizeEXT(
///     VkDevice                                    device,
///     VkDescriptorSetLayout                       layout,
///     VkDeviceSize*                               pLayoutSizeInBytes)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetDescriptorSetLayoutSizeEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetDescriptorSetLayoutSizeEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, ByteSize64*, void> handle
)
{
    /// <summary>
    /// The native side writes the layout size through the ByteSize64 pointer. That type must stay
    /// eight bytes wide, to match VkDeviceSize.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, ByteSize64*, void> Invoke = handle;

    /// <summary>
    /// Unchecked reinterpretation: the generic argument list must match the native prototype
    /// exactly, in both order and width.
    /// </summary>
    public static unsafe explicit operator VkGetDescriptorSetLayoutSizeEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, ByteSize64*, void>)func.Invoke);
    }
}
