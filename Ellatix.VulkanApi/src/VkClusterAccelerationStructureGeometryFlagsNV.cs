/*
 * Cluster geometry bit flags: three separate bits combined with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkClusterAccelerationStructureGeometryFlagsNV
{
  None = 0,
  CullDisableBitNV = 0x1,
  NoDuplicateAnyhitInvocationBitNV = 0x2,
  OpaqueBitNV = 0x4,
  FlagBitsMaxEnumNV = 0x7FFFFFFF
}
