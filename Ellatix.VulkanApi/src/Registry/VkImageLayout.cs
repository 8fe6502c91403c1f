/*
 * Lists image layouts, where aliases share one value, so turning a value into a name may give any
 * of its aliases; Undefined is 0 and is therefore the default.
 */
namespace Ellatix.VulkanApi;

public enum VkImageLayout
{
    Undefined = 0,
    UndefinedKHR = 0,
    General = 1,
    ColorAttachmentOptimal = 2,
    ColorAttachmentOptimalKHR = 2,
    DepthStencilAttachmentOptimal = 3,
    DepthStencilAttachmentOptimalKHR = 3,
    DepthStencilReadOnlyOptimal = 4,
    DepthStencilReadOnlyOptimalKHR = 4,
    ShaderReadOnlyOptimal = 5,
    TransferSrcOptimal = 6,
    TransferDstOptimal = 7,
    PresentSrc = 1000001002,
    PresentSrcKHR = 1000001002,
    PresentSrcKhr = 1000001002,
    MaxEnum = 0x7FFFFFFF
}
