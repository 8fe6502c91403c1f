using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure controlling specific robustness behavior of a pipeline or pipeline stage</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineRobustnessCreateInfo
{
    /// <summary>
    /// The tag is readonly and filled only by the constructor, so the three buffer behaviors and
    /// the image behavior at offsets 16 to 28 are read under this record's tag.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the robustness behavior of storage buffer accesses</summary>
    [FieldOffset(16)] public VkPipelineRobustnessBufferBehavior StorageBuffers;

    /// <summary>the robustness behavior of uniform buffer accesses</summary>
    [FieldOffset(20)] public VkPipelineRobustnessBufferBehavior UniformBuffers;

    /// <summary>the robustness behavior of vertex input attribute fetches</summary>
    [FieldOffset(24)] public VkPipelineRobustnessBufferBehavior VertexInputs;

    /// <summary>the robustness behavior of image accesses</summary>
    [FieldOffset(28)] public VkPipelineRobustnessImageBehavior Images;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineRobustnessCreateInfo" /> struct.</summary>
    public unsafe VkPipelineRobustnessCreateInfo()
    {
        Next = default(void*);
        StorageBuffers = default(VkPipelineRobustnessBufferBehavior);
        UniformBuffers = default(VkPipelineRobustnessBufferBehavior);
        VertexInputs = default(VkPipelineRobustnessBufferBehavior);
        // The four behavior fields are zeroed to each enum's default value; the record is 32
        // bytes, four 4-byte values after the 16-byte header.
        Images = default(VkPipelineRobustnessImageBehavior);
        sType = VkStructureType.PipelineRobustnessCreateInfo;
    }
}
