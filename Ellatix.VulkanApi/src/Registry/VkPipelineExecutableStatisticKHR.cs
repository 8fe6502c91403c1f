/*
 * Output holding one named statistic of a pipeline executable. Format tells which member of Value
 * holds the number.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 544)]
public partial struct VkPipelineExecutableStatisticKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe fixed byte Name[256];
    [FieldOffset(272)] public unsafe fixed byte Description[256];
    [FieldOffset(528)] public VkPipelineExecutableStatisticFormatKHR Format;
    /// <summary>
    /// Format ends at 532, so 4 padding bytes align the 8-byte Value to 536.
    /// </summary>
    [FieldOffset(536)] public VkPipelineExecutableStatisticValueKHR Value;

    public VkPipelineExecutableStatisticKHR()
    {
        sType = VkStructureType.PipelineExecutableStatisticKHR;
    }
}
