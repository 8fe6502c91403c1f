/*
 * Typed cdecl pointer to the device command that samples several time domains together; the int
 * counts the info entries.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetCalibratedTimestampsEXT(delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult> handle)
{
   /// <summary>
   /// The first nint pointer receives one timestamp per info entry, so 2 infos need 2 slots; the
   /// second pointer receives the maximum deviation.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult> Invoke = handle;
   public static explicit operator VkGetCalibratedTimestampsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult>) func.Invoke);
}
