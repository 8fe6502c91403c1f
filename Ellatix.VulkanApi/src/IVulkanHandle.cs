namespace Ellatix.VulkanApi;

/// <summary>
/// The generic interface that is implemented by all Vulkan handles.
/// </summary>
public interface IVulkanHandle: INullable
{
    /// <summary>
    /// Gets the <see cref="VkObjectType"/> of this handle.
    /// </summary>
    VkObjectType VkObjectType { get; }

    /// <summary>
    /// Gets the value of this handle.
    /// </summary>
    nint VkHandle { get; }
}
