/*
 * Vulkan layout for two 64-bit-integer atomic flags after the tag and chain pointer; build it with
 * new so the tag is set.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The second flag ends at 24 (20 plus 4), which already matches the declared size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderAtomicInt64Features
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderBufferInt64Atomics;
    [field: FieldOffset(20)] public Bool32 ShaderSharedInt64Atomics;

    public unsafe VkPhysicalDeviceShaderAtomicInt64Features()
    {
        Next = default;
        ShaderBufferInt64Atomics = default;
        ShaderSharedInt64Atomics = default;
        sType = VkStructureType.PhysicalDeviceShaderAtomicInt64Features;
    }
}
