/*
 * Holds the full description of one instance written into a partitioned acceleration structure, as
 * a 104-byte native record with explicit offsets. The fields follow each other with no padding:
 * the transform, a six-float bounding box, four 4-byte fields, the flags, the partition index and
 * the address of the referenced acceleration structure.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_NV_partitioned_acceleration_structure
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=104)]
public unsafe struct VkPartitionedAccelerationStructureWriteInstanceDataNV
{
    /// <inheritdoc cref="VkTransformMatrixKHR"/>
    [FieldOffset(0)] public VkTransformMatrixKHR Transform;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.ExplicitAABB"/>
    [FieldOffset(48)] public fixed float ExplicitAABB[6];

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.InstanceID"/>
    [FieldOffset(72)] public int InstanceID;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.InstanceMask"/>
    [FieldOffset(76)] public int InstanceMask;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.InstanceContributionToHitGroupIndex"/>
    [FieldOffset(80)] public int InstanceContributionToHitGroupIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.InstanceFlags"/>
    [FieldOffset(84)] public VkPartitionedAccelerationStructureInstanceFlagsNV InstanceFlags;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.InstanceIndex"/>
    [FieldOffset(88)] public int InstanceIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.PartitionIndex"/>
    [FieldOffset(92)] public int PartitionIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWriteInstanceDataNV.AccelerationStructure"/>
    [FieldOffset(96)] public VkDeviceAddress AccelerationStructure;

    /// <summary>
    /// The offsets add up as follows: the transform fills bytes 0 to 47, and six 4-byte floats of
    /// bounding box fill 48 to 71. Six 4-byte fields then run from 72 to 95, and the 8-byte address
    /// at 96 ends the record at 104.
    /// </summary>
    public VkPartitionedAccelerationStructureWriteInstanceDataNV()
    {
        // The fixed ExplicitAABB buffer is the one field this constructor does not write.
        Transform = default;
        InstanceID = 0;
        InstanceMask = 0;
        InstanceContributionToHitGroupIndex = 0;
        InstanceFlags = VkPartitionedAccelerationStructureInstanceFlagsNV.None;
        InstanceIndex = 0;
        PartitionIndex = 0;
        AccelerationStructure = default;
    }
}
