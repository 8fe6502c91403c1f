/*
 * Describes a counter's unit, scope and storage kind, plus a 16-byte UUID. The three 4-byte enums
 * sit at offsets 16, 20 and 24, the UUID fills bytes 28 to 43, and the size of 44 rounds up to 48.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=48)]
public unsafe struct VkPerformanceCounterKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceCounterKHR.Unit"/>
    [FieldOffset(16)] public VkPerformanceCounterUnitKHR Unit;

    /// <inheritdoc cref="VkPerformanceCounterKHR.Scope"/>
    [FieldOffset(20)] public VkPerformanceCounterScopeKHR Scope;

    /// <inheritdoc cref="VkPerformanceCounterKHR.Storage"/>
    [FieldOffset(24)] public VkPerformanceCounterStorageKHR Storage;

    /// <inheritdoc cref="VkPerformanceCounterKHR.Uuid"/>
    [FieldOffset(28)] public fixed byte Uuid[16];

    /// <summary>
    /// Unit, scope and storage get explicit enum defaults. The Uuid buffer is not written here.
    /// </summary>
    public VkPerformanceCounterKHR()
    {
        Next = null;
        Unit = VkPerformanceCounterUnitKHR.GenericKHR;
        Scope = VkPerformanceCounterScopeKHR.CommandBufferKHR;
        Storage = VkPerformanceCounterStorageKHR.Int32KHR;
        sType = VkStructureType.PerformanceCounterKHR;
    }
}
