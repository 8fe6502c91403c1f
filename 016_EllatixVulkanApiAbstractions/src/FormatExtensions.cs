namespace Ellatix.VulkanApi.Abstractions
{
    public static class FormatExtensions
    {
        public static bool IsDepthFormat(this Ellatix.VulkanApi.Abstractions.VkFormat format)
        {
            return format == Ellatix.VulkanApi.Abstractions.VkFormat.D16UNorm
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.X8D24UNormPack32
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D32SFloat
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D16UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D24UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D32SFloatS8UInt;
        }

        public static bool IsStencilFormat(this Ellatix.VulkanApi.Abstractions.VkFormat format)
        {
            return format == Ellatix.VulkanApi.Abstractions.VkFormat.S8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D16UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D24UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D32SFloatS8UInt;
        }

        public static bool IsDepthStencilFormat(this Ellatix.VulkanApi.Abstractions.VkFormat format)
        {
            return format == Ellatix.VulkanApi.Abstractions.VkFormat.D16UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D24UNormS8UInt
                || format == Ellatix.VulkanApi.Abstractions.VkFormat.D32SFloatS8UInt;
        }

        public static Ellatix.VulkanApi.Abstractions.VkImageAspectFlags GetAspectMask(this Ellatix.VulkanApi.Abstractions.VkFormat format)
        {
            // Combined formats are checked first, because they also satisfy both the depth check
            // and the stencil check.
            if (format.IsDepthStencilFormat())
            {
                return Ellatix.VulkanApi.Abstractions.VkImageAspectFlags.Depth | Ellatix.VulkanApi.Abstractions.VkImageAspectFlags.Stencil;
            }
            
            if (format.IsStencilFormat())
            {
                return Ellatix.VulkanApi.Abstractions.VkImageAspectFlags.Stencil;
            }
            
            if (format.IsDepthFormat())
            {
                return Ellatix.VulkanApi.Abstractions.VkImageAspectFlags.Depth;
            }
            
            // Any format that is not depth or stencil is treated as color.
            return Ellatix.VulkanApi.Abstractions.VkImageAspectFlags.Color;
        }
    }
}
