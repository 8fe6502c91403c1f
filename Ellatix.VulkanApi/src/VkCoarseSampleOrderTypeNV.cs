/*
 * Coarse sample order types numbered 0 to 3; not flags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCoarseSampleOrderTypeNV
{
  DefaultNV = 0,
  CustomNV = 1,
  PixelMajorNV = 2,
  SampleMajorNV = 3,
  MaxEnumNV = 0x7FFFFFFF
}
