/*
 * Conservative rasterization modes numbered 0 to 2; not flags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkConservativeRasterizationModeEXT
{
  DisabledEXT = 0,
  OverestimateEXT = 1,
  UnderestimateEXT = 2,
  MaxEnumEXT = 0x7FFFFFFF
}
