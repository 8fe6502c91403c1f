/*
 * Pipeline property kinds. The first two are 0 and 1, and the other two are far larger.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphPipelinePropertyARM
{
  CreationLogARM = 0,
  IdentifierARM = 1,
  NeuralAcceleratorDebugDatabaseARM = 1000676000,
  NeuralAcceleratorStatisticsInfoARM = 1000676001,
  MaxEnumARM = 0x7FFFFFFF
}
