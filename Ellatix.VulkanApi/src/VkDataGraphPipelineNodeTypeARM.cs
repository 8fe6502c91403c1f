/*
 * Node types with a single real value. Zero, the default value, is not a member.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphPipelineNodeTypeARM
{
  OpticalFlowARM = 1000631000,
  MaxEnumARM = 0x7FFFFFFF
}
