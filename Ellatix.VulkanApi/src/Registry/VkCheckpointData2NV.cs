/*
 * Native-layout 32-byte record pairing an 8-byte stage mask with an untyped marker pointer that
 * the struct itself never reads; new() sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCheckpointData2NV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineStageFlags2 Stage;
    [FieldOffset(24)] public unsafe void* CheckpointMarker;

    public VkCheckpointData2NV()
    {
        sType = VkStructureType.CheckpointData2NV;
    }
}
