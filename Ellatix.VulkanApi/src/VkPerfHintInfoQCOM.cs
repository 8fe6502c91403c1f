/*
 * Requests a performance hint in a 24-byte record. After the header, the hint type sits at offset
 * 16 and the 4-byte scale at offset 20.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_QCOM_perf_hint
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPerfHintInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPerfHintInfoQCOM.Type"/>
    [FieldOffset(16)] public VkPerfHintTypeQCOM Type;

    /// <inheritdoc cref="VkPerfHintInfoQCOM.Scale"/>
    [FieldOffset(20)] public int Scale;

    /// <summary>
    /// Defaults to the DefaultQCOM hint type with a scale of 0.
    /// </summary>
    public VkPerfHintInfoQCOM()
    {
        Next = null;
        Type = VkPerfHintTypeQCOM.DefaultQCOM;
        Scale = 0;
        sType = VkStructureType.PerfHintInfoQCOM;
    }
}
