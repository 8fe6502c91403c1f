/*
 * Output describing one pipeline executable: the shader stages it covers, a null-terminated name
 * and description of 256 bytes each, and its subgroup size.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 536)]
public partial struct VkPipelineExecutablePropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkShaderStageFlags Stages;
    /// <summary>
    /// The text buffers pack directly after the 4-byte Stages, at 20 and 276, and SubgroupSize
    /// fills bytes 532 to 535.
    /// </summary>
    [FieldOffset(20)] public unsafe fixed byte Name[256];
    [FieldOffset(276)] public unsafe fixed byte Description[256];
    [FieldOffset(532)] public int SubgroupSize;

    public VkPipelineExecutablePropertiesKHR()
    {
        sType = VkStructureType.PipelineExecutablePropertiesKHR;
    }
}
