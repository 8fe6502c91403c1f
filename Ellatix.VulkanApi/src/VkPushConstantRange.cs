using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushConstantRange.html">VkPushConstantRange</see> - 
/// Structure specifying a push constant range
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li><see cref="Size"/> must be greater than 0</li>
/// <li><see cref="Size"/> must be a multiple of 4</li>
/// <li><see cref="Offset"/> must be less than <c>maxPushConstantsSize</c></li>
/// <li><see cref="Offset"/> + <see cref="Size"/> must be less than or equal to <c>maxPushConstantsSize</c></li>
/// <li><see cref="StageFlags"/> must not be 0</li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct VkPushConstantRange
{
    /// <summary>
    /// A bitmask of <see cref="VkShaderStageFlags"/> specifying which pipeline shader stages can access a range.
    /// </summary>
    [FieldOffset(0)] public VkShaderStageFlags StageFlags;

    /// <summary>
    /// Start of the range, in bytes.
    /// </summary>
    [FieldOffset(4)] public ByteSize32 Offset;

    /// <summary>
    /// Size of the range, in bytes.
    /// </summary>
    [FieldOffset(8)] public ByteSize32 Size;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushConstantRange"/> struct with required default values.
    /// </summary>
    public VkPushConstantRange()
    {
    }
}
