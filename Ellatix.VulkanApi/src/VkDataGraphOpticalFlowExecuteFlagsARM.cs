/*
 * Optical flow execution bits: five separate powers of two from 0x1 to 0x10, combined with bitwise
 * OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDataGraphOpticalFlowExecuteFlagsARM
{
  None = 0,
  DisableTemporalHintsBitARM = 0x1,
  InputUnchangedBitARM = 0x2,
  ReferenceUnchangedBitARM = 0x4,
  InputIsPreviousReferenceBitARM = 0x8,
  ReferenceIsPreviousInputBitARM = 0x10,
  FlagBitsMaxEnumARM = 0x7FFFFFFF
}
