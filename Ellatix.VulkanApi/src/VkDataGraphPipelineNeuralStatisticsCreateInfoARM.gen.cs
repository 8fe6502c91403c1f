namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Allow querying neural graph execution statistics
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDataGraphPipelineNeuralStatisticsCreateInfoARM
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void /*opt*/* Next;

    /// <summary>
    /// controls whether neural statistics are enabled.
    /// </summary>
    [FieldOffset(16)] public Bool32 AllowNeuralStatistics;

    /// <summary>
    /// AllowNeuralStatistics is a four-byte Bool32 that defaults to false, so statistics stay off
    /// unless this is chained in with the field set.
    /// </summary>
    public unsafe VkDataGraphPipelineNeuralStatisticsCreateInfoARM()
    {
        Next = default;
        AllowNeuralStatistics = default;
        sType = VkStructureType.DataGraphPipelineNeuralStatisticsCreateInfoARM;
    }
}
