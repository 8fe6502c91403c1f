using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi.Android;

public static partial class AndroidExtensions
{
    public static unsafe VkResult GetAndroidHardwareBufferPropertiesANDROID(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, void* buffer, ref VkAndroidHardwareBufferPropertiesANDROID pProperties)
    {
        fixed (VkAndroidHardwareBufferPropertiesANDROID* pProperties_ = &pProperties)
        {
            var result = handle.PInvoke.vkGetAndroidHardwareBufferPropertiesANDROID.Invoke(handle.Handle, buffer, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetAndroidHardwareBufferPropertiesANDROID failed with error: " + result);
            return result;
        }
    }
}
