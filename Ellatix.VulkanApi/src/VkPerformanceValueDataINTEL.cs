/*
 * Overlays five views of one performance value at offset 0 of an 8-byte record. The views range
 * from a 32-bit integer to a byte pointer, and all of them share the same bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=8)]
public unsafe struct VkPerformanceValueDataINTEL
{
    /// <inheritdoc cref="VkPerformanceValueDataINTEL.Value32"/>
    [FieldOffset(0)] public int Value32;

    /// <inheritdoc cref="VkPerformanceValueDataINTEL.Value64"/>
    [FieldOffset(0)] public nint Value64;

    /// <inheritdoc cref="VkPerformanceValueDataINTEL.ValueFloat"/>
    [FieldOffset(0)] public float ValueFloat;

    /// <inheritdoc cref="VkPerformanceValueDataINTEL.ValueBool"/>
    [FieldOffset(0)] public Bool32 ValueBool;

    /// <inheritdoc cref="VkPerformanceValueDataINTEL.ValueString"/>
    [FieldOffset(0)] public byte* ValueString;

    /// <summary>
    /// Every write lands on the same bytes. The last one, a null pointer, clears all eight bytes,
    /// so the earlier assignments leave no trace.
    /// </summary>
    public VkPerformanceValueDataINTEL()
    {
        Value32 = 0;
        Value64 = 0;
        ValueFloat = 0f;
        ValueBool = default;
        ValueString = null;
    }
}
