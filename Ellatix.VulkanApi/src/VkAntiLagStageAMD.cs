/*
 * Plain enumeration of the two anti-lag stages, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkAntiLagStageAMD
{
  InputAMD = 0,
  PresentAMD = 1,
  MaxEnumAMD = 0x7FFFFFFF
}
