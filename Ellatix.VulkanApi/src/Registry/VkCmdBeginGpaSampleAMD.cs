/*
 * Typed wrapper over an unmanaged Cdecl function taking a command buffer, a session handle, an
 * info pointer and an int pointer, returning VkResult.
 */
using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBeginGpaSampleAMD(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkGpaSampleBeginInfoAMD*, int*, VkResult> handle)
{
   /// <summary>
   /// Both pointers must stay fixed until the native call returns.
   /// </summary>
   public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkGpaSampleBeginInfoAMD*, int*, VkResult> Invoke = handle;
   public static explicit operator VkCmdBeginGpaSampleAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGpaSessionAMD, VkGpaSampleBeginInfoAMD*, int*, VkResult>) func.Invoke);
}
