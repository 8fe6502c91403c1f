/*
 * Plain enumeration of cluster operation modes numbered 0 to 2.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkClusterAccelerationStructureOpModeNV
{
  ImplicitDestinationsNV = 0,
  ExplicitDestinationsNV = 1,
  ComputeSizesNV = 2,
  MaxEnumNV = 0x7FFFFFFF
}
