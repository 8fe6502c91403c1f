/*
 * Holds two native fields, a flags value and an active compute-unit count, after the tag and chain
 * pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderCoreProperties2AMD
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Sits in the 4 bytes from 16 to 20, and the count follows directly at 20.
    /// </summary>
    [field: FieldOffset(16)] public VkShaderCorePropertiesFlagsAMD ShaderCoreFeatures;
    [field: FieldOffset(20)] public int ActiveComputeUnitCount;

    public unsafe VkPhysicalDeviceShaderCoreProperties2AMD()
    {
        Next = default;
        ShaderCoreFeatures = default;
        ActiveComputeUnitCount = default;
        sType = VkStructureType.PhysicalDeviceShaderCoreProperties2AMD;
    }
}
