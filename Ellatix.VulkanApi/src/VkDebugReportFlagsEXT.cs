/*
 * Debug report bits: five separate powers of two from 0x1 to 0x10, combined with OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDebugReportFlagsEXT
{
  None = 0,
  InformationBitEXT = 0x1,
  WarningBitEXT = 0x2,
  PerformanceWarningBitEXT = 0x4,
  ErrorBitEXT = 0x8,
  DebugBitEXT = 0x10,
  FlagBitsMaxEnumEXT = 0x7FFFFFFF
}
