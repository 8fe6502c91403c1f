/*
 * Session bind point types, with only MemoryARM (0) plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphPipelineSessionBindPointTypeARM
{
  MemoryARM = 0,
  MaxEnumARM = 0x7FFFFFFF
}
