namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying the shader module used by a data graph pipeline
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
public struct VkDataGraphPipelineShaderModuleCreateInfoARM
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
    /// handle of the shader module containing the code for this shader.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkShaderModule Module;

    /// <summary>
    /// a pointer to a null-terminated UTF-8 string specifying the entry point name of the shader for this stage.
    /// </summary>
    [FieldOffset(24)] public unsafe /*null-terminated*/ byte* Name;

    /// <summary>
    /// a pointer to
    /// <c>VkSpecializationInfo</c>, as described in <a href="VkSpecializationInfo.html">Specialization Info</a>.
    /// <b>This</b> <b>member</b> <b>can</b> <b>be</b> <b>set</b> <b>to</b> <b>NULL</b> <b>if</b> specialization constants are not used by the shader.
    /// </summary>
    [FieldOffset(32)] public unsafe /*opt*/ VkSpecializationInfo* SpecializationInfo;

    /// <summary>
    /// the number of specialization constants in <c>pConstants</c>.
    /// </summary>
    [FieldOffset(40)] public int ConstantCount;

    /// <summary>
    /// a pointer to an array of
    /// <c>VkDataGraphPipelineConstantARM</c> structures, which map specialization constant values to <c>SpecId</c> defined constants in graph shader code.
    /// </summary>
    [FieldOffset(48)] public unsafe /*len(constantCount)*/ VkDataGraphPipelineConstantARM* Constants;

    /// <summary>
    /// Name must be a null-terminated UTF-8 string and is left null here. SpecializationInfo is
    /// optional. Constants must hold ConstantCount entries, and each entry is built with its own
    /// constructor so its tag is set.
    /// </summary>
    public unsafe VkDataGraphPipelineShaderModuleCreateInfoARM()
    {
        Next = default;
        Module = default;
        Name = default;
        SpecializationInfo = default;
        // The four-byte count at 40 is padded so that the Constants pointer sits aligned at offset
        // 48.
        ConstantCount = 0;
        Constants = default;
        sType = VkStructureType.DataGraphPipelineShaderModuleCreateInfoARM;
    }
}
