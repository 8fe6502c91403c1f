/*
 * Wraps a Cdecl pointer taking a command buffer, a VkQueryPool, two ints, a
 * VkStridedDeviceAddressRangeKHR pointer, a VkAddressCommandFlagsKHR and VkQueryResultFlags. The
 * return type is void, so Invoke reports no result.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdCopyQueryPoolResultsToMemoryKHR
{
    /// <summary>
    /// Copy the results of queries in a query pool to a device memory region
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkStridedDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, VkQueryResultFlags, void> Invoke;

    public unsafe VkCmdCopyQueryPoolResultsToMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkStridedDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, VkQueryResultFlags, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The six parameter types and the void return in this cast must match the native function
    /// argument for argument, since no check is made.
    /// </summary>
    public static unsafe explicit operator VkCmdCopyQueryPoolResultsToMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkQueryPool, int, int, VkStridedDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, VkQueryResultFlags, void>)func.Invoke);
}
