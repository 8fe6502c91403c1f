/*
 * Micromap build bit flags: three OR-able bits plus an int-maximum sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkBuildMicromapFlagsEXT
{
  None = 0,
  PreferFastTraceBitEXT = 0x1,
  PreferFastBuildBitEXT = 0x2,
  AllowCompactionBitEXT = 0x4,
  FlagBitsMaxEnumEXT = 0x7FFFFFFF
}
