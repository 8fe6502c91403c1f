/*
 * Driver-filled limits for per-region performance counters: a counter limit, a region size, two
 * alignments and an ordering flag. The region size is an extent that occupies bytes 20 to 27. That
 * pushes the later fields to 28, 32 and 36 and fills the 40-byte layout exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePerformanceCountersByRegionPropertiesARM.adoc">VkPhysicalDevicePerformanceCountersByRegionPropertiesARM.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePerformanceCountersByRegionPropertiesARM.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDevicePerformanceCountersByRegionPropertiesARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int MaxPerRegionPerformanceCounters;
    /// <summary>
    /// Starts as default, an all-zero extent, until a query writes it.
    /// </summary>
    [FieldOffset(20)] public VkExtent2D PerformanceCounterRegionSize;
    [FieldOffset(28)] public int RowStrideAlignment;
    [FieldOffset(32)] public int RegionAlignment;
    [FieldOffset(36)] public Bool32 IdentityTransformOrder;

    public VkPhysicalDevicePerformanceCountersByRegionPropertiesARM()
    {
        Next = null;
        MaxPerRegionPerformanceCounters = 0;
        PerformanceCounterRegionSize = default;
        RowStrideAlignment = 0;
        RegionAlignment = 0;
        IdentityTransformOrder = default;
        sType = VkStructureType.PhysicalDevicePerformanceCountersByRegionPropertiesARM;
    }
}
