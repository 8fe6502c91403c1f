using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Holds a native entry point for destroying an image. The function pointer is called directly, so
/// a null or wrong-signature address fails only when Invoke is called.
/// </summary>
public readonly struct VkDestroyImage
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyImage(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyImage(PfnVkVoidFunction func)
    {
        // The cast does not check the address, so the signature here must match the loaded
        // function exactly.
        return new VkDestroyImage((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkAllocationCallbacks*, void>)func.Invoke);
    }
}
