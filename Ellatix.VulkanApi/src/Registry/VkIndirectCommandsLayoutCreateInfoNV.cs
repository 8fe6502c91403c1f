/*
 * NV form of the indirect command layout for one bind point. It holds TokenCount tokens and
 * StreamCount input streams, and StreamStrides gives one int stride per stream.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkIndirectCommandsLayoutCreateInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkIndirectCommandsLayoutUsageFlagsNV Flags;
    [FieldOffset(20)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(24)] public int TokenCount;
    [FieldOffset(32)] public unsafe VkIndirectCommandsLayoutTokenNV* Tokens;
    /// <summary>
    /// Each int count is followed by 4 padding bytes so the next pointer lands on an 8-byte offset:
    /// 24 goes to 32, and 40 goes to 48.
    /// </summary>
    [FieldOffset(40)] public int StreamCount;
    [FieldOffset(48)] public unsafe int* StreamStrides;

    public VkIndirectCommandsLayoutCreateInfoNV()
    {
        sType = VkStructureType.IndirectCommandsLayoutCreateInfoNV;
    }
}
