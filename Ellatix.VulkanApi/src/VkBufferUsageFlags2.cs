/*
 * Extended buffer usage bit flags on a ulong base, which is needed because some bits lie at or
 * above bit 31. Members that share a name with a VkBufferUsageFlags member also carry the same
 * number.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkBufferUsageFlags2 : ulong
{
  None = 0,
  TransferSrcBit = 0x1,
  TransferDstBit = 0x2,
  UniformTexelBufferBit = 0x4,
  StorageTexelBufferBit = 0x8,
  UniformBufferBit = 0x10,
  StorageBufferBit = 0x20,
  IndexBufferBit = 0x40,
  VertexBufferBit = 0x80,
  IndirectBufferBit = 0x100,
  ShaderDeviceAddressBit = 0x20000,
  ExecutionGraphScratchBitAMDX = 0x2000000,
  DescriptorHeapBitEXT = 0x10000000,
  MicromapBuildInputReadOnlyBitEXT = 0x800000,
  MicromapStorageBitEXT = 0x1000000,
  /// <summary>
  /// The KHR names alias the unsuffixed bits 0x1 to 0x100 one for one.
  /// </summary>
  TransferSrcBitKHR = TransferSrcBit,
  TransferDstBitKHR = TransferDstBit,
  UniformTexelBufferBitKHR = UniformTexelBufferBit,
  StorageTexelBufferBitKHR = StorageTexelBufferBit,
  UniformBufferBitKHR = UniformBufferBit,
  StorageBufferBitKHR = StorageBufferBit,
  IndexBufferBitKHR = IndexBufferBit,
  VertexBufferBitKHR = VertexBufferBit,
  IndirectBufferBitKHR = IndirectBufferBit,
  ConditionalRenderingBitEXT = 0x200,
  ShaderBindingTableBitKHR = 0x400,
  RayTracingBitNV = ShaderBindingTableBitKHR,
  TransformFeedbackBufferBitEXT = 0x800,
  TransformFeedbackCounterBufferBitEXT = 0x1000,
  VideoDecodeSrcBitKHR = 0x2000,
  VideoDecodeDstBitKHR = 0x4000,
  VideoEncodeDstBitKHR = 0x8000,
  VideoEncodeSrcBitKHR = 0x10000,
  ShaderDeviceAddressBitKHR = ShaderDeviceAddressBit,
  AccelerationStructureBuildInputReadOnlyBitKHR = 0x80000,
  AccelerationStructureStorageBitKHR = 0x100000,
  SamplerDescriptorBufferBitEXT = 0x200000,
  ResourceDescriptorBufferBitEXT = 0x400000,
  PushDescriptorsDescriptorBufferBitEXT = 0x4000000,
  /// <summary>
  /// 0x200000000 is bit 33, and MemoryDecompressionBitEXT (0x100000000) is bit 32. Casting to int
  /// or uint drops both bits: for example, (uint)(CompressedDataDgf1BitAMDX | TransferSrcBit) is 1.
  /// </summary>
  CompressedDataDgf1BitAMDX = 0x200000000,
  DataGraphForeignDescriptorBitARM = 0x20000000,
  TileMemoryBitQCOM = 0x8000000,
  MemoryDecompressionBitEXT = 0x100000000,
  /// <summary>
  /// 0x80000000 is bit 31, which would be the sign bit in an int. The ulong base keeps it positive,
  /// and this enum has no max-enum sentinel.
  /// </summary>
  PreprocessBufferBitEXT = 0x80000000
}
