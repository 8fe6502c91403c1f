/*
 * One-flag native record for expect/assume support, identified by the tag its constructor writes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderExpectAssumeFeatures
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    /// <summary>
    /// Points to a further record in the chain; the constructor leaves it null.
    /// </summary>
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderExpectAssume;

    public unsafe VkPhysicalDeviceShaderExpectAssumeFeatures()
    {
        Next = default;
        ShaderExpectAssume = default;
        sType = VkStructureType.PhysicalDeviceShaderExpectAssumeFeatures;
    }
}
