/*
 * Receives one internal representation of a pipeline executable: a name and description in fixed
 * 256-byte text buffers, and DataSize bytes at Data, which are text when IsText is set.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 552)]
public partial struct VkPipelineExecutableInternalRepresentationKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe fixed byte Name[256];
    [FieldOffset(272)] public unsafe fixed byte Description[256];
    [FieldOffset(528)] public Bool32 IsText;
    /// <summary>
    /// IsText ends at 532, so 4 padding bytes put DataSize at 536. If Data is null, Vulkan writes
    /// the required size here instead of copying.
    /// </summary>
    [FieldOffset(536)] public nuint DataSize;
    [FieldOffset(544)] public unsafe void* Data;

    public VkPipelineExecutableInternalRepresentationKHR()
    {
        sType = VkStructureType.PipelineExecutableInternalRepresentationKHR;
    }
}
