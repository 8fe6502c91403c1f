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
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkCopyMicromapInfoEXT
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
    /// Source micromap.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkMicromapEXT Src;

    /// <summary>
    /// Destination micromap.
    /// </summary>
    [FieldOffset(24)] public /*extern*/ VkMicromapEXT Dst;

    /// <summary>
    /// Copy mode.
    /// </summary>
    [FieldOffset(32)] public VkCopyMicromapModeEXT Mode;

    /// <summary>
    /// The parameterless constructor is the only path that sets the structure-type tag, since it is
    /// read-only; a zeroed value from default(VkCopyMicromapInfoEXT) carries tag zero instead. Mode
    /// starts at CloneEXT, so a copy built here clones unless the caller picks another mode.
    /// </summary>
    public unsafe VkCopyMicromapInfoEXT()
    {
        Next = default;
        Src = default;
        Dst = default;
        Mode = VkCopyMicromapModeEXT.CloneEXT;
        // The tag goes last, after every public field is defaulted, and the native side reads it
        // at offset 0 to know which structure it was given.
        sType = VkStructureType.CopyMicromapInfoEXT;
    }
}
