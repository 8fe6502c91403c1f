/*
 * Plain enumeration of the three cluster structure types, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkClusterAccelerationStructureTypeNV
{
  ClustersBottomLevelNV = 0,
  TriangleClusterNV = 1,
  TriangleClusterTemplateNV = 2,
  MaxEnumNV = 0x7FFFFFFF
}
