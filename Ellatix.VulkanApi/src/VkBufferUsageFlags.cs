/*
 * Buffer usage bit flags on a 32-bit base, combined with bitwise OR. Members are not declared in
 * bit order, so check the values rather than the layout before adding a bit.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkBufferUsageFlags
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
  VideoDecodeSrcBitKHR = 0x2000,
  VideoDecodeDstBitKHR = 0x4000,
  TransformFeedbackBufferBitEXT = 0x800,
  TransformFeedbackCounterBufferBitEXT = 0x1000,
  ConditionalRenderingBitEXT = 0x200,
  ExecutionGraphScratchBitAMDX = 0x2000000,
  DescriptorHeapBitEXT = 0x10000000,
  AccelerationStructureBuildInputReadOnlyBitKHR = 0x80000,
  AccelerationStructureStorageBitKHR = 0x100000,
  ShaderBindingTableBitKHR = 0x400,
  VideoEncodeDstBitKHR = 0x8000,
  VideoEncodeSrcBitKHR = 0x10000,
  SamplerDescriptorBufferBitEXT = 0x200000,
  ResourceDescriptorBufferBitEXT = 0x400000,
  PushDescriptorsDescriptorBufferBitEXT = 0x4000000,
  MicromapBuildInputReadOnlyBitEXT = 0x800000,
  MicromapStorageBitEXT = 0x1000000,
  TileMemoryBitQCOM = 0x8000000,
  /// <summary>
  /// RayTracingBitNV and the suffixed ShaderDeviceAddress names reuse existing bits rather than
  /// adding new ones.
  /// </summary>
  RayTracingBitNV = ShaderBindingTableBitKHR,
  ShaderDeviceAddressBitEXT = ShaderDeviceAddressBit,
  ShaderDeviceAddressBitKHR = ShaderDeviceAddressBit,
  /// <summary>
  /// This int.MaxValue sentinel sets bits 0 to 30, so ORing it into a mask swallows every other
  /// flag.
  /// </summary>
  FlagBitsMaxEnum = 0x7FFFFFFF,
    /// <summary>
    /// These names repeat earlier bits in decimal: 64 is IndexBufferBit (0x40), 32 is
    /// StorageBufferBit, 128 is VertexBufferBit, 256 is IndirectBufferBit, 2 is TransferDstBit, 1
    /// is TransferSrcBit and 16 is UniformBufferBit. A value may therefore print under either name.
    /// </summary>
    INDEX_BUFFER = 64,
    IndexBuffer = 64,
    IndirectBuffer = 256,
    STORAGE_BUFFER = 32,
    StorageBuffer = 32,
    TransferDst = 2,
    TransferSource = 1,
    UniformBuffer = 16,
    VERTEX_BUFFER = 128,
    VertexBuffer = 128,
}
