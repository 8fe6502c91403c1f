/*
 * Native 32-byte layout holding a count of descriptor set layout handles and a pointer to them.
 * The constructor zeroes both and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkIndirectExecutionSetShaderLayoutInfoEXT
{
    public unsafe VkIndirectExecutionSetShaderLayoutInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.SetLayoutCount = default;
        this.SetLayouts = default;

        this.sType = VkStructureType.IndirectExecutionSetShaderLayoutInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// A 4-byte count at 16 is followed by padding at 20 to 23, so the SetLayouts pointer is 8-byte
    /// aligned at 24.
    /// </summary>
    [FieldOffset(16)]
    public int SetLayoutCount;

    [FieldOffset(24)]
    public unsafe VkDescriptorSetLayout* SetLayouts;
}
