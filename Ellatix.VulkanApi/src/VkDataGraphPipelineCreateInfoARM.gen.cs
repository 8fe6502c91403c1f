namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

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
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkDataGraphPipelineCreateInfoARM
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
    /// Flags uses the 64-bit pipeline flags type, so it fills the 8 bytes from offset 16 and Layout
    /// follows at 24.
    /// </summary>
    [FieldOffset(16)] public VkPipelineCreateFlags2 Flags;

    /// <summary>
    /// A pointer to the <c>VkPipelineLayout</c> that specifies the descriptor sets bound to the pipeline.
    /// </summary>
    [FieldOffset(24)] public /*extern*/ VkPipelineLayout Layout;

    /// <summary>
    /// A integer specifying the number of elements of <c>pResourceInfos</c>.
    /// </summary>
    [FieldOffset(32)] public int ResourceInfoCount;

    /// <summary>
    /// A pointer to an array of <c>VkDataGraphPipelineResourceInfoARM</c> structures defining the descriptor set index and binding location of the optional resources.
    /// </summary>
    [FieldOffset(40)] public unsafe /*len(resourceInfoCount)*/ VkDataGraphPipelineResourceInfoARM* ResourceInfos;

    /// <summary>
    /// ResourceInfos must point to ResourceInfoCount entries; both start empty. Layout is a handle
    /// and defaults to null, so a real layout must be supplied before creation.
    /// </summary>
    public unsafe VkDataGraphPipelineCreateInfoARM()
    {
        Next = default;
        Flags = VkPipelineCreateFlags2.None;
        Layout = default;
        // The four-byte count at 32 is padded so that the pointer lands at offset 40, which gives
        // the 48-byte size.
        ResourceInfoCount = 0;
        ResourceInfos = default;
        sType = VkStructureType.DataGraphPipelineCreateInfoARM;
    }
}
