namespace Ellatix.VulkanApi;

/// <summary>
/// The function table of handles that carry no entry points of their own.
/// </summary>
public struct VkEmptyTable;
