/*
 * Depth clamp mode: viewport range or user-defined range, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDepthClampModeEXT
{
  ViewportRangeEXT = 0,
  UserDefinedRangeEXT = 1,
  MaxEnumEXT = 0x7FFFFFFF
}
