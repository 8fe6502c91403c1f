/*
 * Native 56-byte layout describing shaders for an indirect execution set. The constructor zeroes
 * the counts and pointers and stamps sType, and callers fill them in before the struct is passed
 * on.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkIndirectExecutionSetShaderInfoEXT
{
    public unsafe VkIndirectExecutionSetShaderInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.ShaderCount = default;
        this.InitialShaders = default;
        this.SetLayoutInfos = default;
        this.MaxShaderCount = default;
        this.PushConstantRangeCount = default;
        this.PushConstantRanges = default;

        this.sType = VkStructureType.IndirectExecutionSetShaderInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// This 4-byte count at 16 leaves bytes 20 to 23 as padding, so InitialShaders lands on an
    /// 8-byte boundary at 24.
    /// </summary>
    [FieldOffset(16)]
    public int ShaderCount;

    [FieldOffset(24)]
    public unsafe VkShaderEXT* InitialShaders;

    [FieldOffset(32)]
    public unsafe VkIndirectExecutionSetShaderLayoutInfoEXT* SetLayoutInfos;

    [FieldOffset(40)]
    public int MaxShaderCount;

    /// <summary>
    /// This packs right after MaxShaderCount at 44, so PushConstantRanges can begin at 48 and the
    /// struct ends at 56.
    /// </summary>
    [FieldOffset(44)]
    public int PushConstantRangeCount;

    [FieldOffset(48)]
    public unsafe VkPushConstantRange* PushConstantRanges;
}
