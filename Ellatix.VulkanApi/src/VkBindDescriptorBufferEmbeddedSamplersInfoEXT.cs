/*
 * Selects which descriptor set of a pipeline layout gets its embedded samplers bound, and for
 * which shader stages, behind the usual type-and-next header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindDescriptorBufferEmbeddedSamplersInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// StageFlags is given the whole slot from 16 to 24, so Layout lands on an 8-byte boundary.
    /// </summary>
    [FieldOffset(16)] public VkShaderStageFlags StageFlags;

    [FieldOffset(24)] public VkPipelineLayout Layout;

    /// <summary>UInt32.</summary>
    [FieldOffset(32)] public int Set;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindDescriptorBufferEmbeddedSamplersInfoEXT()
    {
        Next = default(void*);
        StageFlags = VkShaderStageFlags.None;
        Layout = default(VkPipelineLayout);
        Set = 0;
        sType = VkStructureType.BindDescriptorBufferEmbeddedSamplersInfoEXT;
    }
}
