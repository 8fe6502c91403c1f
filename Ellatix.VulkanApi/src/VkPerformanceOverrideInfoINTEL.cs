/*
 * Describes one performance override in a 32-byte record. An override type and an enable flag sit
 * at offsets 16 and 20, and an 8-byte parameter follows at offset 24.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_INTEL_performance_query
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=32)]
public unsafe struct VkPerformanceOverrideInfoINTEL
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerformanceOverrideInfoINTEL.Type"/>
    [FieldOffset(16)] public VkPerformanceOverrideTypeINTEL Type;

    /// <inheritdoc cref="VkPerformanceOverrideInfoINTEL.Enable"/>
    [FieldOffset(20)] public Bool32 Enable;

    /// <inheritdoc cref="VkPerformanceOverrideInfoINTEL.Parameter"/>
    [FieldOffset(24)] public nint Parameter;

    /// <summary>
    /// Defaults to the NullHardwareINTEL type, with the override disabled and the parameter at 0.
    /// </summary>
    public VkPerformanceOverrideInfoINTEL()
    {
        Next = null;
        Type = VkPerformanceOverrideTypeINTEL.NullHardwareINTEL;
        Enable = default;
        Parameter = 0;
        sType = VkStructureType.PerformanceOverrideInfoINTEL;
    }
}
