namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// A structure containing creation parameters for a CUDA function object.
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
public struct VkCuFunctionCreateInfoNVX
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
    /// the handle identifying the CUDA module to which the function belongs.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkCuModuleNVX Module;

    /// <summary>
    /// a null-terminated string specifying the name of the compute entry point in <c>module</c>.
    /// </summary>
    [FieldOffset(24)] public unsafe /*null-terminated*/ byte* Name;

    /// <summary>
    /// Name points to unmanaged, null-terminated bytes that this structure does not own; the memory
    /// must stay pinned or allocated until the native create call returns.
    /// </summary>
    public unsafe VkCuFunctionCreateInfoNVX()
    {
        Next = default;
        Module = default;
        // A null entry-point name is left here for the caller to replace with a real string before
        // the structure is passed on.
        Name = default;
        sType = VkStructureType.CuFunctionCreateInfoNVX;
    }
}
