/*
 * Cubic filter weight choices numbered 0 to 3, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCubicFilterWeightsQCOM
{
  CatmullRomQCOM = 0,
  ZeroTangentCardinalQCOM = 1,
  BSplineQCOM = 2,
  MitchellNetravaliQCOM = 3,
  MaxEnumQCOM = 0x7FFFFFFF
}
