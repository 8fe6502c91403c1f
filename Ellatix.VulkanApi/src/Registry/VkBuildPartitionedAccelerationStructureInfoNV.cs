/*
 * Native-layout 96-byte build description: an embedded input block followed by five device
 * addresses; new() sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public partial struct VkBuildPartitionedAccelerationStructureInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Input occupies 40 bytes, from 16 up to 56, where the device addresses begin in 8-byte steps
    /// up to 88.
    /// </summary>
    [FieldOffset(16)] public VkPartitionedAccelerationStructureInstancesInputNV Input;
    [FieldOffset(56)] public VkDeviceAddress SrcAccelerationStructureData;
    [FieldOffset(64)] public VkDeviceAddress DstAccelerationStructureData;
    [FieldOffset(72)] public VkDeviceAddress ScratchData;
    [FieldOffset(80)] public VkDeviceAddress SrcInfos;
    [FieldOffset(88)] public VkDeviceAddress SrcInfosCount;

    public VkBuildPartitionedAccelerationStructureInfoNV()
    {
        sType = VkStructureType.BuildPartitionedAccelerationStructureInfoNV;
    }
}
