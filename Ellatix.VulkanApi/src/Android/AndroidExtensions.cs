/*
 * Returns Android hardware buffer properties by value. The struct is built with new() so its
 * constructor sets sType, then it is passed by reference to the three-argument overload.
 */
using System.Runtime.Versioning;

namespace Ellatix.VulkanApi.Android;

public static partial class AndroidExtensions
{
    [SupportedOSPlatform("android")]
    public static unsafe VkAndroidHardwareBufferPropertiesANDROID GetAndroidHardwareBufferPropertiesANDROID(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, void* buffer)
    {
        var properties = new VkAndroidHardwareBufferPropertiesANDROID();
        GetAndroidHardwareBufferPropertiesANDROID(handle, buffer, ref properties);
        return properties;
    }
}
