/*
 * Mirrors a Vulkan tensor creation extension structure that carries four unsigned wrap values in
 * Wraps, using the uint4 type from Ellatix.Numerics.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorRollingBackingCreateInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkTensorRollingBackingCreateInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorRollingBackingCreateInfoARM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Wraps takes the sixteen bytes from 16 to 31, which is why the declared size is 32.
    /// </summary>
    [FieldOffset(16)] public uint4 Wraps = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorRollingBackingCreateInfoARM" />. </summary>
    public unsafe VkTensorRollingBackingCreateInfoARM()
    {
    }
    #pragma warning restore CS8618
}
