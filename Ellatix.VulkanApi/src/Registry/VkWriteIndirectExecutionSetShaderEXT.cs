/*
 * Native record placing a shader-object handle at a given index of an indirect execution set; the
 * 4-byte index is padded so the handle sits at 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkWriteIndirectExecutionSetShaderEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int Index;
    [FieldOffset(24)] public VkShaderEXT Shader;

    public VkWriteIndirectExecutionSetShaderEXT()
    {
        sType = VkStructureType.WriteIndirectExecutionSetShaderEXT;
    }
}
