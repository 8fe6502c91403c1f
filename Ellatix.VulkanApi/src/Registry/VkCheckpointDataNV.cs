/*
 * Native-layout 32-byte record like VkCheckpointData2NV but with a VkPipelineStageFlags stage
 * instead of VkPipelineStageFlags2; offsets and size are the same.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCheckpointDataNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineStageFlags Stage;
    [FieldOffset(24)] public unsafe void* CheckpointMarker;

    public VkCheckpointDataNV()
    {
        sType = VkStructureType.CheckpointDataNV;
    }
}
