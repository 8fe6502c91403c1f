/*
 * Dependency bits combined with OR. DeviceGroupBit (0x4) is declared before ViewLocalBit (0x2),
 * and the KHR names alias those two bits.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDependencyFlags
{
  None = 0,
  ByRegionBit = 0x1,
  DeviceGroupBit = 0x4,
  ViewLocalBit = 0x2,
  FeedbackLoopBitEXT = 0x8,
  QueueFamilyOwnershipTransferUseAllStagesBitKHR = 0x20,
  AsymmetricEventBitKHR = 0x40,
  ViewLocalBitKHR = ViewLocalBit,
  DeviceGroupBitKHR = DeviceGroupBit,
  FlagBitsMaxEnum = 0x7FFFFFFF
}
