/*
 * Acceleration structure copy modes. CloneNV and CompactNV alias the KHR values 0 and 1.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCopyAccelerationStructureModeKHR
{
  CloneKHR = 0,
  CompactKHR = 1,
  SerializeKHR = 2,
  DeserializeKHR = 3,
  CloneNV = CloneKHR,
  CompactNV = CompactKHR,
  MaxEnumKHR = 0x7FFFFFFF
}
