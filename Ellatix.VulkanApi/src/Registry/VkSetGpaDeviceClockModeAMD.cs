/*
 * A typed cdecl function pointer that takes a device and a pointer to a clock mode info block and
 * returns VkResult. It is built from PfnVkVoidFunction by explicit cast.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSetGpaDeviceClockModeAMD(delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceClockModeInfoAMD*, VkResult> handle)
{
   /// <summary>
   /// The info block is passed by pointer, so it must stay in place for the whole call.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceClockModeInfoAMD*, VkResult> Invoke = handle;
   public static explicit operator VkSetGpaDeviceClockModeAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkGpaDeviceClockModeInfoAMD*, VkResult>) func.Invoke);
}
