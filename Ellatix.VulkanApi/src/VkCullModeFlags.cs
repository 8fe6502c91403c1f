/*
 * Cull mode bits. FrontAndBack is 3 (FrontBit|BackBit), and the uppercase and short names alias
 * existing values.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkCullModeFlags
{
  None = 0,
  FrontBit = 0x1,
  BackBit = 0x2,
  FrontAndBack = 0x3,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    BACK_BIT = 2,
    Back = 2,
    FRONT_BIT = 1,
    NONE = 0,
}
