/*
 * One entry of an EXT indirect command layout. Type selects the command, Data points at the
 * matching payload, and Offset is the byte position of that command's input within each sequence.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkIndirectCommandsLayoutTokenEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkIndirectCommandsTokenTypeEXT Type;
    [FieldOffset(24)] public VkIndirectCommandsTokenDataEXT Data;
    [FieldOffset(32)] public int Offset;

    public VkIndirectCommandsLayoutTokenEXT()
    {
        sType = VkStructureType.IndirectCommandsLayoutTokenEXT;
    }
}
