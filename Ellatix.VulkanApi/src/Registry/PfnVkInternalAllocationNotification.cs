/*
 * Wraps the unmanaged Cdecl callback for internal-allocation notices, whose arguments are user
 * data, size, allocation type and scope.
 */
namespace Ellatix.VulkanApi;

public readonly struct PfnVkInternalAllocationNotification
{
    public readonly unsafe delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void> Invoke;
    public unsafe PfnVkInternalAllocationNotification(delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void> handle) { Invoke = handle; }
    /// <summary>
    /// The cast only reinterprets the pointer; a pointer with the wrong signature is not detected.
    /// </summary>
    public static unsafe explicit operator PfnVkInternalAllocationNotification(PfnVkVoidFunction func) => new PfnVkInternalAllocationNotification((delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void>) func.Invoke);
}
