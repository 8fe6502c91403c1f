namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Select the method in which this object consumes texturing instructions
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
public struct VkCuModuleTexturingModeCreateInfoNVX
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
    /// use GPUs 64-bit texturing instructions.
    /// </summary>
    [FieldOffset(16)] public Bool32 Use64bitTexturing;

    /// <summary>
    /// This structure extends another through the Next chain, so it only takes effect when linked
    /// from a module create structure, and its tag must differ from every other tag in that chain.
    /// </summary>
    public unsafe VkCuModuleTexturingModeCreateInfoNVX()
    {
        Next = default;
        // Use64bitTexturing is a four-byte Bool32, not a one-byte managed bool, and its default
        // value is false.
        Use64bitTexturing = default;
        sType = VkStructureType.CuModuleTexturingModeCreateInfoNVX;
    }
}
