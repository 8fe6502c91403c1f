/*
 * Describes an update to one instance as a 16-byte native record with fixed field offsets. Two
 * 4-byte integers sit at offsets 0 and 4, and the 8-byte device address sits at offset 8, so the
 * record can be copied into memory in the Vulkan C layout unchanged.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_NV_partitioned_acceleration_structure
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=16)]
public struct VkPartitionedAccelerationStructureUpdateInstanceDataNV
{
    /// <inheritdoc cref="VkPartitionedAccelerationStructureUpdateInstanceDataNV.InstanceIndex"/>
    [FieldOffset(0)] public int InstanceIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureUpdateInstanceDataNV.InstanceContributionToHitGroupIndex"/>
    [FieldOffset(4)] public int InstanceContributionToHitGroupIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureUpdateInstanceDataNV.AccelerationStructure"/>
    [FieldOffset(8)] public VkDeviceAddress AccelerationStructure;

    /// <summary>
    /// Sets both indices to zero and the address to zero. A value made with default or in a new
    /// array skips this constructor but holds the same zero bytes.
    /// </summary>
    public VkPartitionedAccelerationStructureUpdateInstanceDataNV()
    {
        InstanceIndex = 0;
        InstanceContributionToHitGroupIndex = 0;
        AccelerationStructure = default;
    }
}
