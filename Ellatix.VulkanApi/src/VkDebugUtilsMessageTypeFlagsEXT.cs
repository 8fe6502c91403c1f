/*
 * Message type bits combined with OR. The uppercase names alias three of them in decimal; for
 * example, 4 is PerformanceBitEXT.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDebugUtilsMessageTypeFlagsEXT
{
  None = 0,
  GeneralBitEXT = 0x1,
  ValidationBitEXT = 0x2,
  PerformanceBitEXT = 0x4,
  DeviceAddressBindingBitEXT = 0x8,
  FlagBitsMaxEnumEXT = 0x7FFFFFFF,
    GENERAL_BIT_EXT = 1,
    PERFORMANCE_BIT_EXT = 4,
    VALIDATION_BIT_EXT = 2,
}
