using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi.Win32;

public static partial class Win32Extensions
{
    public static unsafe VkResult GetMemoryWin32HandlePropertiesKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkExternalMemoryHandleTypeFlags handleType, nint nativeHandle, ref VkMemoryWin32HandlePropertiesKHR pMemoryWin32HandleProperties)
    {
        fixed (VkMemoryWin32HandlePropertiesKHR* pMemoryWin32HandleProperties_ = &pMemoryWin32HandleProperties)
        {
            var result = handle.PInvoke.vkGetMemoryWin32HandlePropertiesKHR.Invoke(handle.Handle, handleType, nativeHandle, pMemoryWin32HandleProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetMemoryWin32HandlePropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfacePresentModes2EXT(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo, ref int pPresentModeCount, scoped ReadOnlySpan<VkPresentModeKHR> pPresentModes)
    {
        fixed (VkPhysicalDeviceSurfaceInfo2KHR* pSurfaceInfo_ = &pSurfaceInfo)
        fixed (int* pPresentModeCount_ = &pPresentModeCount)
        fixed (VkPresentModeKHR* pPresentModes_ = &pPresentModes.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfacePresentModes2EXT!.Value.Invoke(handle.Handle, pSurfaceInfo_, pPresentModeCount_, pPresentModes_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfacePresentModes2EXT failed with error: " + result);
            return result;
        }
    }
}
