namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying how to enable collecting neural graph execution statistics
/// </summary>
/// <remarks>
///     <para>
///         <b>Valid Usage (Implicit)</b>
///         <ul>
///             <li>
///                 <para>
///                     The <c>VkStructureType</c> value of each struct in the <c>pNext</c> chain <b>must</b> be unique.
///                 </para>
///             </li>
///         </ul>
///     </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDataGraphPipelineSessionNeuralStatisticsCreateInfoARM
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
    /// controls how to collect statistics.
    /// </summary>
    [FieldOffset(16)] public VkNeuralAcceleratorStatisticsModeARM Mode;

    /// <summary>
    /// Mode starts at DisabledARM, so statistics collection stays off unless Mode is changed from
    /// its default.
    /// </summary>
    public unsafe VkDataGraphPipelineSessionNeuralStatisticsCreateInfoARM()
    {
        Next = default;
        Mode = VkNeuralAcceleratorStatisticsModeARM.DisabledARM;
        sType = VkStructureType.DataGraphPipelineSessionNeuralStatisticsCreateInfoARM;
    }
}
