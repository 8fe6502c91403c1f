namespace Ellatix.VulkanApi;

public enum VkImageType 
{
    /// <summary>
    /// Leading underscores are there because C# identifiers cannot begin with a digit.
    /// </summary>
    _1D = 0,
    _2D = 1,
    _3D = 2,
    MaxEnum = 2147483647
}
