using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkPushDataInfoEXT.html">VkPushDataInfoEXT</see> - 
/// Structure specifying data to push
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li><see cref="Offset"/> (if not VK_WHOLE_SIZE) <b>must</b> be a multiple of <c>4</c></li>
/// <li><see cref="Offset"/> (if not VK_WHOLE_SIZE) <b>must</b> be less than <c>maxPushDataSize</c></li>
/// <li><see cref="Offset"/> (if not VK_WHOLE_SIZE) + <see cref="Data"/> <b>Size</b> <b>must</b> be less than or equal to <c>maxPushDataSize</c></li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.PushDataInfoEXT"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPushDataInfoEXT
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
    /// The offset relative to the device address of push data, in bytes.
    /// </summary>
    [FieldOffset(16)] public int Offset;

    /// <summary>
    /// The address range of push data.
    /// </summary>
    [FieldOffset(24)] public VkHostAddressRangeConstEXT Data;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkPushDataInfoEXT"/> struct with required default values.
    /// </summary>
    public VkPushDataInfoEXT()
    {
        // Only this constructor sets sType, because the field is readonly; a default-constructed
        // value carries a zero tag. Offset is a signed int that must be a multiple of 4 and must
        // stay below maxPushDataSize even after Data's size is added. For example, Offset 8 with
        // 16 bytes of data requires a limit of at least 24.
        sType = VkStructureType.PushDataInfoEXT;
    }
}
