/*
 * Message severity bits spaced four bit positions apart: 0x1, 0x10, 0x100 and 0x1000.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkDebugUtilsMessageSeverityFlagsEXT
{
  None = 0,
  VerboseBitEXT = 0x1,
  InfoBitEXT = 0x10,
  WarningBitEXT = 0x100,
  ErrorBitEXT = 0x1000,
  FlagBitsMaxEnumEXT = 0x7FFFFFFF,
    /// <summary>
    /// The uppercase names repeat those bits in decimal; for example, 4096 is 0x1000.
    /// </summary>
    ERROR_BIT_EXT = 4096,
    INFO_BIT_EXT = 16,
    VERBOSE_BIT_EXT = 1,
    WARNING_BIT_EXT = 256,
}
