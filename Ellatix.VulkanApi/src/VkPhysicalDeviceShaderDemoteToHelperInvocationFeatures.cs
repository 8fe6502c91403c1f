/*
 * One-flag native record for demote-to-helper-invocation support; its constructor sets the tag
 * that identifies it.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size 24 covers the flag ending at 20 plus 4 trailing padding bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderDemoteToHelperInvocationFeatures
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderDemoteToHelperInvocation;

    public unsafe VkPhysicalDeviceShaderDemoteToHelperInvocationFeatures()
    {
        Next = default;
        ShaderDemoteToHelperInvocation = default;
        sType = VkStructureType.PhysicalDeviceShaderDemoteToHelperInvocationFeatures;
    }
}
