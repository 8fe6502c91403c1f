/*
 * Performance query feature record with two flags, one for counter query pools and one for using
 * several such pools, at 16 and 20 in 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePerformanceQueryFeaturesKHR.adoc">VkPhysicalDevicePerformanceQueryFeaturesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePerformanceQueryFeaturesKHR.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePerformanceQueryFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PerformanceCounterQueryPools;
    [FieldOffset(20)] public Bool32 PerformanceCounterMultipleQueryPools;

    /// <summary>
    /// Both flags start off and sType is written last, so a struct made with new is tagged and
    /// requests nothing.
    /// </summary>
    public VkPhysicalDevicePerformanceQueryFeaturesKHR()
    {
        Next = null;
        PerformanceCounterQueryPools = default;
        PerformanceCounterMultipleQueryPools = default;
        sType = VkStructureType.PhysicalDevicePerformanceQueryFeaturesKHR;
    }
}
