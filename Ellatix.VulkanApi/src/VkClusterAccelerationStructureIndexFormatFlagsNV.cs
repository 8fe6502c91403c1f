/*
 * Index format bit flags. The leading underscores let these names begin with the widths 8, 16 and
 * 32, since C# identifiers cannot start with a digit.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkClusterAccelerationStructureIndexFormatFlagsNV
{
  None = 0,
  _8BitNV = 0x1,
  _16BitNV = 0x2,
  _32BitNV = 0x4,
  FlagBitsMaxEnumNV = 0x7FFFFFFF
}
