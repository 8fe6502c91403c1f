using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps finishing command buffer recording. The returned VkResult reports whether recording ended
/// successfully.
/// </summary>
public readonly struct VkEndCommandBuffer
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkEndCommandBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkEndCommandBuffer(PfnVkVoidFunction func)
    {
        // No validation is done here, so a null address fails only on invocation.
        return new VkEndCommandBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResult>)func.Invoke);
    }
}
