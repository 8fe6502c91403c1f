/*
 * Classifies Vulkan formats by whether they carry depth, stencil or both, and derives the image
 * aspect mask from that. Combined depth-stencil formats count as depth, stencil and depth-stencil
 * at once, so the checks overlap.
 */
namespace Ellatix.VulkanApi.Abstractions
{
    public static class FormatExtensions
    {
        public static bool IsDepthFormat(this VkFormat format)
        {
            return format == VkFormat.D16UNorm
                || format == VkFormat.X8D24UNormPack32
                || format == VkFormat.D32SFloat
                || format == VkFormat.D16UNormS8UInt
                || format == VkFormat.D24UNormS8UInt
                || format == VkFormat.D32SFloatS8UInt;
        }

        public static bool IsStencilFormat(this VkFormat format)
        {
            return format == VkFormat.S8UInt
                || format == VkFormat.D16UNormS8UInt
                || format == VkFormat.D24UNormS8UInt
                || format == VkFormat.D32SFloatS8UInt;
        }

        public static bool IsDepthStencilFormat(this VkFormat format)
        {
            return format == VkFormat.D16UNormS8UInt
                || format == VkFormat.D24UNormS8UInt
                || format == VkFormat.D32SFloatS8UInt;
        }

        public static VkImageAspectFlags GetAspectMask(this VkFormat format)
        {
            // Order matters because the predicates overlap, and combined formats must match first
            // to get both bits: D24UNormS8UInt gives Depth | Stencil, S8UInt gives Stencil,
            // X8D24UNormPack32 gives Depth, and any format not listed falls through to Color.
            if (format.IsDepthStencilFormat())
            {
                return VkImageAspectFlags.Depth | VkImageAspectFlags.Stencil;
            }
            
            if (format.IsStencilFormat())
            {
                return VkImageAspectFlags.Stencil;
            }
            
            if (format.IsDepthFormat())
            {
                return VkImageAspectFlags.Depth;
            }
            
            return VkImageAspectFlags.Color;
        }
    }
}
