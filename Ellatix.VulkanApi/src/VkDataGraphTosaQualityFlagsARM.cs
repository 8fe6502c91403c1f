/*
 * Quality bits from 0x1 to 0x8, combined with bitwise OR, plus a sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphTosaQualityFlagsARM
{
  None = 0,
  AcceleratedARM = 0x1,
  ConformantARM = 0x2,
  ExperimentalARM = 0x4,
  DeprecatedARM = 0x8,
  FlagBitsMaxEnumARM = 0x7FFFFFFF
}
