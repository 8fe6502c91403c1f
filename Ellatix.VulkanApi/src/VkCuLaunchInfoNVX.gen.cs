namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// A structure containing parameters controlling the execution of a CUDA function.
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
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct VkCuLaunchInfoNVX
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
    /// the handle identifying the CUDA function to execute.
    /// </summary>
    [FieldOffset(16)] public /*extern*/ VkCuFunctionNVX Function;

    /// <summary>
    /// the X dimension of the grid in block units, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(24)] public int GridDimX;

    /// <summary>
    /// the Y dimension of the grid in block units, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(28)] public int GridDimY;

    /// <summary>
    /// the Z dimension of the grid in block units, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(32)] public int GridDimZ;

    /// <summary>
    /// the X dimension of the block in threads, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(36)] public int BlockDimX;

    /// <summary>
    /// the Y dimension of the block in threads, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(40)] public int BlockDimY;

    /// <summary>
    /// the Z dimension of the block in threads, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(44)] public int BlockDimZ;

    /// <summary>
    /// the dynamic shared memory requirement in bytes, as later described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(48)] public int SharedMemBytes;

    /// <summary>
    /// the number of parameter pointers in <c>pParams</c>.
    /// </summary>
    [FieldOffset(56)] public nuint ParamCount;

    /// <summary>
    /// a pointer to an array of pointers to parameter data, which <b>can</b> be read or written by the CUDA kernel launch, as described in the CUDA Driver API documentation’s Kernel Execution chapter.
    /// </summary>
    [FieldOffset(64)] public unsafe /*len(paramCount)*/ void** Params;

    /// <summary>
    /// the number of extra descriptors in <c>pExtras</c>.
    /// </summary>
    [FieldOffset(72)] public nuint ExtraCount;

    /// <summary>
    /// a pointer to an array of extra parameter descriptors, as used in the CUDA Driver API documentation’s <code>cuLaunchKernel</code> routine.
    /// </summary>
    [FieldOffset(80)] public unsafe /*len(extraCount)*/ void** Extras;

    /// <summary>
    /// Every launch dimension starts at zero, giving an empty grid and empty blocks, so a caller
    /// must set all six before launching. Params and Extras are counted pointer arrays whose
    /// lengths are ParamCount and ExtraCount.
    /// </summary>
    public unsafe VkCuLaunchInfoNVX()
    {
        Next = default;
        Function = default;
        GridDimX = 0;
        GridDimY = 0;
        GridDimZ = 0;
        BlockDimX = 0;
        BlockDimY = 0;
        BlockDimZ = 0;
        // SharedMemBytes is four bytes at 48 and is followed by four bytes of padding, which
        // aligns the pointer-sized ParamCount to offset 56.
        SharedMemBytes = 0;
        // The counts are nuint, pointer-sized, matching a native size_t, so on a 64-bit process
        // each takes 8 bytes, as the layout assumes.
        ParamCount = 0;
        Params = default;
        ExtraCount = 0;
        Extras = default;
        sType = VkStructureType.CuLaunchInfoNVX;
    }
}
