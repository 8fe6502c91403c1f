/*
 * Optical flow image usage bits. UnknownARM and None share 0, so detect them with equality rather
 * than a bit test.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphOpticalFlowImageUsageFlagsARM
{
  None = 0,
  UnknownARM = 0,
  InputBitARM = 0x1,
  OutputBitARM = 0x2,
  HintBitARM = 0x4,
  CostBitARM = 0x8,
  FlagBitsMaxEnumARM = 0x7FFFFFFF
}
