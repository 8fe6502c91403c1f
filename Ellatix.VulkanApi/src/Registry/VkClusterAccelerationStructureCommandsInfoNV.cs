/*
 * Native-layout 160-byte command description: an input block, two device addresses, three strided
 * regions and a count, then resolution flags; new() sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 160)]
public partial struct VkClusterAccelerationStructureCommandsInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Input is VkClusterAccelerationStructureInputInfoNV, whose 40 bytes end exactly at 56.
    /// </summary>
    [FieldOffset(16)] public VkClusterAccelerationStructureInputInfoNV Input;
    [FieldOffset(56)] public VkDeviceAddress DstImplicitData;
    [FieldOffset(64)] public VkDeviceAddress ScratchData;
    /// <summary>
    /// Each strided region takes 24 bytes, giving offsets 72, 96 and 120, with SrcInfosCount after
    /// them at 144.
    /// </summary>
    [FieldOffset(72)] public VkStridedDeviceAddressRegionKHR DstAddressesArray;
    [FieldOffset(96)] public VkStridedDeviceAddressRegionKHR DstSizesArray;
    [FieldOffset(120)] public VkStridedDeviceAddressRegionKHR SrcInfosArray;
    [FieldOffset(144)] public VkDeviceAddress SrcInfosCount;
    [FieldOffset(152)] public VkClusterAccelerationStructureAddressResolutionFlagsNV AddressResolutionFlags;

    public VkClusterAccelerationStructureCommandsInfoNV()
    {
        sType = VkStructureType.ClusterAccelerationStructureCommandsInfoNV;
    }
}
