/*
 * Conditional rendering flags with a single bit, InvertedBitEXT.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkConditionalRenderingFlagsEXT
{
  None = 0,
  InvertedBitEXT = 0x1,
  FlagBitsMaxEnumEXT = 0x7FFFFFFF
}
