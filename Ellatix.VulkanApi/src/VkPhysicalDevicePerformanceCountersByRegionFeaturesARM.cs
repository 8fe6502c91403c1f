/*
 * Feature record for per-region performance counters: a single flag at offset 16 behind the tag
 * and chain pointer, 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePerformanceCountersByRegionFeaturesARM.adoc">VkPhysicalDevicePerformanceCountersByRegionFeaturesARM.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePerformanceCountersByRegionFeaturesARM.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePerformanceCountersByRegionFeaturesARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PerformanceCountersByRegion;

    /// <summary>
    /// Leaves the flag off and the chain empty, and sets the tag last so the struct is ready to
    /// link into a feature chain.
    /// </summary>
    public VkPhysicalDevicePerformanceCountersByRegionFeaturesARM()
    {
        Next = null;
        PerformanceCountersByRegion = default;
        sType = VkStructureType.PhysicalDevicePerformanceCountersByRegionFeaturesARM;
    }
}
