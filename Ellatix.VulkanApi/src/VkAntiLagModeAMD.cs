/*
 * Plain enumeration of anti-lag modes numbered 0 to 2, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkAntiLagModeAMD
{
  DriverControlAMD = 0,
  OnAMD = 1,
  OffAMD = 2,
  MaxEnumAMD = 0x7FFFFFFF
}
