namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline constant
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkDataGraphPipelineConstantARM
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
    /// The Spir-V OpConstantId.
    /// </summary>
    [FieldOffset(16)] public int Id;

    /// <summary>
    /// Pointer to the constant data.
    /// </summary>
    [FieldOffset(24)] public unsafe /*len(resolveDataGraphConstantDataSize(constantType))*/ void* ConstantData;

    /// <summary>
    /// ConstantData is an untyped pointer with no length field here; the amount read depends on the
    /// type of the constant named by Id. Id is four bytes and is padded so that the pointer starts
    /// at 24.
    /// </summary>
    public unsafe VkDataGraphPipelineConstantARM()
    {
        Next = default;
        Id = 0;
        ConstantData = default;
        sType = VkStructureType.DataGraphPipelineConstantARM;
    }
}
