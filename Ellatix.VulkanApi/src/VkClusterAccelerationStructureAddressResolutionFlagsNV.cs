/*
 * Address resolution bit flags for cluster acceleration structures, with one bit each from 0x1 to
 * 0x20.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkClusterAccelerationStructureAddressResolutionFlagsNV
{
  None = 0,
  /// <summary>
  /// NoneNV equals None (0). HasFlag with a zero value always returns true, so test it with
  /// equality.
  /// </summary>
  NoneNV = None,
  IndirectedDstImplicitDataBitNV = 0x1,
  IndirectedScratchDataBitNV = 0x2,
  IndirectedDstAddressArrayBitNV = 0x4,
  IndirectedDstSizesArrayBitNV = 0x8,
  IndirectedSrcInfosArrayBitNV = 0x10,
  IndirectedSrcInfosCountBitNV = 0x20,
  FlagBitsMaxEnumNV = 0x7FFFFFFF
}
