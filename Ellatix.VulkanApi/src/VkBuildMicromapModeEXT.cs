/*
 * Micromap build mode enumeration with one real value, BuildEXT, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkBuildMicromapModeEXT
{
  BuildEXT = 0,
  MaxEnumEXT = 0x7FFFFFFF
}
