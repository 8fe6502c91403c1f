/*
 * Wraps a Cdecl pointer taking a command buffer, a VkDeviceAddressRangeKHR pointer, a
 * VkAddressCommandFlagsKHR and an int, and returning nothing. It is built from a loaded
 * PfnVkVoidFunction.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdFillMemoryKHR
{
    /// <summary>
    /// Fill a memory region with a fixed value
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, int, void> Invoke;

    public unsafe VkCmdFillMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No check ties func to this signature.
    /// </summary>
    public static unsafe explicit operator VkCmdFillMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, int, void>)func.Invoke);
}
