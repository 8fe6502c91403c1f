/*
 * Bit flags for address commands. Each named bit is a distinct power of two from 0x1 to 0x20, so
 * values combine with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkAddressCommandFlagsKHR
{
  None = 0,
  ProtectedBitKHR = 0x1,
  FullyBoundBitKHR = 0x2,
  StorageBufferUsageBitKHR = 0x4,
  UnknownStorageBufferUsageBitKHR = 0x8,
  TransformFeedbackBufferUsageBitKHR = 0x10,
  UnknownTransformFeedbackBufferUsageBitKHR = 0x20,
  FlagBitsMaxEnumKHR = 0x7FFFFFFF
}
