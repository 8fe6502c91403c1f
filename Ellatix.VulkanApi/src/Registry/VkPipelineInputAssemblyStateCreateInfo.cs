/*
 * Sets how vertices are grouped into primitives and whether a special index value restarts a
 * primitive. The three 4-byte fields end at 28 and are padded to 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkPipelineInputAssemblyStateCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineInputAssemblyStateCreateFlags Flags;
    [FieldOffset(20)] public VkPrimitiveTopology Topology;
    [FieldOffset(24)] public Bool32 PrimitiveRestartEnable;

    public VkPipelineInputAssemblyStateCreateInfo()
    {
        sType = VkStructureType.PipelineInputAssemblyStateCreateInfo;
    }
}
