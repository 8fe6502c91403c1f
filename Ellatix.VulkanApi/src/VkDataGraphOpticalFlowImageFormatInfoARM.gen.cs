namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying the optical flow image format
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
public struct VkDataGraphOpticalFlowImageFormatInfoARM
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
    /// Usage is a flags field and may combine several bits; it defaults to None, so it must be set
    /// to describe how the image will be used.
    /// </summary>
    [FieldOffset(16)] public VkDataGraphOpticalFlowImageUsageFlagsARM Usage;

    /// <summary>
    /// The tag is set last, after the other fields are defaulted; only this constructor sets it,
    /// because the tag field is read-only.
    /// </summary>
    public unsafe VkDataGraphOpticalFlowImageFormatInfoARM()
    {
        Next = default;
        Usage = VkDataGraphOpticalFlowImageUsageFlagsARM.None;
        sType = VkStructureType.DataGraphOpticalFlowImageFormatInfoARM;
    }
}
