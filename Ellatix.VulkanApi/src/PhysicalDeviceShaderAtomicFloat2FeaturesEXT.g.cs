namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceShaderAtomicFloat2FeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 ShaderBufferFloat16Atomics;

    [FieldOffset(20)]
    public Bool32 ShaderBufferFloat16AtomicAdd;

    [FieldOffset(24)]
    public Bool32 ShaderBufferFloat16AtomicMinMax;

    [FieldOffset(28)]
    public Bool32 ShaderBufferFloat32AtomicMinMax;

    [FieldOffset(32)]
    public Bool32 ShaderBufferFloat64AtomicMinMax;

    [FieldOffset(36)]
    public Bool32 ShaderSharedFloat16Atomics;

    [FieldOffset(40)]
    public Bool32 ShaderSharedFloat16AtomicAdd;

    [FieldOffset(44)]
    public Bool32 ShaderSharedFloat16AtomicMinMax;

    [FieldOffset(48)]
    public Bool32 ShaderSharedFloat32AtomicMinMax;

    [FieldOffset(52)]
    public Bool32 ShaderSharedFloat64AtomicMinMax;

    [FieldOffset(56)]
    public Bool32 ShaderImageFloat32AtomicMinMax;

    [FieldOffset(60)]
    public Bool32 SparseImageFloat32AtomicMinMax;

    public unsafe VkPhysicalDeviceShaderAtomicFloat2FeaturesEXT()
    {
        this.Next = default;
        this.ShaderBufferFloat16Atomics = default;
        this.ShaderBufferFloat16AtomicAdd = default;
        this.ShaderBufferFloat16AtomicMinMax = default;
        this.ShaderBufferFloat32AtomicMinMax = default;
        this.ShaderBufferFloat64AtomicMinMax = default;
        this.ShaderSharedFloat16Atomics = default;
        this.ShaderSharedFloat16AtomicAdd = default;
        this.ShaderSharedFloat16AtomicMinMax = default;
        this.ShaderSharedFloat32AtomicMinMax = default;
        this.ShaderSharedFloat64AtomicMinMax = default;
        this.ShaderImageFloat32AtomicMinMax = default;
        this.SparseImageFloat32AtomicMinMax = default;
        this.sType = VkStructureType.PhysicalDeviceShaderAtomicFloat2FeaturesEXT;
    }
}
