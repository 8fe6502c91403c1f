/*
 * Performance levels from UnknownARM (0) to FastARM (3); not flags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphOpticalFlowPerformanceLevelARM
{
  UnknownARM = 0,
  SlowARM = 1,
  MediumARM = 2,
  FastARM = 3,
  MaxEnumARM = 0x7FFFFFFF
}
