/*
 * Fixed-layout record of four GPA feature flags, chained through Next and tagged by its
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGpaFeaturesAMD" />
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceGpaFeaturesAMD
{
    /// <summary>
    /// Only the constructor sets this field; values created with default or in arrays skip it.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 PerfCounters;

    [FieldOffset(20)]
    public Bool32 StreamingPerfCounters;

    [FieldOffset(24)]
    public Bool32 SqThreadTracing;

    /// <summary>
    /// Four 4-byte flags starting at 16 end exactly at the declared 32 bytes.
    /// </summary>
    [FieldOffset(28)]
    public Bool32 ClockModes;

    public VkPhysicalDeviceGpaFeaturesAMD() => sType = VkStructureType.PhysicalDeviceGpaFeaturesAMD;
}
