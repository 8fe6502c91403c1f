/*
 * Overlays six typed views of one counter value, all starting at offset 0 of an 8-byte record. The
 * reader picks which view to use, and reading a different view reinterprets the same bits.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=8)]
public struct VkPerformanceCounterResultKHR
{
    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Int32"/>
    [FieldOffset(0)] public int Int32;

    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Int64"/>
    [FieldOffset(0)] public long Int64;

    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Uint32"/>
    [FieldOffset(0)] public int Uint32;

    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Uint64"/>
    [FieldOffset(0)] public nint Uint64;

    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Float32"/>
    [FieldOffset(0)] public float Float32;

    /// <inheritdoc cref="VkPerformanceCounterResultKHR.Float64"/>
    [FieldOffset(0)] public double Float64;

    /// <summary>
    /// Each assignment overwrites the same bytes, so only the last one, an 8-byte zero double,
    /// decides the result: all eight bytes end up zero.
    /// </summary>
    public VkPerformanceCounterResultKHR()
    {
        Int32 = 0;
        Int64 = 0L;
        Uint32 = 0;
        Uint64 = 0;
        Float32 = 0f;
        Float64 = 0d;
    }
}
