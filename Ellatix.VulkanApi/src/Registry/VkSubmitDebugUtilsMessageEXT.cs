/*
 * A typed cdecl function pointer that takes an instance, a severity flag set, a message type flag
 * set and a callback data pointer, and returns void.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSubmitDebugUtilsMessageEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void> handle)
{
   /// <summary>
   /// Invoke calls native code directly, so the callback data pointer must address a filled
   /// VkDebugUtilsMessengerCallbackDataEXT for the whole call.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void> Invoke = handle;
   public static explicit operator VkSubmitDebugUtilsMessageEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void>) func.Invoke);
}
