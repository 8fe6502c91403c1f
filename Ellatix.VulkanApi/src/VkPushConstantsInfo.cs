using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushConstantsInfo.html">VkPushConstantsInfo</see> - 
/// Structure to set push constants using render pass state commands
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li><see cref="Size"/> <b>must</b> be greater than <c>0</c></li>
/// <li><see cref="Size"/> <b>must</b> be a multiple of <c>4</c></li>
/// <li><see cref="Offset"/> <b>must</b> be a multiple of <c>4</c></li>
/// <li><see cref="Offset"/> <b>must</b> be less than <c>maxPushConstantsSize</c></li>
/// <li><see cref="Offset"/> + <see cref="Size"/> <b>must</b> be less than or equal to <c>maxPushConstantsSize</c></li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.PushConstantsInfo"/></li>
/// <li><see cref="Layout"/> <b>must</b> be a valid <see cref="VkPipelineLayout"/> handle</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkPushConstantsInfo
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
    /// The pipeline layout used to program the push constant updates.
    /// </summary>
    [FieldOffset(16)] public VkPipelineLayout Layout;

    /// <summary>
    /// Shader stages where push constant updates should be made visible.
    /// </summary>
    [FieldOffset(24)] public VkShaderStageFlags StageFlags;

    /// <summary>
    /// The start offset of the push constant range to update, in bytes.
    /// </summary>
    [FieldOffset(28)] public int Offset;

    /// <summary>
    /// The size of the push constant range to update, in bytes.
    /// </summary>
    [FieldOffset(32)] public int Size;

    /// <summary>
    /// An array of size <see cref="Size"/> containing the new push constants.
    /// </summary>
    [FieldOffset(40)] public void* Values;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushConstantsInfo"/> struct with required default values.
    /// </summary>
    public VkPushConstantsInfo()
    {
        // The tag is stamped here because sType is readonly and nothing else can write it;
        // default(...) skips this constructor. Offset and Size are signed ints read as unsigned
        // byte counts, and both must be multiples of 4. Values must point to at least Size
        // readable bytes. For example, Offset 16 and Size 8 updates bytes 16 to 23, which needs
        // maxPushConstantsSize to be at least 24.
        sType = VkStructureType.PushConstantsInfo;
    }
}
