namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetDeviceSubpassShadingMaxWorkgroupSizeHUAWEI(
///     VkDevice                                    device,
///     VkRenderPass                                renderpass,
///     VkExtent2D*                                 pMaxWorkgroupSize)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetDeviceSubpassShadingMaxWorkgroupSizeHUAWEI.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetDeviceSubpassShadingMaxWorkgroupSizeHUAWEI(
    delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, VkResult> handle
)
{
    /// <summary>
    /// The driver writes the extent through the VkExtent2D pointer. Read it only after checking the
    /// returned VkResult.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address without validation, so a null pointer fails only on call.
    /// </summary>
    public static unsafe explicit operator VkGetDeviceSubpassShadingMaxWorkgroupSizeHUAWEI(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, VkResult>)func.Invoke);
    }
}
