/*
 * Exception that carries the failing VkResult alongside the message passed to the base Exception.
 */
namespace Ellatix.VulkanApi;

public class VkResultError(VkResult result, string message) : Exception(message)
{
    public VkResult Result { get; } = result;
}
