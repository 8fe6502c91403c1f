/*
 * Level enumeration. The underscore lets _8KARM start with a digit.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphTosaLevelARM
{
  NoneARM = 0,
  _8KARM = 1,
  MaxEnumARM = 0x7FFFFFFF
}
