using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkProtectedSubmitInfo.html">VkProtectedSubmitInfo</see> - 
/// Structure indicating whether a queue submission is protected
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.ProtectedSubmitInfo"/></li>
/// <li><see cref="Next"/> <b>must</b> be <c>null</c></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkProtectedSubmitInfo
{
    /// <summary>
    /// The structure type of this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <c>NULL</c> or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// Specifies whether a protected batch is included in the submission.
    /// </summary>
    [FieldOffset(16)] public Bool32 ProtectedSubmit;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkProtectedSubmitInfo"/> struct with required default values.
    /// </summary>
    public VkProtectedSubmitInfo()
    {
        // sType is readonly, so this constructor is the only place the tag is set; creating the
        // struct with default(VkProtectedSubmitInfo) or a zeroed array skips it and leaves the tag
        // as zero. The chain pointer must stay null for this type, and Bool32 ProtectedSubmit sits
        // at offset 16 inside the fixed 24-byte layout.
        sType = VkStructureType.ProtectedSubmitInfo;
    }
}
