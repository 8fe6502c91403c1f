namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkWriteMicromapsPropertiesEXT(
///     VkDevice                                    device,
///     uint32_t                                    micromapCount,
///     const VkMicromapEXT*                    pMicromaps,
///     VkQueryType                                 queryType,
///     size_t                                      dataSize,
///     void*                                       pData,
///     size_t                                      stride)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkWriteMicromapsPropertiesEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkWriteMicromapsPropertiesEXT(
    delegate* unmanaged[Cdecl]<VkDevice, int, VkMicromapEXT*, VkQueryType, nuint, void*, nuint, VkResult> handle
)
{
    /// <summary>
    /// Each stride step must fit within dataSize. For example, 4 micromaps with a stride of 8 need
    /// at least 32 bytes at the data pointer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkMicromapEXT*, VkQueryType, nuint, void*, nuint, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. The two nuint positions must stay pointer-sized to match
    /// size_t.
    /// </summary>
    public static unsafe explicit operator VkWriteMicromapsPropertiesEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, int, VkMicromapEXT*, VkQueryType, nuint, void*, nuint, VkResult>)func.Invoke);
    }
}
