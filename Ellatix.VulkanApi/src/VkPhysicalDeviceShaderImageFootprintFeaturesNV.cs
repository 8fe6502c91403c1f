/*
 * One-flag native record for image footprint support, tagged by its constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderImageFootprintFeaturesNV
{
    /// <summary>
    /// Set only in the constructor; a default-initialized copy holds zero here instead.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ImageFootprint;

    public unsafe VkPhysicalDeviceShaderImageFootprintFeaturesNV()
    {
        Next = default;
        ImageFootprint = default;
        sType = VkStructureType.PhysicalDeviceShaderImageFootprintFeaturesNV;
    }
}
