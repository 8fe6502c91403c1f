using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi.Metal;

public static partial class MetalExtensions
{
    public static unsafe VkResult GetMemoryMetalHandlePropertiesEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkExternalMemoryHandleTypeFlags handleType, void* pHandle, ref VkMemoryMetalHandlePropertiesEXT pMemoryMetalHandleProperties)
    {
        fixed (VkMemoryMetalHandlePropertiesEXT* pMemoryMetalHandleProperties_ = &pMemoryMetalHandleProperties)
        {
            var result = handle.PInvoke.vkGetMemoryMetalHandlePropertiesEXT.Invoke(handle.Handle, handleType, pHandle, pMemoryMetalHandleProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetMemoryMetalHandlePropertiesEXT failed with error: " + result);
            return result;
        }
    }
}
