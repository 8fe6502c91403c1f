/*
 * Acceleration structure build bit flags, combined with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkBuildAccelerationStructureFlagsKHR
{
  None = 0,
  AllowUpdateBitKHR = 0x1,
  AllowCompactionBitKHR = 0x2,
  PreferFastTraceBitKHR = 0x4,
  PreferFastBuildBitKHR = 0x8,
  LowMemoryBitKHR = 0x10,
  MotionBitNV = 0x20,
  AllowOpacityMicromapDataUpdateBitEXT = 0x100,
  AllowDisplacementMicromapUpdateBitNV = 0x200,
  AllowDataAccessBitKHR = 0x800,
  AllowClusterOpacityMicromapsBitNV = 0x1000,
  /// <summary>
  /// Bits 0x40 and 0x80 are declared after 0x1000, so declaration order does not follow bit order.
  /// </summary>
  AllowOpacityMicromapUpdateBitKHR = 0x40,
  AllowDisableOpacityMicromapsBitKHR = 0x80,
  MicromapLossyBitKHR = 0x400,
  /// <summary>
  /// The NV names repeat bits 0x1 to 0x10 as literals instead of referring to the KHR names, so
  /// changing a KHR value would not move its NV twin.
  /// </summary>
  AllowUpdateBitNV = 0x1,
  AllowCompactionBitNV = 0x2,
  PreferFastTraceBitNV = 0x4,
  PreferFastBuildBitNV = 0x8,
  LowMemoryBitNV = 0x10,
  /// <summary>
  /// These names, which either drop Bit or carry another suffix, are aliases of existing bits and
  /// add no new ones.
  /// </summary>
  AllowOpacityMicromapUpdateBitEXT = AllowOpacityMicromapUpdateBitKHR,
  AllowOpacityMicromapUpdateEXT = AllowOpacityMicromapUpdateBitKHR,
  AllowDisableOpacityMicromapsBitEXT = AllowDisableOpacityMicromapsBitKHR,
  AllowDisableOpacityMicromapsEXT = AllowDisableOpacityMicromapsBitKHR,
  AllowOpacityMicromapDataUpdateEXT = AllowOpacityMicromapDataUpdateBitEXT,
  AllowDisplacementMicromapUpdateNV = AllowDisplacementMicromapUpdateBitNV,
  AllowDataAccessKHR = AllowDataAccessBitKHR,
  FlagBitsMaxEnumKHR = 0x7FFFFFFF
}
