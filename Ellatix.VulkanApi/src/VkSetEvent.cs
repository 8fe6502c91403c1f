using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps setting an event from the host. The returned VkResult reports whether the call succeeded.
/// </summary>
public readonly struct VkSetEvent
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkSetEvent(delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkSetEvent(PfnVkVoidFunction func)
    {
        // The address is reinterpreted unchecked, so the declared types must match the native
        // entry point.
        return new VkSetEvent((delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult>)func.Invoke);
    }
}
