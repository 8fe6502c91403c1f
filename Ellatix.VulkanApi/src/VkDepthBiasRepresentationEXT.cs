/*
 * Depth bias representation choices numbered 0 to 2, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDepthBiasRepresentationEXT
{
  LeastRepresentableValueFormatEXT = 0,
  LeastRepresentableValueForceUNormEXT = 1,
  FloatEXT = 2,
  MaxEnumEXT = 0x7FFFFFFF
}
