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
public struct VkCopyMicromapToMemoryInfoEXT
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
    /// Destination buffer device address.
    /// </summary>
    [FieldOffset(24)] public VkDeviceOrHostAddressKHR Dst;

    /// <summary>
    /// Copy mode.
    /// </summary>
    [FieldOffset(32)] public VkCopyMicromapModeEXT Mode;

    /// <summary>
    /// Construct through this constructor rather than default so the read-only tag is set. The
    /// destination is an address union in the 8 bytes from offset 24, so Mode lands at 32 and the
    /// total stays at 40 bytes.
    /// </summary>
    public unsafe VkCopyMicromapToMemoryInfoEXT()
    {
        Next = default;
        Src = default;
        // Defaulting the address union zeroes both views of the destination, so no stale host
        // pointer or device address survives construction.
        Dst = default;
        Mode = VkCopyMicromapModeEXT.CloneEXT;
        sType = VkStructureType.CopyMicromapToMemoryInfoEXT;
    }
}
