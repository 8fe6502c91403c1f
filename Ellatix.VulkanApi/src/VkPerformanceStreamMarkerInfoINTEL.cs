/*
 * Sets a stream marker from a 4-byte value at offset 16. The marker here is 4 bytes, unlike the
 * 8-byte one in VkPerformanceMarkerInfoINTEL, so 4 bytes of padding follow it.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerformanceStreamMarkerInfoINTEL
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceStreamMarkerInfoINTEL.Marker"/>
    [FieldOffset(16)] public int Marker;

    public VkPerformanceStreamMarkerInfoINTEL()
    {
        Next = null;
        Marker = 0;
        sType = VkStructureType.PerformanceStreamMarkerInfoINTEL;
    }
}
