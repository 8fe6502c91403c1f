/*
 * Typed cdecl pointer to the device command that creates a GPA session from create info and an
 * allocator. The session handle is stored through the final pointer and a VkResult is returned.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCreateGpaSessionAMD(delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionCreateInfoAMD*, VkAllocationCallbacks*, VkGpaSessionAMD*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionCreateInfoAMD*, VkAllocationCallbacks*, VkGpaSessionAMD*, VkResult> Invoke = handle;
   /// <summary>
   /// The reinterpretation is unchecked, so the source address must belong to this command.
   /// </summary>
   public static explicit operator VkCreateGpaSessionAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkGpaSessionCreateInfoAMD*, VkAllocationCallbacks*, VkGpaSessionAMD*, VkResult>) func.Invoke);
}
