/*
 * Holds a Cdecl function pointer taking a device and pointers to a
 * VkAccelerationStructureCreateInfo2KHR, a VkAllocationCallbacks and a VkAccelerationStructureKHR
 * that receives the new handle. It returns a VkResult for the caller to check.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCreateAccelerationStructure2KHR
{
    /// <summary>
    /// Create a new acceleration structure object
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfo2KHR*, VkAllocationCallbacks*, VkAccelerationStructureKHR*, VkResult> Invoke;

    public unsafe VkCreateAccelerationStructure2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfo2KHR*, VkAllocationCallbacks*, VkAccelerationStructureKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// Unlike the command wrappers, this one returns VkResult, so the cast must match that return
    /// type too.
    /// </summary>
    public static unsafe explicit operator VkCreateAccelerationStructure2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAccelerationStructureCreateInfo2KHR*, VkAllocationCallbacks*, VkAccelerationStructureKHR*, VkResult>)func.Invoke);
}
