using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps resetting an event from the host. The returned VkResult reports whether the call
/// succeeded.
/// </summary>
public readonly struct VkResetEvent
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkResetEvent(delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkResetEvent(PfnVkVoidFunction func)
    {
        // No checks are made on the loaded address, so a wrong signature corrupts the call.
        return new VkResetEvent((delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult>)func.Invoke);
    }
}
