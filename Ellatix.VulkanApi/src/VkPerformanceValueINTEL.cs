/*
 * Pairs a value type at offset 0 with the 8-byte value union at offset 8, for 16 bytes. Nothing
 * here checks that Type matches the member that was written to Data.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=16)]
public struct VkPerformanceValueINTEL
{
    /// <inheritdoc cref="VkPerformanceValueINTEL.Type"/>
    [FieldOffset(0)] public VkPerformanceValueTypeINTEL Type;

    /// <inheritdoc cref="VkPerformanceValueINTEL.Data"/>
    [FieldOffset(8)] public VkPerformanceValueDataINTEL Data;

    /// <summary>
    /// Defaults to UInt32INTEL with zeroed data.
    /// </summary>
    public VkPerformanceValueINTEL()
    {
        Type = VkPerformanceValueTypeINTEL.UInt32INTEL;
        Data = default;
    }
}
