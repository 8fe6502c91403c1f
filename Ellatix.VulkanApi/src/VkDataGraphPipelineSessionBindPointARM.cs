/*
 * Session bind points. TransientARM is 0, and the others are large, non-consecutive values.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphPipelineSessionBindPointARM
{
  TransientARM = 0,
  OpticalFlowCacheARM = 1000631001,
  NeuralAcceleratorStatisticsARM = 1000676000,
  MaxEnumARM = 0x7FFFFFFF
}
