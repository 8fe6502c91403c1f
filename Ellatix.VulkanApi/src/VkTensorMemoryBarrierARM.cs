/*
 * Mirrors the Vulkan barrier for one tensor, ordering source stages and accesses before
 * destination ones and optionally moving ownership between queue families.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorMemoryBarrierARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkTensorMemoryBarrierARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorMemoryBarrierARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Stage and access masks are 64-bit flag sets of eight bytes each, filling offsets 16 to 47.
    /// </summary>
    [FieldOffset(16)] public VkPipelineStageFlags2 SrcStageMask = VkPipelineStageFlags2.None;
    [FieldOffset(24)] public VkAccessFlags2 SrcAccessMask = VkAccessFlags2.None;
    [FieldOffset(32)] public VkPipelineStageFlags2 DstStageMask = VkPipelineStageFlags2.None;
    [FieldOffset(40)] public VkAccessFlags2 DstAccessMask = VkAccessFlags2.None;
    /// <summary>
    /// Both indices default to zero, which names family zero; when no ownership transfer is meant,
    /// both must name the same family or the Vulkan ignored value.
    /// </summary>
    [FieldOffset(48)] public int SrcQueueFamilyIndex = 0;
    [FieldOffset(52)] public int DstQueueFamilyIndex = 0;
    [FieldOffset(56)] public VkTensorARM Tensor = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorMemoryBarrierARM" />. </summary>
    public unsafe VkTensorMemoryBarrierARM()
    {
    }
    #pragma warning restore CS8618
}
