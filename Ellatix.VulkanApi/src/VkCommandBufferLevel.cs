/*
 * Command buffer level: Primary or Secondary, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCommandBufferLevel
{
  Primary = 0,
  Secondary = 1,
  MaxEnum = 0x7FFFFFFF
}
