namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the function pointer.
/// <br/>
/// <code>
/// VkResult vkGetAccelerationStructureOpaqueCaptureDescriptorDataEXT(
///     VkDevice                                    device,
///     const VkAccelerationStructureCaptureDescriptorDataInfoEXT* pInfo,
///     void*                                       pData)
/// </code>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/vkGetAccelerationStructureOpaqueCaptureDescriptorDataEXT.html">
/// Vulkan documentation
/// </see>
/// </summary>
public readonly unsafe struct VkGetAccelerationStructureOpaqueCaptureDescriptorDataEXT(
    delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCaptureDescriptorDataInfoEXT*, void*, VkResult> handle
)
{
    /// <summary>
    /// The info pointer is read and the void pointer is written by the driver. Success is reported
    /// only through the returned VkResult.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCaptureDescriptorDataInfoEXT*, void*, VkResult> Invoke = handle;

    /// <summary>
    /// Reinterprets the address unchecked. A signature mismatch corrupts the call silently rather
    /// than throwing.
    /// </summary>
    public static unsafe explicit operator VkGetAccelerationStructureOpaqueCaptureDescriptorDataEXT(PfnVkVoidFunction func)
    {
        return new((delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCaptureDescriptorDataInfoEXT*, void*, VkResult>)func.Invoke);
    }
}
