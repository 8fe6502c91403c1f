namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Additional information about dispatch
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
public struct VkDataGraphPipelineDispatchInfoARM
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
    /// Reserved for future use.
    /// </summary>
    [FieldOffset(16)] public VkFlags64 Flags;

    /// <summary>
    /// Flags is documented as reserved for future use and is left zero. It is a 64-bit value at
    /// offset 16, which is why the structure is 24 bytes.
    /// </summary>
    public unsafe VkDataGraphPipelineDispatchInfoARM()
    {
        Next = default;
        Flags = default;
        sType = VkStructureType.DataGraphPipelineDispatchInfoARM;
    }
}
