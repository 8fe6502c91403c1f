/*
 * Buffer creation bit flags, combined with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkBufferCreateFlags
{
  None = 0,
  SparseBindingBit = 0x1,
  SparseResidencyBit = 0x2,
  SparseAliasedBit = 0x4,
  ProtectedBit = 0x8,
  DeviceAddressCaptureReplayBit = 0x10,
  DescriptorBufferCaptureReplayBitEXT = 0x20,
  VideoProfileIndependentBitKHR = 0x40,
  /// <summary>
  /// The EXT and KHR capture-replay names alias bit 0x10, so ToString may print any of the three
  /// names for that bit.
  /// </summary>
  DeviceAddressCaptureReplayBitEXT = DeviceAddressCaptureReplayBit,
  DeviceAddressCaptureReplayBitKHR = DeviceAddressCaptureReplayBit,
  FlagBitsMaxEnum = 0x7FFFFFFF
}
