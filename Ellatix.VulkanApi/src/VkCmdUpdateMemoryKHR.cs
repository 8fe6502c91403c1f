/*
 * Wraps a Cdecl pointer taking a command buffer, a VkDeviceAddressRangeKHR pointer, a
 * VkAddressCommandFlagsKHR, a ByteSize64 and an untyped void pointer to host data, and returning
 * nothing.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdUpdateMemoryKHR
{
    /// <summary>
    /// Update device memory from host memory
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, ByteSize64, void*, void> Invoke;

    public unsafe VkCmdUpdateMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, ByteSize64, void*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// As with the other wrappers, func is reinterpreted without verifying this five-parameter
    /// signature.
    /// </summary>
    public static unsafe explicit operator VkCmdUpdateMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddressRangeKHR*, VkAddressCommandFlagsKHR, ByteSize64, void*, void>)func.Invoke);
}
