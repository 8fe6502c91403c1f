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
public struct VkCopyTensorInfoARM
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
    /// A tensor handle specifying the object to copy from.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkTensorARM SrcTensor;

    /// <summary>
    /// A tensor handle specifying the object to copy to.
    /// </summary>
    [FieldOffset(24)] public /*extern*/ VkTensorARM DstTensor;

    /// <summary>
    /// An integer specifying the number of elements of <c>pRegions</c>.
    /// </summary>
    [FieldOffset(32)] public int RegionCount;

    /// <summary>
    /// A pointer to an array of <c>VkTensorCopyARM</c> structures defining the tensor regions to copy.
    /// </summary>
    [FieldOffset(40)] public unsafe /*len(regionCount)*/ VkTensorCopyARM* Regions;

    /// <summary>
    /// RegionCount and Regions form a counted array: Regions must point to at least RegionCount
    /// entries. Both start empty here, zero and null, so a caller must fill both before the copy is
    /// recorded.
    /// </summary>
    public unsafe VkCopyTensorInfoARM()
    {
        Next = default;
        SrcTensor = default;
        DstTensor = default;
        // The count at offset 32 is four bytes wide; the four bytes after it are padding so that
        // the Regions pointer sits on an 8-byte boundary at 40.
        RegionCount = 0;
        Regions = default;
        sType = VkStructureType.CopyTensorInfoARM;
    }
}
