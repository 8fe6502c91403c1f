/*
 * Bit flags for address copies. The three named bits combine with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkAddressCopyFlagsKHR
{
  None = 0,
  DeviceLocalBitKHR = 0x1,
  SparseBitKHR = 0x2,
  ProtectedBitKHR = 0x4,
  FlagBitsMaxEnumKHR = 0x7FFFFFFF
}
