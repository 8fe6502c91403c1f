/*
 * Chooses which counter pass a submission belongs to. The 4-byte index sits at offset 16 and is
 * padded to a 24-byte record.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerformanceQuerySubmitInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceQuerySubmitInfoKHR.CounterPassIndex"/>
    [FieldOffset(16)] public int CounterPassIndex;

    /// <summary>
    /// The pass index defaults to 0.
    /// </summary>
    public VkPerformanceQuerySubmitInfoKHR()
    {
        Next = null;
        CounterPassIndex = 0;
        sType = VkStructureType.PerformanceQuerySubmitInfoKHR;
    }
}
