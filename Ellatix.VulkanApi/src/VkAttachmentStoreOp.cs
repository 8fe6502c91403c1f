/*
 * Attachment store operations. NoneKHR, NoneQCOM, NoneEXT and ClsStore are aliases of existing
 * values.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkAttachmentStoreOp
{
  Store = 0,
  DontCare = 1,
  None = 1000301000,
  NoneKHR = None,
  NoneQCOM = None,
  NoneEXT = None,
  MaxEnum = 0x7FFFFFFF,
    ClsStore = 0,
}
