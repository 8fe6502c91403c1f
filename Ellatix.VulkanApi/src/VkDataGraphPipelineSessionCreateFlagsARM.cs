/*
 * Session creation bits on a ulong base, with two bits and no sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphPipelineSessionCreateFlagsARM : ulong
{
  None = 0,
  ProtectedBitARM = 0x1,
  OpticalFlowCacheBitARM = 0x2
}
