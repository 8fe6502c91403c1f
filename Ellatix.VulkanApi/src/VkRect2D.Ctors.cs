namespace Ellatix.VulkanApi;

/// <summary>
/// A rectangle at the origin, as render areas and scissors over a whole target are written.
/// </summary>
public partial struct VkRect2D
{
    public VkRect2D(VkExtent2D extent)
    {
        Extent = extent;
    }

    public VkRect2D(int width, int height)
    {
        Extent = new VkExtent2D { Width = width, Height = height };
    }
}

public partial struct VkClearValue
{
    public static implicit operator VkClearValue(VkClearDepthStencilValue depthStencil) => new() { DepthStencil = depthStencil };
}
