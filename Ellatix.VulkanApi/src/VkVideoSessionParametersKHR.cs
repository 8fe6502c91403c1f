/*
 * Read-only wrapper for a native video session parameters handle; it reports its object type and
 * treats zero as null.
 */
namespace Ellatix.VulkanApi;

public readonly struct VkVideoSessionParametersKHR(nint handle) : IVulkanHandle, INullable {
  public VkObjectType VkObjectType => VkObjectType.VideoSessionParametersKHR;
  public nint VkHandle { get; } = handle;

  public static VkVideoSessionParametersKHR NullHandle = new(0);

  public bool IsNull() => VkHandle == 0;
}
