using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps image view destruction. The allocation callbacks passed should match the ones used when
/// the view was created.
/// </summary>
public readonly struct VkDestroyImageView
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImageView, VkAllocationCallbacks*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkDestroyImageView(delegate* unmanaged[Cdecl]<VkDevice, VkImageView, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkDestroyImageView(PfnVkVoidFunction func)
    {
        // The address is cast as is, so the delegate signature must stay in step with the native
        // declaration.
        return new VkDestroyImageView((delegate* unmanaged[Cdecl]<VkDevice, VkImageView, VkAllocationCallbacks*, void>)func.Invoke);
    }
}
