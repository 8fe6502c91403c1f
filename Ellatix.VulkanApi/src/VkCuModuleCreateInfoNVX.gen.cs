namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// A structure containing creation parameters for a CUDA module object.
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
public struct VkCuModuleCreateInfoNVX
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
    /// specifies the data size in bytes of the binary object passed in <c>pData</c>.
    /// </summary>
    [FieldOffset(16)] public nuint DataSize;

    /// <summary>
    /// <b>NULL</b> or a pointer to the compiled CUDA code <c>pData</c> is created from.
    /// </summary>
    [FieldOffset(24)] public unsafe void /*opt*/* Data;

    /// <summary>
    /// DataSize gives the length in bytes of the block Data points to; both start empty and must
    /// agree when set, since the native side reads exactly DataSize bytes from Data.
    /// </summary>
    public unsafe VkCuModuleCreateInfoNVX()
    {
        Next = default;
        // DataSize is pointer-sized and sits at offset 16, straight after Next, with no padding
        // before it.
        DataSize = 0;
        Data = default;
        sType = VkStructureType.CuModuleCreateInfoNVX;
    }
}
