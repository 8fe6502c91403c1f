/*
 * Cluster flags with one OR-able bit plus an int-maximum sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkClusterAccelerationStructureClusterFlagsNV
{
  None = 0,
  AllowDisableOpacityMicromapsNV = 0x1,
  FlagBitsMaxEnumNV = 0x7FFFFFFF
}
