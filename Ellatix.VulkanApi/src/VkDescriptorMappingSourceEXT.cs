/*
 * Descriptor mapping sources numbered 0 to 10 in sequence. The enum is not declared as flags, so
 * values are not meant to be ORed together.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDescriptorMappingSourceEXT
{
  HeapWithConstantOffsetEXT = 0,
  HeapWithPushIndexEXT = 1,
  HeapWithIndirectIndexEXT = 2,
  HeapWithIndirectIndexArrayEXT = 3,
  ResourceHeapDataEXT = 4,
  PushDataEXT = 5,
  PushAddressEXT = 6,
  IndirectAddressEXT = 7,
  HeapWithShaderRecordIndexEXT = 8,
  ShaderRecordDataEXT = 9,
  ShaderRecordAddressEXT = 10,
  MaxEnumEXT = 0x7FFFFFFF
}
