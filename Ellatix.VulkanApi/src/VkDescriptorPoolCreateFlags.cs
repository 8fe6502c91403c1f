/*
 * Descriptor pool creation bits, combined with OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDescriptorPoolCreateFlags
{
  None = 0,
  FreeDescriptorSetBit = 0x1,
  UpdateAfterBindBit = 0x2,
  HostOnlyBitEXT = 0x4,
  AllowOverallocationSetsBitNV = 0x8,
  AllowOverallocationPoolsBitNV = 0x10,
  /// <summary>
  /// UpdateAfterBindBitEXT, HostOnlyBitVALVE and the trailing FreeDescriptorSet (1) and
  /// UpdateAfterBind (2) alias existing bits.
  /// </summary>
  UpdateAfterBindBitEXT = UpdateAfterBindBit,
  HostOnlyBitVALVE = HostOnlyBitEXT,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    FreeDescriptorSet = 1,
    UpdateAfterBind = 2,
}
