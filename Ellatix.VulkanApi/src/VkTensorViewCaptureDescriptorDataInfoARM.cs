/*
 * Mirrors the Vulkan structure that names the tensor view whose opaque descriptor capture data is
 * requested.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorViewCaptureDescriptorDataInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkTensorViewCaptureDescriptorDataInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorViewCaptureDescriptorDataInfoARM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Defaults to a null handle; a live tensor view must be assigned before the structure is
    /// passed on.
    /// </summary>
    [FieldOffset(16)] public VkTensorViewARM TensorView = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorViewCaptureDescriptorDataInfoARM" />. </summary>
    public unsafe VkTensorViewCaptureDescriptorDataInfoARM()
    {
    }
    #pragma warning restore CS8618
}
