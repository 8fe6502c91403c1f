/*
 * Default vertex attribute value choice, 0 or 1, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDefaultVertexAttributeValueKHR
{
  ZeroZeroZeroZeroKHR = 0,
  ZeroZeroZeroOneKHR = 1,
  MaxEnumKHR = 0x7FFFFFFF
}
