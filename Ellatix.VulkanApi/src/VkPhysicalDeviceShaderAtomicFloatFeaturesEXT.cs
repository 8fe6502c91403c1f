/*
 * Mirrors a native Vulkan feature-query record byte for byte: a type tag, a chain pointer, then
 * twelve float-atomic flags, each in its own 4-byte slot. Creating it with new fills the tag. A
 * default value or an array element skips the constructor and leaves the tag zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size 64 is the last flag's offset 60 plus its 4 bytes, so no trailing padding is needed.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceShaderAtomicFloatFeaturesEXT
{
    /// <summary>
    /// Readonly and internal, so only the constructor sets it; it identifies this record to the
    /// driver.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderBufferFloat32Atomics;
    [field: FieldOffset(20)] public Bool32 ShaderBufferFloat32AtomicAdd;
    [field: FieldOffset(24)] public Bool32 ShaderBufferFloat64Atomics;
    [field: FieldOffset(28)] public Bool32 ShaderBufferFloat64AtomicAdd;
    [field: FieldOffset(32)] public Bool32 ShaderSharedFloat32Atomics;
    [field: FieldOffset(36)] public Bool32 ShaderSharedFloat32AtomicAdd;
    [field: FieldOffset(40)] public Bool32 ShaderSharedFloat64Atomics;
    [field: FieldOffset(44)] public Bool32 ShaderSharedFloat64AtomicAdd;
    [field: FieldOffset(48)] public Bool32 ShaderImageFloat32Atomics;
    [field: FieldOffset(52)] public Bool32 ShaderImageFloat32AtomicAdd;
    [field: FieldOffset(56)] public Bool32 SparseImageFloat32Atomics;
    [field: FieldOffset(60)] public Bool32 SparseImageFloat32AtomicAdd;

    /// <summary>
    /// Clears the chain pointer and every flag, then writes the tag last.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderAtomicFloatFeaturesEXT()
    {
        Next = default;
        ShaderBufferFloat32Atomics = default;
        ShaderBufferFloat32AtomicAdd = default;
        ShaderBufferFloat64Atomics = default;
        ShaderBufferFloat64AtomicAdd = default;
        ShaderSharedFloat32Atomics = default;
        ShaderSharedFloat32AtomicAdd = default;
        ShaderSharedFloat64Atomics = default;
        ShaderSharedFloat64AtomicAdd = default;
        ShaderImageFloat32Atomics = default;
        ShaderImageFloat32AtomicAdd = default;
        SparseImageFloat32Atomics = default;
        SparseImageFloat32AtomicAdd = default;
        sType = VkStructureType.PhysicalDeviceShaderAtomicFloatFeaturesEXT;
    }
}
