namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Data graph pipeline image resource layout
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
public struct VkDataGraphPipelineResourceInfoImageLayoutARM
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
    /// A <c>VkImageLayout</c> value specifying the image layout that processing operations <b>can</b> use for this image resource.
    /// </summary>
    [FieldOffset(16)] public VkImageLayout Layout;

    /// <summary>
    /// Layout defaults to Undefined, so a chained structure left untouched gives no usable image
    /// layout for processing operations to rely on.
    /// </summary>
    public unsafe VkDataGraphPipelineResourceInfoImageLayoutARM()
    {
        Next = default;
        Layout = VkImageLayout.Undefined;
        sType = VkStructureType.DataGraphPipelineResourceInfoImageLayoutARM;
    }
}
