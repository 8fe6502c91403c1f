namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderAtomicFloat16VectorFeaturesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ShaderFloat16VectorAtomics;

    public unsafe VkPhysicalDeviceShaderAtomicFloat16VectorFeaturesNV()
    {
        this.Next = default;
        this.ShaderFloat16VectorAtomics = default;
        this.sType = VkStructureType.PhysicalDeviceShaderAtomicFloat16VectorFeaturesNV;
    }
}
