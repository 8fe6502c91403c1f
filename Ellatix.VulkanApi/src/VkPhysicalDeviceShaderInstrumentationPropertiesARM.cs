/*
 * Native record holding a metric count and one granularity flag, each 4 bytes, placed after the
 * header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderInstrumentationPropertiesARM
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// A 32-bit count at 16; the flag follows at 20 and the record ends at 24.
    /// </summary>
    [field: FieldOffset(16)] public int NumMetrics;
    [field: FieldOffset(20)] public Bool32 PerBasicBlockGranularity;

    public unsafe VkPhysicalDeviceShaderInstrumentationPropertiesARM()
    {
        Next = default;
        NumMetrics = default;
        PerBasicBlockGranularity = default;
        sType = VkStructureType.PhysicalDeviceShaderInstrumentationPropertiesARM;
    }
}
