/*
 * Micromap copy modes numbered 0 to 3. CompactEXT is 3 here but CompactKHR is 1, so the two
 * copy-mode enums do not cast into each other.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCopyMicromapModeEXT
{
  CloneEXT = 0,
  SerializeEXT = 1,
  DeserializeEXT = 2,
  CompactEXT = 3,
  MaxEnumEXT = 0x7FFFFFFF
}
