/*
 * Descriptor binding bits from 0x1 to 0x8, combined with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDescriptorBindingFlags
{
  None = 0,
  UpdateAfterBindBit = 0x1,
  UpdateUnusedWhilePendingBit = 0x2,
  PartiallyBoundBit = 0x4,
  VariableDescriptorCountBit = 0x8,
  /// <summary>
  /// The EXT names and the trailing PartiallyBound (4) and UpdateAfterBind (1) alias existing bits,
  /// so ToString may show any of them.
  /// </summary>
  UpdateAfterBindBitEXT = UpdateAfterBindBit,
  UpdateUnusedWhilePendingBitEXT = UpdateUnusedWhilePendingBit,
  PartiallyBoundBitEXT = PartiallyBoundBit,
  VariableDescriptorCountBitEXT = VariableDescriptorCountBit,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    PartiallyBound = 4,
    UpdateAfterBind = 1,
}
