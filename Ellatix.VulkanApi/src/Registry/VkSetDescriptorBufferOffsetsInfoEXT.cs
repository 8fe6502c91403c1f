/*
 * Sets descriptor buffer offsets for SetCount sets, starting at FirstSet, under a pipeline layout.
 * BufferIndices and Offsets are parallel arrays of that length.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkSetDescriptorBufferOffsetsInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkShaderStageFlags StageFlags;
    [FieldOffset(24)] public VkPipelineLayout Layout;
    /// <summary>
    /// With FirstSet 2 and SetCount 3, array entries 0, 1 and 2 apply to sets 2, 3 and 4.
    /// </summary>
    [FieldOffset(32)] public int FirstSet;
    [FieldOffset(36)] public int SetCount;
    [FieldOffset(40)] public unsafe int* BufferIndices;
    [FieldOffset(48)] public unsafe ByteSize64* Offsets;

    public VkSetDescriptorBufferOffsetsInfoEXT()
    {
        sType = VkStructureType.SetDescriptorBufferOffsetsInfoEXT;
    }
}
