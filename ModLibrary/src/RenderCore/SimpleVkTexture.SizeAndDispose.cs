using Ellatix.VulkanApi;

namespace RenderCore;

public partial class SimpleVkTexture
{
    public VkExtent3D Extent => ImageEx.Extent;
    public int MipMapCount => ImageEx.MipLevels;
    public int ArrayLayerCount => ImageEx.ArrayLayers;

    /// <summary>
    /// Frees the view before the image it looks into.
    /// </summary>
    public void Dispose()
    {
        ImageViewEx.Dispose();
        ImageEx.Dispose();
    }
}
