/*
 * Attachment load operations as a plain enumeration. The Cls and suffixed names are aliases that
 * share the numbers of Load, Clear, DontCare and None.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkAttachmentLoadOp
{
  Load = 0,
  Clear = 1,
  DontCare = 2,
  None = 1000400000,
  NoneEXT = None,
  NoneKHR = None,
  MaxEnum = 0x7FFFFFFF,
    ClsClear = 1,
    ClsDontCare = 2,
    ClsLoad = 0,
}
