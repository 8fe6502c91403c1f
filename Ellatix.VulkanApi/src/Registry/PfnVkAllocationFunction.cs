/*
 * Wraps the unmanaged Cdecl allocation callback pointer, using the Vulkan PFN_vkAllocationFunction
 * argument types, so it can be stored and called directly.
 */
namespace Ellatix.VulkanApi;

public readonly struct PfnVkAllocationFunction
{
    public readonly unsafe delegate* unmanaged[Cdecl]<void*, nuint, nuint, VkSystemAllocationScope, void*> Invoke;
    public unsafe PfnVkAllocationFunction(delegate* unmanaged[Cdecl]<void*, nuint, nuint, VkSystemAllocationScope, void*> handle) { Invoke = handle; }
    /// <summary>
    /// The cast reinterprets the generic pointer with no check of its signature.
    /// </summary>
    public static unsafe explicit operator PfnVkAllocationFunction(PfnVkVoidFunction func) => new PfnVkAllocationFunction((delegate* unmanaged[Cdecl]<void*, nuint, nuint, VkSystemAllocationScope, void*>) func.Invoke);
}
