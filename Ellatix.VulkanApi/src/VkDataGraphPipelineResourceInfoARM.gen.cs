namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline resource info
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
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkDataGraphPipelineResourceInfoARM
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
    /// The descriptor set number of the optional resource.
    /// </summary>
    [FieldOffset(16)] public int DescriptorSet;

    /// <summary>
    /// The binding number of the optional resource.
    /// </summary>
    [FieldOffset(20)] public int Binding;

    /// <summary>
    /// The resource array element.
    /// </summary>
    [FieldOffset(24)] public int ArrayElement;

    /// <summary>
    /// The set, binding and array element together locate one optional resource. All three default
    /// to zero, which is itself a valid position, so leaving them unset still points at set 0,
    /// binding 0, element 0.
    /// </summary>
    public unsafe VkDataGraphPipelineResourceInfoARM()
    {
        Next = default;
        DescriptorSet = 0;
        Binding = 0;
        // The three four-byte fields end at 28, and four bytes of padding keep the size at 32, a
        // multiple of the 8-byte pointer alignment.
        ArrayElement = 0;
        sType = VkStructureType.DataGraphPipelineResourceInfoARM;
    }
}
