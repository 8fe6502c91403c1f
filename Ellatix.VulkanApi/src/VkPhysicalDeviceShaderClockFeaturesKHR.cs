/*
 * Native layout of two clock capability flags, tagged by the constructor so the driver can tell
 * this record apart in a chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The flags at 16 and 20 fill the record to exactly 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderClockFeaturesKHR
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderSubgroupClock;
    [field: FieldOffset(20)] public Bool32 ShaderDeviceClock;

    public unsafe VkPhysicalDeviceShaderClockFeaturesKHR()
    {
        Next = default;
        ShaderSubgroupClock = default;
        ShaderDeviceClock = default;
        sType = VkStructureType.PhysicalDeviceShaderClockFeaturesKHR;
    }
}
