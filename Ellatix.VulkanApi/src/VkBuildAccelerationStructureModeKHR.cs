/*
 * Plain two-value enumeration of acceleration structure build or update modes.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkBuildAccelerationStructureModeKHR
{
  BuildKHR = 0,
  UpdateKHR = 1,
  MaxEnumKHR = 0x7FFFFFFF
}
