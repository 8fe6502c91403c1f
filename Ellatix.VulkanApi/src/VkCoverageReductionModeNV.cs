/*
 * Coverage reduction modes, Merge or Truncate, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCoverageReductionModeNV
{
  MergeNV = 0,
  TruncateNV = 1,
  MaxEnumNV = 0x7FFFFFFF
}
