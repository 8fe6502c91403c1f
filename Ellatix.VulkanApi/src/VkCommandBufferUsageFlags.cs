/*
 * Command buffer usage bits combined with OR. OneTimeSubmit is an alias of OneTimeSubmitBit (1).
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkCommandBufferUsageFlags
{
  None = 0,
  OneTimeSubmitBit = 0x1,
  RenderPassContinueBit = 0x2,
  SimultaneousUseBit = 0x4,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    OneTimeSubmit = 1,
}
