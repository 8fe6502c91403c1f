/*
 * Descriptor set layout creation bits. PushDescriptorBit (0x1) is declared after
 * UpdateAfterBindPoolBit (0x2), so declaration order is not bit order.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDescriptorSetLayoutCreateFlags
{
  None = 0,
  UpdateAfterBindPoolBit = 0x2,
  PushDescriptorBit = 0x1,
  DescriptorBufferBitEXT = 0x10,
  EmbeddedImmutableSamplersBitEXT = 0x20,
  IndirectBindableBitNV = 0x80,
  HostOnlyPoolBitEXT = 0x4,
  PerStageBitNV = 0x40,
  /// <summary>
  /// These names and the trailing PushDescriptor (1) and UpdateAfterBindPool (2) alias existing
  /// bits rather than adding new ones.
  /// </summary>
  PushDescriptorBitKHR = PushDescriptorBit,
  UpdateAfterBindPoolBitEXT = UpdateAfterBindPoolBit,
  HostOnlyPoolBitVALVE = HostOnlyPoolBitEXT,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    PushDescriptor = 1,
    UpdateAfterBindPool = 2,
}
