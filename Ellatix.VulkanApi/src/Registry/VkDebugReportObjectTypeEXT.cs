/*
 * Object type codes for debug reports, holding the unknown value 0 and the int.MaxValue sentinel.
 */
namespace Ellatix.VulkanApi;

public enum VkDebugReportObjectTypeEXT
{
    UnknownEXT = 0,
    MaxEnum = 0x7FFFFFFF
}
