/*
 * Cluster operation types as a plain enumeration numbered 0 to 5 in sequence, plus the int-maximum
 * sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkClusterAccelerationStructureOpTypeNV
{
  MoveObjectsNV = 0,
  BuildClustersBottomLevelNV = 1,
  BuildTriangleClusterNV = 2,
  BuildTriangleClusterTemplateNV = 3,
  InstantiateTriangleClusterNV = 4,
  GetClusterTemplateIndicesNV = 5,
  MaxEnumNV = 0x7FFFFFFF
}
