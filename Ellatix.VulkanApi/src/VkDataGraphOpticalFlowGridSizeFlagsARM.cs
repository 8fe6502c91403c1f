/*
 * Grid size bits. None and UnknownARM are both 0, so HasFlag on either always returns true.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphOpticalFlowGridSizeFlagsARM
{
  None = 0,
  UnknownARM = 0,
  _1X1BitARM = 0x1,
  _2X2BitARM = 0x2,
  _4X4BitARM = 0x4,
  _8X8BitARM = 0x8,
  FlagBitsMaxEnumARM = 0x7FFFFFFF
}
