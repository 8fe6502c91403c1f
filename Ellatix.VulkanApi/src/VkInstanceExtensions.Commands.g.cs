using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

/// <summary>
/// Instance and physical-device commands: each pins its arguments, calls the entry point of the
/// function table and throws VkResultError on a failure code.
/// </summary>
public static partial class VkInstanceExtensions
{
    public static unsafe void DestroySurfaceKHR(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroySurfaceKHR!.Value.Invoke(handle.Handle, surface, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe VkResult EnumerateDeviceExtensionProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<byte> pLayerName, ref int pPropertyCount, scoped ReadOnlySpan<VkExtensionProperties> pProperties)
    {
        fixed (byte* pLayerName_ = &pLayerName.GetPinnableReference())
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkExtensionProperties* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumerateDeviceExtensionProperties!.Value.Invoke(handle.Handle, pLayerName_, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumerateDeviceExtensionProperties failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumerateDeviceLayerProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkLayerProperties> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkLayerProperties* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumerateDeviceLayerProperties!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumerateDeviceLayerProperties failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumeratePhysicalDeviceGroups(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle, ref int pPhysicalDeviceGroupCount, scoped ReadOnlySpan<VkPhysicalDeviceGroupProperties> pPhysicalDeviceGroupProperties)
    {
        fixed (int* pPhysicalDeviceGroupCount_ = &pPhysicalDeviceGroupCount)
        fixed (VkPhysicalDeviceGroupProperties* pPhysicalDeviceGroupProperties_ = &pPhysicalDeviceGroupProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumeratePhysicalDeviceGroups!.Value.Invoke(handle.Handle, pPhysicalDeviceGroupCount_, pPhysicalDeviceGroupProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumeratePhysicalDeviceGroups failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int queueFamilyIndex, ref int pCounterCount, scoped ReadOnlySpan<VkPerformanceCounterARM> pCounters, scoped ReadOnlySpan<VkPerformanceCounterDescriptionARM> pCounterDescriptions)
    {
        fixed (int* pCounterCount_ = &pCounterCount)
        fixed (VkPerformanceCounterARM* pCounters_ = &pCounters.GetPinnableReference())
        fixed (VkPerformanceCounterDescriptionARM* pCounterDescriptions_ = &pCounterDescriptions.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM!.Value.Invoke(handle.Handle, queueFamilyIndex, pCounterCount_, pCounters_, pCounterDescriptions_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int queueFamilyIndex, ref int pCounterCount, scoped ReadOnlySpan<VkPerformanceCounterKHR> pCounters, scoped ReadOnlySpan<VkPerformanceCounterDescriptionKHR> pCounterDescriptions)
    {
        fixed (int* pCounterCount_ = &pCounterCount)
        fixed (VkPerformanceCounterKHR* pCounters_ = &pCounters.GetPinnableReference())
        fixed (VkPerformanceCounterDescriptionKHR* pCounterDescriptions_ = &pCounterDescriptions.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR!.Value.Invoke(handle.Handle, queueFamilyIndex, pCounterCount_, pCounters_, pCounterDescriptions_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumeratePhysicalDeviceShaderInstrumentationMetricsARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pDescriptionCount, scoped ReadOnlySpan<VkShaderInstrumentationMetricDescriptionARM> pDescriptions)
    {
        fixed (int* pDescriptionCount_ = &pDescriptionCount)
        fixed (VkShaderInstrumentationMetricDescriptionARM* pDescriptions_ = &pDescriptions.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM!.Value.Invoke(handle.Handle, pDescriptionCount_, pDescriptions_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult EnumeratePhysicalDevicesInternal(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle, ref int pPhysicalDeviceCount, scoped ReadOnlySpan<VkPhysicalDevice> pPhysicalDevices)
    {
        fixed (int* pPhysicalDeviceCount_ = &pPhysicalDeviceCount)
        fixed (VkPhysicalDevice* pPhysicalDevices_ = &pPhysicalDevices.GetPinnableReference())
        {
            var result = handle.PInvoke.vkEnumeratePhysicalDevices!.Value.Invoke(handle.Handle, pPhysicalDeviceCount_, pPhysicalDevices_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkEnumeratePhysicalDevices failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetCalibrateableTimeDomainsKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pTimeDomainCount, scoped ReadOnlySpan<VkTimeDomainKHR> pTimeDomains)
    {
        fixed (int* pTimeDomainCount_ = &pTimeDomainCount)
        fixed (VkTimeDomainKHR* pTimeDomains_ = &pTimeDomains.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceCalibrateableTimeDomainsKHR!.Value.Invoke(handle.Handle, pTimeDomainCount_, pTimeDomains_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceCalibrateableTimeDomainsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetCooperativeMatrixFlexibleDimensionsPropertiesNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkCooperativeMatrixFlexibleDimensionsPropertiesNV> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkCooperativeMatrixFlexibleDimensionsPropertiesNV* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetCooperativeMatrixPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkCooperativeMatrixPropertiesKHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkCooperativeMatrixPropertiesKHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceCooperativeMatrixPropertiesKHR!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceCooperativeMatrixPropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetCooperativeMatrixPropertiesNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkCooperativeMatrixPropertiesNV> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkCooperativeMatrixPropertiesNV* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceCooperativeMatrixPropertiesNV!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceCooperativeMatrixPropertiesNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetCooperativeVectorPropertiesNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkCooperativeVectorPropertiesNV> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkCooperativeVectorPropertiesNV* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceCooperativeVectorPropertiesNV!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceCooperativeVectorPropertiesNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayModeProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkDisplayKHR display, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayModeProperties2KHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayModeProperties2KHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDisplayModeProperties2KHR!.Value.Invoke(handle.Handle, display, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDisplayModeProperties2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayModePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkDisplayKHR display, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayModePropertiesKHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayModePropertiesKHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDisplayModePropertiesKHR!.Value.Invoke(handle.Handle, display, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDisplayModePropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPlaneCapabilities2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkDisplayPlaneInfo2KHR pDisplayPlaneInfo, ref VkDisplayPlaneCapabilities2KHR pCapabilities)
    {
        fixed (VkDisplayPlaneInfo2KHR* pDisplayPlaneInfo_ = &pDisplayPlaneInfo)
        fixed (VkDisplayPlaneCapabilities2KHR* pCapabilities_ = &pCapabilities)
        {
            var result = handle.PInvoke.vkGetDisplayPlaneCapabilities2KHR!.Value.Invoke(handle.Handle, pDisplayPlaneInfo_, pCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDisplayPlaneCapabilities2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPlaneCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkDisplayModeKHR mode, int planeIndex, ref VkDisplayPlaneCapabilitiesKHR pCapabilities)
    {
        fixed (VkDisplayPlaneCapabilitiesKHR* pCapabilities_ = &pCapabilities)
        {
            var result = handle.PInvoke.vkGetDisplayPlaneCapabilitiesKHR!.Value.Invoke(handle.Handle, mode, planeIndex, pCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDisplayPlaneCapabilitiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPlaneProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayPlaneProperties2KHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayPlaneProperties2KHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceDisplayPlaneProperties2KHR!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceDisplayPlaneProperties2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPlanePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayPlanePropertiesKHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayPlanePropertiesKHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceDisplayPlanePropertiesKHR!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceDisplayPlanePropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPlaneSupportedDisplaysKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int planeIndex, ref int pDisplayCount, scoped ReadOnlySpan<VkDisplayKHR> pDisplays)
    {
        fixed (int* pDisplayCount_ = &pDisplayCount)
        fixed (VkDisplayKHR* pDisplays_ = &pDisplays.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDisplayPlaneSupportedDisplaysKHR!.Value.Invoke(handle.Handle, planeIndex, pDisplayCount_, pDisplays_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDisplayPlaneSupportedDisplaysKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayProperties2KHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayProperties2KHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceDisplayProperties2KHR!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceDisplayProperties2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDisplayPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pPropertyCount, scoped ReadOnlySpan<VkDisplayPropertiesKHR> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkDisplayPropertiesKHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceDisplayPropertiesKHR!.Value.Invoke(handle.Handle, pPropertyCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceDisplayPropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetExternalBufferProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalBufferInfo pExternalBufferInfo, ref VkExternalBufferProperties pExternalBufferProperties)
    {
        fixed (VkPhysicalDeviceExternalBufferInfo* pExternalBufferInfo_ = &pExternalBufferInfo)
        fixed (VkExternalBufferProperties* pExternalBufferProperties_ = &pExternalBufferProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalBufferProperties!.Value.Invoke(handle.Handle, pExternalBufferInfo_, pExternalBufferProperties_);
        }
    }

    public static unsafe void GetExternalBufferPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalBufferInfo pExternalBufferInfo, ref VkExternalBufferProperties pExternalBufferProperties)
    {
        fixed (VkPhysicalDeviceExternalBufferInfo* pExternalBufferInfo_ = &pExternalBufferInfo)
        fixed (VkExternalBufferProperties* pExternalBufferProperties_ = &pExternalBufferProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalBufferPropertiesKHR!.Value.Invoke(handle.Handle, pExternalBufferInfo_, pExternalBufferProperties_);
        }
    }

    public static unsafe void GetExternalFenceProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalFenceInfo pExternalFenceInfo, ref VkExternalFenceProperties pExternalFenceProperties)
    {
        fixed (VkPhysicalDeviceExternalFenceInfo* pExternalFenceInfo_ = &pExternalFenceInfo)
        fixed (VkExternalFenceProperties* pExternalFenceProperties_ = &pExternalFenceProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalFenceProperties!.Value.Invoke(handle.Handle, pExternalFenceInfo_, pExternalFenceProperties_);
        }
    }

    public static unsafe void GetExternalFencePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalFenceInfo pExternalFenceInfo, ref VkExternalFenceProperties pExternalFenceProperties)
    {
        fixed (VkPhysicalDeviceExternalFenceInfo* pExternalFenceInfo_ = &pExternalFenceInfo)
        fixed (VkExternalFenceProperties* pExternalFenceProperties_ = &pExternalFenceProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalFencePropertiesKHR!.Value.Invoke(handle.Handle, pExternalFenceInfo_, pExternalFenceProperties_);
        }
    }

    public static unsafe VkResult GetExternalImageFormatPropertiesNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, VkImageType type, VkImageTiling tiling, VkImageUsageFlags usage, VkImageCreateFlags flags, VkExternalMemoryHandleTypeFlagsNV externalHandleType, ref VkExternalImageFormatPropertiesNV pExternalImageFormatProperties)
    {
        fixed (VkExternalImageFormatPropertiesNV* pExternalImageFormatProperties_ = &pExternalImageFormatProperties)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceExternalImageFormatPropertiesNV!.Value.Invoke(handle.Handle, format, type, tiling, usage, flags, externalHandleType, pExternalImageFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceExternalImageFormatPropertiesNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetExternalSemaphoreProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalSemaphoreInfo pExternalSemaphoreInfo, ref VkExternalSemaphoreProperties pExternalSemaphoreProperties)
    {
        fixed (VkPhysicalDeviceExternalSemaphoreInfo* pExternalSemaphoreInfo_ = &pExternalSemaphoreInfo)
        fixed (VkExternalSemaphoreProperties* pExternalSemaphoreProperties_ = &pExternalSemaphoreProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalSemaphoreProperties!.Value.Invoke(handle.Handle, pExternalSemaphoreInfo_, pExternalSemaphoreProperties_);
        }
    }

    public static unsafe void GetExternalSemaphorePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalSemaphoreInfo pExternalSemaphoreInfo, ref VkExternalSemaphoreProperties pExternalSemaphoreProperties)
    {
        fixed (VkPhysicalDeviceExternalSemaphoreInfo* pExternalSemaphoreInfo_ = &pExternalSemaphoreInfo)
        fixed (VkExternalSemaphoreProperties* pExternalSemaphoreProperties_ = &pExternalSemaphoreProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalSemaphorePropertiesKHR!.Value.Invoke(handle.Handle, pExternalSemaphoreInfo_, pExternalSemaphoreProperties_);
        }
    }

    public static unsafe void GetExternalTensorPropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceExternalTensorInfoARM pExternalTensorInfo, ref VkExternalTensorPropertiesARM pExternalTensorProperties)
    {
        fixed (VkPhysicalDeviceExternalTensorInfoARM* pExternalTensorInfo_ = &pExternalTensorInfo)
        fixed (VkExternalTensorPropertiesARM* pExternalTensorProperties_ = &pExternalTensorProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceExternalTensorPropertiesARM!.Value.Invoke(handle.Handle, pExternalTensorInfo_, pExternalTensorProperties_);
        }
    }

    public static unsafe void GetFeatures(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceFeatures pFeatures)
    {
        fixed (VkPhysicalDeviceFeatures* pFeatures_ = &pFeatures)
        {
            handle.PInvoke.vkGetPhysicalDeviceFeatures!.Value.Invoke(handle.Handle, pFeatures_);
        }
    }

    public static unsafe void GetFeatures2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceFeatures2 pFeatures)
    {
        fixed (VkPhysicalDeviceFeatures2* pFeatures_ = &pFeatures)
        {
            handle.PInvoke.vkGetPhysicalDeviceFeatures2!.Value.Invoke(handle.Handle, pFeatures_);
        }
    }

    public static unsafe void GetFeatures2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceFeatures2 pFeatures)
    {
        fixed (VkPhysicalDeviceFeatures2* pFeatures_ = &pFeatures)
        {
            handle.PInvoke.vkGetPhysicalDeviceFeatures2KHR!.Value.Invoke(handle.Handle, pFeatures_);
        }
    }

    public static unsafe void GetFormatProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, ref VkFormatProperties pFormatProperties)
    {
        fixed (VkFormatProperties* pFormatProperties_ = &pFormatProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceFormatProperties!.Value.Invoke(handle.Handle, format, pFormatProperties_);
        }
    }

    public static unsafe void GetFormatProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, ref VkFormatProperties2 pFormatProperties)
    {
        fixed (VkFormatProperties2* pFormatProperties_ = &pFormatProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceFormatProperties2!.Value.Invoke(handle.Handle, format, pFormatProperties_);
        }
    }

    public static unsafe void GetFormatProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, ref VkFormatProperties2 pFormatProperties)
    {
        fixed (VkFormatProperties2* pFormatProperties_ = &pFormatProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceFormatProperties2KHR!.Value.Invoke(handle.Handle, format, pFormatProperties_);
        }
    }

    public static unsafe VkResult GetFragmentShadingRatesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pFragmentShadingRateCount, scoped ReadOnlySpan<VkPhysicalDeviceFragmentShadingRateKHR> pFragmentShadingRates)
    {
        fixed (int* pFragmentShadingRateCount_ = &pFragmentShadingRateCount)
        fixed (VkPhysicalDeviceFragmentShadingRateKHR* pFragmentShadingRates_ = &pFragmentShadingRates.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceFragmentShadingRatesKHR!.Value.Invoke(handle.Handle, pFragmentShadingRateCount_, pFragmentShadingRates_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceFragmentShadingRatesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetImageFormatProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, VkImageType type, VkImageTiling tiling, VkImageUsageFlags usage, VkImageCreateFlags flags, ref VkImageFormatProperties pImageFormatProperties)
    {
        fixed (VkImageFormatProperties* pImageFormatProperties_ = &pImageFormatProperties)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceImageFormatProperties!.Value.Invoke(handle.Handle, format, type, tiling, usage, flags, pImageFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceImageFormatProperties failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetImageFormatProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceImageFormatInfo2 pImageFormatInfo, ref VkImageFormatProperties2 pImageFormatProperties)
    {
        fixed (VkPhysicalDeviceImageFormatInfo2* pImageFormatInfo_ = &pImageFormatInfo)
        fixed (VkImageFormatProperties2* pImageFormatProperties_ = &pImageFormatProperties)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceImageFormatProperties2!.Value.Invoke(handle.Handle, pImageFormatInfo_, pImageFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceImageFormatProperties2 failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetMemoryProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceMemoryProperties pMemoryProperties)
    {
        fixed (VkPhysicalDeviceMemoryProperties* pMemoryProperties_ = &pMemoryProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceMemoryProperties!.Value.Invoke(handle.Handle, pMemoryProperties_);
        }
    }

    public static unsafe void GetMemoryProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceMemoryProperties2 pMemoryProperties)
    {
        fixed (VkPhysicalDeviceMemoryProperties2* pMemoryProperties_ = &pMemoryProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceMemoryProperties2!.Value.Invoke(handle.Handle, pMemoryProperties_);
        }
    }

    public static unsafe void GetMemoryProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceMemoryProperties2 pMemoryProperties)
    {
        fixed (VkPhysicalDeviceMemoryProperties2* pMemoryProperties_ = &pMemoryProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceMemoryProperties2KHR!.Value.Invoke(handle.Handle, pMemoryProperties_);
        }
    }

    public static unsafe void GetMultisamplePropertiesEXT(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSampleCountFlags samples, ref VkMultisamplePropertiesEXT pMultisampleProperties)
    {
        fixed (VkMultisamplePropertiesEXT* pMultisampleProperties_ = &pMultisampleProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceMultisamplePropertiesEXT!.Value.Invoke(handle.Handle, samples, pMultisampleProperties_);
        }
    }

    public static unsafe VkResult GetOpticalFlowImageFormatsNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkOpticalFlowImageFormatInfoNV pOpticalFlowImageFormatInfo, ref int pFormatCount, scoped ReadOnlySpan<VkOpticalFlowImageFormatPropertiesNV> pImageFormatProperties)
    {
        fixed (VkOpticalFlowImageFormatInfoNV* pOpticalFlowImageFormatInfo_ = &pOpticalFlowImageFormatInfo)
        fixed (int* pFormatCount_ = &pFormatCount)
        fixed (VkOpticalFlowImageFormatPropertiesNV* pImageFormatProperties_ = &pImageFormatProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceOpticalFlowImageFormatsNV!.Value.Invoke(handle.Handle, pOpticalFlowImageFormatInfo_, pFormatCount_, pImageFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceOpticalFlowImageFormatsNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPresentRectanglesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, ref int pRectCount, scoped ReadOnlySpan<VkRect2D> pRects)
    {
        fixed (int* pRectCount_ = &pRectCount)
        fixed (VkRect2D* pRects_ = &pRects.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDevicePresentRectanglesKHR!.Value.Invoke(handle.Handle, surface, pRectCount_, pRects_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDevicePresentRectanglesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceProperties pProperties)
    {
        fixed (VkPhysicalDeviceProperties* pProperties_ = &pProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceProperties!.Value.Invoke(handle.Handle, pProperties_);
        }
    }

    public static unsafe void GetProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceProperties2 pProperties)
    {
        fixed (VkPhysicalDeviceProperties2* pProperties_ = &pProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceProperties2!.Value.Invoke(handle.Handle, pProperties_);
        }
    }

    public static unsafe void GetProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref VkPhysicalDeviceProperties2 pProperties)
    {
        fixed (VkPhysicalDeviceProperties2* pProperties_ = &pProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceProperties2KHR!.Value.Invoke(handle.Handle, pProperties_);
        }
    }

    public static unsafe VkResult GetQueueFamilyDataGraphEngineOperationPropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int queueFamilyIndex, VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties, ref VkBaseOutStructure pProperties)
    {
        fixed (VkBaseOutStructure* pProperties_ = &pProperties)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM!.Value.Invoke(handle.Handle, queueFamilyIndex, pQueueFamilyDataGraphProperties, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetQueueFamilyDataGraphOpticalFlowImageFormatsARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int queueFamilyIndex, VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties, in VkDataGraphOpticalFlowImageFormatInfoARM pOpticalFlowImageFormatInfo, ref int pFormatCount, scoped ReadOnlySpan<VkDataGraphOpticalFlowImageFormatPropertiesARM> pImageFormatProperties)
    {
        fixed (VkDataGraphOpticalFlowImageFormatInfoARM* pOpticalFlowImageFormatInfo_ = &pOpticalFlowImageFormatInfo)
        fixed (int* pFormatCount_ = &pFormatCount)
        fixed (VkDataGraphOpticalFlowImageFormatPropertiesARM* pImageFormatProperties_ = &pImageFormatProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM!.Value.Invoke(handle.Handle, queueFamilyIndex, pQueueFamilyDataGraphProperties, pOpticalFlowImageFormatInfo_, pFormatCount_, pImageFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetQueueFamilyDataGraphProcessingEnginePropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM pQueueFamilyDataGraphProcessingEngineInfo, ref VkQueueFamilyDataGraphProcessingEnginePropertiesARM pQueueFamilyDataGraphProcessingEngineProperties)
    {
        fixed (VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM* pQueueFamilyDataGraphProcessingEngineInfo_ = &pQueueFamilyDataGraphProcessingEngineInfo)
        fixed (VkQueueFamilyDataGraphProcessingEnginePropertiesARM* pQueueFamilyDataGraphProcessingEngineProperties_ = &pQueueFamilyDataGraphProcessingEngineProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM!.Value.Invoke(handle.Handle, pQueueFamilyDataGraphProcessingEngineInfo_, pQueueFamilyDataGraphProcessingEngineProperties_);
        }
    }

    public static unsafe VkResult GetQueueFamilyDataGraphPropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int queueFamilyIndex, ref int pQueueFamilyDataGraphPropertyCount, scoped ReadOnlySpan<VkQueueFamilyDataGraphPropertiesARM> pQueueFamilyDataGraphProperties)
    {
        fixed (int* pQueueFamilyDataGraphPropertyCount_ = &pQueueFamilyDataGraphPropertyCount)
        fixed (VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties_ = &pQueueFamilyDataGraphProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM!.Value.Invoke(handle.Handle, queueFamilyIndex, pQueueFamilyDataGraphPropertyCount_, pQueueFamilyDataGraphProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetQueueFamilyProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pQueueFamilyPropertyCount, scoped ReadOnlySpan<VkQueueFamilyProperties> pQueueFamilyProperties)
    {
        fixed (int* pQueueFamilyPropertyCount_ = &pQueueFamilyPropertyCount)
        fixed (VkQueueFamilyProperties* pQueueFamilyProperties_ = &pQueueFamilyProperties.GetPinnableReference())
        {
            handle.PInvoke.vkGetPhysicalDeviceQueueFamilyProperties!.Value.Invoke(handle.Handle, pQueueFamilyPropertyCount_, pQueueFamilyProperties_);
        }
    }

    public static unsafe void GetQueueFamilyProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pQueueFamilyPropertyCount, scoped ReadOnlySpan<VkQueueFamilyProperties2> pQueueFamilyProperties)
    {
        fixed (int* pQueueFamilyPropertyCount_ = &pQueueFamilyPropertyCount)
        fixed (VkQueueFamilyProperties2* pQueueFamilyProperties_ = &pQueueFamilyProperties.GetPinnableReference())
        {
            handle.PInvoke.vkGetPhysicalDeviceQueueFamilyProperties2!.Value.Invoke(handle.Handle, pQueueFamilyPropertyCount_, pQueueFamilyProperties_);
        }
    }

    public static unsafe void GetQueueFamilyProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, int* pQueueFamilyPropertyCount, ref VkQueueFamilyProperties2 pQueueFamilyProperties)
    {
        fixed (VkQueueFamilyProperties2* pQueueFamilyProperties_ = &pQueueFamilyProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceQueueFamilyProperties2KHR!.Value.Invoke(handle.Handle, pQueueFamilyPropertyCount, pQueueFamilyProperties_);
        }
    }

    public static unsafe void GetSparseImageFormatProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkFormat format, VkImageType type, VkSampleCountFlags samples, VkImageUsageFlags usage, VkImageTiling tiling, ref int pPropertyCount, scoped ReadOnlySpan<VkSparseImageFormatProperties> pProperties)
    {
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkSparseImageFormatProperties* pProperties_ = &pProperties.GetPinnableReference())
        {
            handle.PInvoke.vkGetPhysicalDeviceSparseImageFormatProperties!.Value.Invoke(handle.Handle, format, type, samples, usage, tiling, pPropertyCount_, pProperties_);
        }
    }

    public static unsafe void GetSparseImageFormatProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceSparseImageFormatInfo2 pFormatInfo, ref int pPropertyCount, scoped ReadOnlySpan<VkSparseImageFormatProperties2> pProperties)
    {
        fixed (VkPhysicalDeviceSparseImageFormatInfo2* pFormatInfo_ = &pFormatInfo)
        fixed (int* pPropertyCount_ = &pPropertyCount)
        fixed (VkSparseImageFormatProperties2* pProperties_ = &pProperties.GetPinnableReference())
        {
            handle.PInvoke.vkGetPhysicalDeviceSparseImageFormatProperties2!.Value.Invoke(handle.Handle, pFormatInfo_, pPropertyCount_, pProperties_);
        }
    }

    public static unsafe void GetSparseImageFormatProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceSparseImageFormatInfo2 pFormatInfo, int* pPropertyCount, ref VkSparseImageFormatProperties2 pProperties)
    {
        fixed (VkPhysicalDeviceSparseImageFormatInfo2* pFormatInfo_ = &pFormatInfo)
        fixed (VkSparseImageFormatProperties2* pProperties_ = &pProperties)
        {
            handle.PInvoke.vkGetPhysicalDeviceSparseImageFormatProperties2KHR!.Value.Invoke(handle.Handle, pFormatInfo_, pPropertyCount, pProperties_);
        }
    }

    public static unsafe VkResult GetSupportedFramebufferMixedSamplesCombinationsNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pCombinationCount, scoped ReadOnlySpan<VkFramebufferMixedSamplesCombinationNV> pCombinations)
    {
        fixed (int* pCombinationCount_ = &pCombinationCount)
        fixed (VkFramebufferMixedSamplesCombinationNV* pCombinations_ = &pCombinations.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV!.Value.Invoke(handle.Handle, pCombinationCount_, pCombinations_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfaceCapabilities2EXT(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, ref VkSurfaceCapabilities2EXT pSurfaceCapabilities)
    {
        fixed (VkSurfaceCapabilities2EXT* pSurfaceCapabilities_ = &pSurfaceCapabilities)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfaceCapabilities2EXT!.Value.Invoke(handle.Handle, surface, pSurfaceCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfaceCapabilities2EXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfaceCapabilities2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo, ref VkSurfaceCapabilities2KHR pSurfaceCapabilities)
    {
        fixed (VkPhysicalDeviceSurfaceInfo2KHR* pSurfaceInfo_ = &pSurfaceInfo)
        fixed (VkSurfaceCapabilities2KHR* pSurfaceCapabilities_ = &pSurfaceCapabilities)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfaceCapabilities2KHR!.Value.Invoke(handle.Handle, pSurfaceInfo_, pSurfaceCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfaceCapabilities2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfaceCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, ref VkSurfaceCapabilitiesKHR pSurfaceCapabilities)
    {
        fixed (VkSurfaceCapabilitiesKHR* pSurfaceCapabilities_ = &pSurfaceCapabilities)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfaceCapabilitiesKHR!.Value.Invoke(handle.Handle, surface, pSurfaceCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfaceCapabilitiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfaceFormats2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo, ref int pSurfaceFormatCount, scoped ReadOnlySpan<VkSurfaceFormat2KHR> pSurfaceFormats)
    {
        fixed (VkPhysicalDeviceSurfaceInfo2KHR* pSurfaceInfo_ = &pSurfaceInfo)
        fixed (int* pSurfaceFormatCount_ = &pSurfaceFormatCount)
        fixed (VkSurfaceFormat2KHR* pSurfaceFormats_ = &pSurfaceFormats.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfaceFormats2KHR!.Value.Invoke(handle.Handle, pSurfaceInfo_, pSurfaceFormatCount_, pSurfaceFormats_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfaceFormats2KHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfaceFormatsKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, ref int pSurfaceFormatCount, scoped ReadOnlySpan<VkSurfaceFormatKHR> pSurfaceFormats)
    {
        fixed (int* pSurfaceFormatCount_ = &pSurfaceFormatCount)
        fixed (VkSurfaceFormatKHR* pSurfaceFormats_ = &pSurfaceFormats.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfaceFormatsKHR!.Value.Invoke(handle.Handle, surface, pSurfaceFormatCount_, pSurfaceFormats_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfaceFormatsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetSurfacePresentModesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface, ref int pPresentModeCount, scoped ReadOnlySpan<VkPresentModeKHR> pPresentModes)
    {
        fixed (int* pPresentModeCount_ = &pPresentModeCount)
        fixed (VkPresentModeKHR* pPresentModes_ = &pPresentModes.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceSurfacePresentModesKHR!.Value.Invoke(handle.Handle, surface, pPresentModeCount_, pPresentModes_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceSurfacePresentModesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetToolProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, ref int pToolCount, scoped ReadOnlySpan<VkPhysicalDeviceToolProperties> pToolProperties)
    {
        fixed (int* pToolCount_ = &pToolCount)
        fixed (VkPhysicalDeviceToolProperties* pToolProperties_ = &pToolProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceToolProperties!.Value.Invoke(handle.Handle, pToolCount_, pToolProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceToolProperties failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetVideoCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkVideoProfileInfoKHR* pVideoProfile, ref VkVideoCapabilitiesKHR pCapabilities)
    {
        fixed (VkVideoCapabilitiesKHR* pCapabilities_ = &pCapabilities)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceVideoCapabilitiesKHR!.Value.Invoke(handle.Handle, pVideoProfile, pCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceVideoCapabilitiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetVideoEncodeQualityLevelPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR pQualityLevelInfo, ref VkVideoEncodeQualityLevelPropertiesKHR pQualityLevelProperties)
    {
        fixed (VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR* pQualityLevelInfo_ = &pQualityLevelInfo)
        fixed (VkVideoEncodeQualityLevelPropertiesKHR* pQualityLevelProperties_ = &pQualityLevelProperties)
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR!.Value.Invoke(handle.Handle, pQualityLevelInfo_, pQualityLevelProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetVideoFormatPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, in VkPhysicalDeviceVideoFormatInfoKHR pVideoFormatInfo, ref int pVideoFormatPropertyCount, scoped ReadOnlySpan<VkVideoFormatPropertiesKHR> pVideoFormatProperties)
    {
        fixed (VkPhysicalDeviceVideoFormatInfoKHR* pVideoFormatInfo_ = &pVideoFormatInfo)
        fixed (int* pVideoFormatPropertyCount_ = &pVideoFormatPropertyCount)
        fixed (VkVideoFormatPropertiesKHR* pVideoFormatProperties_ = &pVideoFormatProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPhysicalDeviceVideoFormatPropertiesKHR!.Value.Invoke(handle.Handle, pVideoFormatInfo_, pVideoFormatPropertyCount_, pVideoFormatProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPhysicalDeviceVideoFormatPropertiesKHR failed with error: " + result);
            return result;
        }
    }
}
