/*
 * Mirrors the Vulkan structure that names the tensor whose opaque descriptor capture data is
 * requested, with the usual tag and extension chain header.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorCaptureDescriptorDataInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkTensorCaptureDescriptorDataInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorCaptureDescriptorDataInfoARM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Defaults to a null handle; set it to a live tensor before the structure is passed on.
    /// </summary>
    [FieldOffset(16)] public VkTensorARM Tensor = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorCaptureDescriptorDataInfoARM" />. </summary>
    public unsafe VkTensorCaptureDescriptorDataInfoARM()
    {
    }
    #pragma warning restore CS8618
}
