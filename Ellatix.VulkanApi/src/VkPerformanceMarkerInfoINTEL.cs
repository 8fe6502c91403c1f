/*
 * Sets a performance marker from an 8-byte value at offset 16, giving a 24-byte record after the
 * header.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerformanceMarkerInfoINTEL
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceMarkerInfoINTEL.Marker"/>
    [FieldOffset(16)] public nint Marker;

    /// <summary>
    /// The marker starts at 0.
    /// </summary>
    public VkPerformanceMarkerInfoINTEL()
    {
        Next = null;
        Marker = 0;
        sType = VkStructureType.PerformanceMarkerInfoINTEL;
    }
}
