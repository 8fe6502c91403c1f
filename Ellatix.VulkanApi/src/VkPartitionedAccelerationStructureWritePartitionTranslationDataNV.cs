/*
 * Records a translation for one partition as a 16-byte native record. The 4-byte partition index
 * sits at offset 0, and the translation takes the remaining 12 bytes from offset 4.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_NV_partitioned_acceleration_structure
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=16)]
public struct VkPartitionedAccelerationStructureWritePartitionTranslationDataNV
{
    /// <inheritdoc cref="VkPartitionedAccelerationStructureWritePartitionTranslationDataNV.PartitionIndex"/>
    [FieldOffset(0)] public int PartitionIndex;

    /// <inheritdoc cref="VkPartitionedAccelerationStructureWritePartitionTranslationDataNV.PartitionTranslation"/>
    [FieldOffset(4)] public float3 PartitionTranslation;

    /// <summary>
    /// Defaults to partition 0 with a zero translation.
    /// </summary>
    public VkPartitionedAccelerationStructureWritePartitionTranslationDataNV()
    {
        PartitionIndex = 0;
        PartitionTranslation = default;
    }
}
