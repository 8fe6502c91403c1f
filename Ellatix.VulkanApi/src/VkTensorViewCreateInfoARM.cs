/*
 * Mirrors the Vulkan structure for creating a view of an existing tensor, giving creation flags,
 * the source tensor and the format the view reads it as.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorViewCreateInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkTensorViewCreateInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorViewCreateInfoARM;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public VkTensorViewCreateFlagsARM Flags = default;
    [FieldOffset(24)] public VkTensorARM Tensor = default;
    /// <summary>
    /// Format starts undefined; bytes 36 to 39 are padding up to the declared 40.
    /// </summary>
    [FieldOffset(32)] public VkFormat Format = VkFormat.Undefined;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorViewCreateInfoARM" />. </summary>
    public unsafe VkTensorViewCreateInfoARM()
    {
    }
    #pragma warning restore CS8618
}
