/*
 * Plain enumeration of blend overlap modes numbered 0 to 2, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkBlendOverlapEXT
{
  UncorrelatedEXT = 0,
  DisjointEXT = 1,
  ConjointEXT = 2,
  MaxEnumEXT = 0x7FFFFFFF
}
