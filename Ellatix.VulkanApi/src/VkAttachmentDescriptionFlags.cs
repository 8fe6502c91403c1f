/*
 * Attachment description bit flags. Each named bit is a separate power of two, combined with
 * bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkAttachmentDescriptionFlags
{
  None = 0,
  MayAliasBit = 0x1,
  ResolveSkipTransferFunctionBitKHR = 0x2,
  ResolveEnableTransferFunctionBitKHR = 0x4,
  FlagBitsMaxEnum = 0x7FFFFFFF
}
