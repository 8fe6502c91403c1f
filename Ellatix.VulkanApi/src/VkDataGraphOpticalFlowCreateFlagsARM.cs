/*
 * Optical flow creation bits. Reserved30BitARM is bit 30 (0x40000000), just below the sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphOpticalFlowCreateFlagsARM
{
  None = 0,
  EnableHintBitARM = 0x1,
  EnableCostBitARM = 0x2,
  Reserved30BitARM = 0x40000000,
  FlagBitsMaxEnumARM = 0x7FFFFFFF
}
