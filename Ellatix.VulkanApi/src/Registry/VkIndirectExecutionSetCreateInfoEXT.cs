/*
 * Creates an indirect execution set. Type tells the native side how to read the 8-byte Info at
 * offset 24, which follows 4 padding bytes after Type.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkIndirectExecutionSetCreateInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkIndirectExecutionSetInfoTypeEXT Type;
    [FieldOffset(24)] public VkIndirectExecutionSetInfoEXT Info;

    public VkIndirectExecutionSetCreateInfoEXT()
    {
        sType = VkStructureType.IndirectExecutionSetCreateInfoEXT;
    }
}
