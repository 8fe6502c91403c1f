/*
 * Vulkan helpers: size properties on VkExtent2D, a test for depth or stencil formats, and
 * DebugKnownAs overloads that return their argument unchanged so they can sit in a call chain.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public static class MoreVkExtensions
{
  // Extent2D
  extension(VkExtent2D extent)
  {
    // Width is cast to float before dividing, so the division isn't integer; 1920 by 1080 gives
    // about 1.778.
    public float AspectRatio => (float)extent.Width / extent.Height;
    public int2 WH => new(extent.Width, extent.Height);
    public float2 WHf => new(extent.Width, extent.Height);
  }

  public static bool IsDepthStencilFormat(this VkFormat fmt) =>
    fmt == VkFormat.D32_SFLOAT
    || fmt == VkFormat.D32_SFLOAT_S8_UINT
    || fmt == VkFormat.D24_UNORM_S8_UINT
    || fmt == VkFormat.D16_UNORM
    || fmt == VkFormat.D16_UNORM_S8_UINT
    || fmt == VkFormat.X8_D24_UNORM_PACK32
    || fmt == VkFormat.S8_UINT;

  // Ex Debug Helpers

  public static BufferEx DebugKnownAs(this BufferEx oex, string debugname) => oex;
  public static BufferView DebugKnownAs(this BufferView oex, string debugname) => oex;
  public static T DebugKnownAs<T>(this T obj, string debugname) where T : IVulkanHandle => obj;
}
