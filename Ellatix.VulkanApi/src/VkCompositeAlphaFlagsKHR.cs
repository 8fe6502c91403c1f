/*
 * Composite alpha bit flags: four OR-able bits from 0x1 to 0x8, plus a sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkCompositeAlphaFlagsKHR
{
  None = 0,
  OpaqueBitKHR = 0x1,
  PreMultipliedBitKHR = 0x2,
  PostMultipliedBitKHR = 0x4,
  InheritBitKHR = 0x8,
  FlagBitsMaxEnumKHR = 0x7FFFFFFF
}
