/*
 * Command pool creation bits. ResetCommandBuffer and ResettableCommandBuffer both alias
 * ResetCommandBufferBit (2).
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkCommandPoolCreateFlags
{
  None = 0,
  TransientBit = 0x1,
  ResetCommandBufferBit = 0x2,
  ProtectedBit = 0x4,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    ResetCommandBuffer = 2,
    ResettableCommandBuffer = 2,
}
