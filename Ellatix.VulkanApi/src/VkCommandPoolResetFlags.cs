/*
 * Command pool reset flags with one bit, ReleaseResourcesBit.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkCommandPoolResetFlags
{
  None = 0,
  ReleaseResourcesBit = 0x1,
  FlagBitsMaxEnum = 0x7FFFFFFF
}
