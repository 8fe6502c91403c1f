using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps querying an event. Its state comes back as the VkResult value itself rather than through
/// an output pointer.
/// </summary>
public readonly struct VkGetEventStatus
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkGetEventStatus(delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkGetEventStatus(PfnVkVoidFunction func)
    {
        // No validation happens here, so signature mismatches surface only at call time.
        return new VkGetEventStatus((delegate* unmanaged[Cdecl]<VkDevice, VkEvent, VkResult>)func.Invoke);
    }
}
