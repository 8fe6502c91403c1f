/*
 * Coverage modulation modes numbered 0 to 3, as a plain enumeration.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCoverageModulationModeNV
{
  NoneNV = 0,
  RGBNV = 1,
  AlphaNV = 2,
  RGBANV = 3,
  MaxEnumNV = 0x7FFFFFFF
}
