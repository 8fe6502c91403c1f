namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure describing the optical flow image format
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
public struct VkDataGraphOpticalFlowImageFormatPropertiesARM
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
    /// Format is output data that the implementation fills, so its Undefined default marks it as
    /// not yet written.
    /// </summary>
    [FieldOffset(16)] public VkFormat Format;

    /// <summary>
    /// Next must be null or point to a valid chained structure before the query, because the
    /// implementation walks the chain while writing results.
    /// </summary>
    public unsafe VkDataGraphOpticalFlowImageFormatPropertiesARM()
    {
        Next = default;
        Format = VkFormat.Undefined;
        sType = VkStructureType.DataGraphOpticalFlowImageFormatPropertiesARM;
    }
}
