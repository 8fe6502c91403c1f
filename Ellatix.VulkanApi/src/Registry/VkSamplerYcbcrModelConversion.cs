/*
 * Defines only the int.MaxValue sentinel; native values still fit by cast.
 */
namespace Ellatix.VulkanApi;

public enum VkSamplerYcbcrModelConversion
{
    MaxEnum = 0x7FFFFFFF
}
