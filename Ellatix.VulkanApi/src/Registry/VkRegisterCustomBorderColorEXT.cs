/*
 * Wraps a typed cdecl function pointer that takes a device, a border color description pointer, a
 * Bool32 flag and an int output pointer, and returns VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkRegisterCustomBorderColorEXT(delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCustomBorderColorCreateInfoEXT*, Bool32, int*, VkResult> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCustomBorderColorCreateInfoEXT*, Bool32, int*, VkResult> Invoke = handle;
   /// <summary>
   /// Reinterprets the untyped pointer from PfnVkVoidFunction without any check, so the native
   /// entry must really have this signature.
   /// </summary>
   public static explicit operator VkRegisterCustomBorderColorEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSamplerCustomBorderColorCreateInfoEXT*, Bool32, int*, VkResult>) func.Invoke);
}
