/*
 * 8-byte union of three pointers sharing offset 0: one address is stored, so setting any field
 * replaces the others.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkClusterAccelerationStructureOpInputNV
{
    [FieldOffset(0)] public unsafe VkClusterAccelerationStructureClustersBottomLevelInputNV* ClustersBottomLevel;
    [FieldOffset(0)] public unsafe VkClusterAccelerationStructureTriangleClusterInputNV* TriangleClusters;
    [FieldOffset(0)] public unsafe VkClusterAccelerationStructureMoveObjectsInputNV* MoveObjects;
}
