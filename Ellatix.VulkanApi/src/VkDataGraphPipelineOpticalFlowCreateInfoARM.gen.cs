namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure describing the pipeline creation info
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
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkDataGraphPipelineOpticalFlowCreateInfoARM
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
    /// Width of the optical flow graph.
    /// </summary>
    [FieldOffset(16)] public int Width;

    /// <summary>
    /// Height of the optical flow graph.
    /// </summary>
    [FieldOffset(20)] public int Height;

    /// <summary>
    /// Image format of the optical flow pipeline.
    /// </summary>
    [FieldOffset(24)] public VkFormat ImageFormat;

    /// <summary>
    /// Vector format of the optical flow pipeline.
    /// </summary>
    [FieldOffset(28)] public VkFormat FlowVectorFormat;

    /// <summary>
    /// Cost format of the optical flow pipeline.
    /// </summary>
    [FieldOffset(32)] public VkFormat CostFormat;

    /// <summary>
    /// Grid size of the optical flow output.
    /// </summary>
    [FieldOffset(36)] public VkDataGraphOpticalFlowGridSizeFlagsARM OutputGridSize;

    /// <summary>
    /// Grid size of the hint input.
    /// </summary>
    [FieldOffset(40)] public VkDataGraphOpticalFlowGridSizeFlagsARM HintGridSize;

    /// <summary>
    /// Performance level of the optical flow pipeline.
    /// </summary>
    [FieldOffset(44)] public VkDataGraphOpticalFlowPerformanceLevelARM PerformanceLevel;

    /// <summary>
    /// Create flags.
    /// </summary>
    [FieldOffset(48)] public VkDataGraphOpticalFlowCreateFlagsARM Flags;

    /// <summary>
    /// Width and Height start at zero, and every format defaults to Undefined, so all of them need
    /// real values before creation. PerformanceLevel starts at UnknownARM, so a level must be
    /// chosen explicitly.
    /// </summary>
    public unsafe VkDataGraphPipelineOpticalFlowCreateInfoARM()
    {
        Next = default;
        Width = 0;
        Height = 0;
        ImageFormat = VkFormat.Undefined;
        FlowVectorFormat = VkFormat.Undefined;
        CostFormat = VkFormat.Undefined;
        // Both grid sizes are flag types. They default to None, so no grid size is selected until
        // the caller sets one.
        OutputGridSize = VkDataGraphOpticalFlowGridSizeFlagsARM.None;
        HintGridSize = VkDataGraphOpticalFlowGridSizeFlagsARM.None;
        PerformanceLevel = VkDataGraphOpticalFlowPerformanceLevelARM.UnknownARM;
        Flags = VkDataGraphOpticalFlowCreateFlagsARM.None;
        sType = VkStructureType.DataGraphPipelineOpticalFlowCreateInfoARM;
    }
}
