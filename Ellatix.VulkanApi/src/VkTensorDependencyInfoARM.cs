/*
 * Mirrors the Vulkan dependency structure that hands a command an array of tensor memory barriers
 * through a count and a pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorDependencyInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkTensorDependencyInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorDependencyInfoARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Number of VkTensorMemoryBarrierARM entries at TensorMemoryBarriers; zero with a null pointer
    /// records no barriers.
    /// </summary>
    [FieldOffset(16)] public int TensorMemoryBarrierCount = 0;
    [FieldOffset(24)] public VkTensorMemoryBarrierARM* TensorMemoryBarriers = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorDependencyInfoARM" />. </summary>
    public VkTensorDependencyInfoARM()
    {
    }
    #pragma warning restore CS8618
}
