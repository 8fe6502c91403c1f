/*
 * Mirrors the Vulkan structure that names the tensor whose memory requirements are being queried.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorMemoryRequirementsInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkTensorMemoryRequirementsInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorMemoryRequirementsInfoARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Defaults to a null handle, so a real tensor must be assigned before the query.
    /// </summary>
    [FieldOffset(16)] public VkTensorARM Tensor = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorMemoryRequirementsInfoARM" />. </summary>
    public VkTensorMemoryRequirementsInfoARM()
    {
    }
    #pragma warning restore CS8618
}
