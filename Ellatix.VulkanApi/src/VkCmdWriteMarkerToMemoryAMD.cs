/*
 * Holds a Cdecl function pointer taking a command buffer and a VkMemoryMarkerInfoAMD pointer,
 * built from a loaded PfnVkVoidFunction by the explicit cast.
 */
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdWriteMarkerToMemoryAMD
{
    /// <summary>
    /// Write a marker value to memory
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryMarkerInfoAMD*, void> Invoke;

    public unsafe VkCmdWriteMarkerToMemoryAMD(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryMarkerInfoAMD*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// No signature check is made on func.
    /// </summary>
    public static unsafe explicit operator VkCmdWriteMarkerToMemoryAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryMarkerInfoAMD*, void>)func.Invoke);
}
