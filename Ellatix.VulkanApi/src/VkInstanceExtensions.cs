/*
 * Wraps instance-level Vulkan queries on instance and physical-device handles as extension methods
 * over same-named overloads that take their output by reference. Two shapes recur. Single-result
 * getters create a struct with its parameterless constructor, pass it by ref to the overload and
 * return it by value. List queries come as _Count and _Write pairs. The pairs work as a sequence:
 * _Count starts a counter at zero with a typed null array and returns what the call leaves in it,
 * the caller sizes a span from that number, and _Write passes the span's length as the capacity.
 * These helpers keep no state of their own; each one forwards to a single overload call.
 */
namespace Ellatix.VulkanApi;

public static partial class VkInstanceExtensions
{
	/// <summary>
	/// Gets the number of physical devices on the instance. The counter starts at zero and the
	/// array argument is a null cast to VkPhysicalDevice[]?, which fixes the argument's type for
	/// overload selection. The result is whatever value the overload leaves in the counter.
	/// </summary>
	public static int EnumeratePhysicalDevicesInternal_Count(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle)
	{
		// Starting at zero means the method returns 0 if the overload never writes the counter.
		var __pPhysicalDeviceCount = 0;
		EnumeratePhysicalDevicesInternal(handle, ref __pPhysicalDeviceCount, (VkPhysicalDevice[]?) null);
		// Any return value of the overload is not used here; the counter is this method's only
		// output.
		return __pPhysicalDeviceCount;
	}

	/// <summary>
	/// Second half of the device-count pair. The capacity handed to the overload is the span's
	/// length. For example, if _Count returned 2 and the caller passes a span of 2 elements, the
	/// counter enters the call as 2. The overload's VkResult is returned unchanged.
	/// </summary>
	public static VkResult EnumeratePhysicalDevicesInternal_Write(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkPhysicalDevice> pPhysicalDevices)
	{
		var __pPhysicalDeviceCount = pPhysicalDevices.Length;
		// The counter is a local, so any value the overload writes back into it is dropped when
		// the method returns. Callers see only the result code, not how many entries were filled.
		return EnumeratePhysicalDevicesInternal(handle, ref __pPhysicalDeviceCount, pPhysicalDevices);
	}

	/// <summary>
	/// Single-result getter. A default VkPhysicalDeviceFeatures is built here, filled through the
	/// ref overload, and returned as a copy, so the caller never handles the by-ref form.
	/// </summary>
	public static VkPhysicalDeviceFeatures GetFeatures(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pFeatures = new VkPhysicalDeviceFeatures();
		GetFeatures(handle, ref __pFeatures);
		return __pFeatures;
	}

	/// <summary>
	/// The format is forwarded as given. The VkFormatProperties created here receives whatever the
	/// overload writes and is then returned.
	/// </summary>
	public static VkFormatProperties GetFormatProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format)
	{
		var __pFormatProperties = new VkFormatProperties();
		GetFormatProperties(handle, format, ref __pFormatProperties);
		return __pFormatProperties;
	}

	/// <summary>
	/// Forwards format, type, tiling, usage and flags to the overload in the same order, followed
	/// by the output struct by ref. No result code is exposed, so the only output is the returned
	/// struct.
	/// </summary>
	public static VkImageFormatProperties GetImageFormatProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format,
		VkImageType type,
		VkImageTiling tiling,
		VkImageUsageFlags usage,
		VkImageCreateFlags flags)
	{
		var __pImageFormatProperties = new VkImageFormatProperties();
		GetImageFormatProperties(handle, format, type, tiling, usage, flags, ref __pImageFormatProperties);
		return __pImageFormatProperties;
	}

	/// <summary>
	/// Same getter shape as GetFeatures, applied to VkPhysicalDeviceProperties.
	/// </summary>
	public static VkPhysicalDeviceProperties GetProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pProperties = new VkPhysicalDeviceProperties();
		GetProperties(handle, ref __pProperties);
		return __pProperties;
	}

	/// <summary>
	/// Counts queue families the same way the device count is obtained: a zero counter and a null
	/// array typed VkQueueFamilyProperties[]?.
	/// </summary>
	public static int GetQueueFamilyProperties_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pQueueFamilyPropertyCount = 0;
		GetQueueFamilyProperties(handle, ref __pQueueFamilyPropertyCount, (VkQueueFamilyProperties[]?) null);
		return __pQueueFamilyPropertyCount;
	}

	/// <summary>
	/// Returns void, so neither a result code nor the post-call counter reaches the caller. The
	/// span's length alone sets the capacity, so a span sized from GetQueueFamilyProperties_Count
	/// matches the reported number.
	/// </summary>
	public static void GetQueueFamilyProperties_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkQueueFamilyProperties> pQueueFamilyProperties)
	{
		var __pQueueFamilyPropertyCount = pQueueFamilyProperties.Length;
		GetQueueFamilyProperties(handle, ref __pQueueFamilyPropertyCount, pQueueFamilyProperties);
	}

	/// <summary>
	/// Same getter shape, returning a VkPhysicalDeviceMemoryProperties filled by the ref overload.
	/// </summary>
	public static VkPhysicalDeviceMemoryProperties GetMemoryProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pMemoryProperties = new VkPhysicalDeviceMemoryProperties();
		GetMemoryProperties(handle, ref __pMemoryProperties);
		return __pMemoryProperties;
	}

	/// <summary>
	/// The pLayerName bytes are forwarded unchanged and are not inspected here. The count is
	/// obtained for that name, so sizing a _Write span from it assumes the same bytes are passed to
	/// EnumerateDeviceExtensionProperties_Write.
	/// </summary>
	public static int EnumerateDeviceExtensionProperties_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<byte> pLayerName)
	{
		var __pPropertyCount = 0;
		EnumerateDeviceExtensionProperties(handle, pLayerName, ref __pPropertyCount, (VkExtensionProperties[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Both spans are scoped, so neither can be stored beyond this call. Capacity comes from
	/// pProperties.Length only, and the overload's VkResult is returned as is.
	/// </summary>
	public static VkResult EnumerateDeviceExtensionProperties_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<byte> pLayerName,
		scoped ReadOnlySpan<VkExtensionProperties> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return EnumerateDeviceExtensionProperties(handle, pLayerName, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Layer count for the physical device: a counter of zero, a null VkLayerProperties[]?, and the
	/// counter value returned.
	/// </summary>
	public static int EnumerateDeviceLayerProperties_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		EnumerateDeviceLayerProperties(handle, ref __pPropertyCount, (VkLayerProperties[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Capacity equals pProperties.Length. For example, an empty span enters the call with a
	/// counter of 0. The result code is passed back unchanged.
	/// </summary>
	public static VkResult EnumerateDeviceLayerProperties_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkLayerProperties> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return EnumerateDeviceLayerProperties(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Forwards the five image parameters, with samples placed before usage and tiling, followed by
	/// the zero counter and a null array. Those five values determine what is counted, so they
	/// should match the later _Write call.
	/// </summary>
	public static int GetSparseImageFormatProperties_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format,
		VkImageType type,
		VkSampleCountFlags samples,
		VkImageUsageFlags usage,
		VkImageTiling tiling)
	{
		var __pPropertyCount = 0;
		GetSparseImageFormatProperties(handle, format, type, samples, usage, tiling, ref __pPropertyCount, (VkSparseImageFormatProperties[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Returns void like GetQueueFamilyProperties_Write. After the call, the caller has no way to
	/// read the updated counter or a result code from this method.
	/// </summary>
	public static void GetSparseImageFormatProperties_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format,
		VkImageType type,
		VkSampleCountFlags samples,
		VkImageUsageFlags usage,
		VkImageTiling tiling,
		scoped ReadOnlySpan<VkSparseImageFormatProperties> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		GetSparseImageFormatProperties(handle, format, type, samples, usage, tiling, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Counts physical-device groups on an instance handle rather than a physical-device handle.
	/// Otherwise it follows the usual zero counter, typed null array and returned counter.
	/// </summary>
	public static int EnumeratePhysicalDeviceGroups_Count(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle)
	{
		var __pPhysicalDeviceGroupCount = 0;
		EnumeratePhysicalDeviceGroups(handle, ref __pPhysicalDeviceGroupCount, (VkPhysicalDeviceGroupProperties[]?) null);
		return __pPhysicalDeviceGroupCount;
	}

	/// <summary>
	/// Capacity is the span length. The group entries written by the overload go into the caller's
	/// span, and only the VkResult is returned.
	/// </summary>
	public static VkResult EnumeratePhysicalDeviceGroups_Write(this VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkPhysicalDeviceGroupProperties> pPhysicalDeviceGroupProperties)
	{
		var __pPhysicalDeviceGroupCount = pPhysicalDeviceGroupProperties.Length;
		return EnumeratePhysicalDeviceGroups(handle, ref __pPhysicalDeviceGroupCount, pPhysicalDeviceGroupProperties);
	}

	/// <summary>
	/// The struct is created inside this method, so the caller cannot set any of its fields before
	/// the call. What comes back is the state left by the parameterless construction plus whatever
	/// the overload writes.
	/// </summary>
	public static VkPhysicalDeviceFeatures2 GetFeatures2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pFeatures = new VkPhysicalDeviceFeatures2();
		GetFeatures2(handle, ref __pFeatures);
		return __pFeatures;
	}

	/// <summary>
	/// Same construction-inside shape as GetFeatures2. Input fields of VkPhysicalDeviceProperties2
	/// cannot be set by the caller through this helper.
	/// </summary>
	public static VkPhysicalDeviceProperties2 GetProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pProperties = new VkPhysicalDeviceProperties2();
		GetProperties2(handle, ref __pProperties);
		return __pProperties;
	}

	/// <summary>
	/// Format is forwarded as given. The VkFormatProperties2 is created locally, so any input
	/// fields it carries are whatever its parameterless construction sets.
	/// </summary>
	public static VkFormatProperties2 GetFormatProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format)
	{
		var __pFormatProperties = new VkFormatProperties2();
		GetFormatProperties2(handle, format, ref __pFormatProperties);
		return __pFormatProperties;
	}

	/// <summary>
	/// pImageFormatInfo is an in parameter, so it reaches the overload as a read-only reference and
	/// this method cannot modify it. The output struct is built here and returned after the call.
	/// </summary>
	public static VkImageFormatProperties2 GetImageFormatProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceImageFormatInfo2 pImageFormatInfo)
	{
		var __pImageFormatProperties = new VkImageFormatProperties2();
		GetImageFormatProperties2(handle, in pImageFormatInfo, ref __pImageFormatProperties);
		return __pImageFormatProperties;
	}

	/// <summary>
	/// Queue-family count for the extended struct type, built with a VkQueueFamilyProperties2[]?
	/// null.
	/// </summary>
	public static int GetQueueFamilyProperties2_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pQueueFamilyPropertyCount = 0;
		GetQueueFamilyProperties2(handle, ref __pQueueFamilyPropertyCount, (VkQueueFamilyProperties2[]?) null);
		return __pQueueFamilyPropertyCount;
	}

	/// <summary>
	/// No result code or updated counter is returned. The capacity is the length of the caller's
	/// VkQueueFamilyProperties2 span.
	/// </summary>
	public static void GetQueueFamilyProperties2_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkQueueFamilyProperties2> pQueueFamilyProperties)
	{
		var __pQueueFamilyPropertyCount = pQueueFamilyProperties.Length;
		GetQueueFamilyProperties2(handle, ref __pQueueFamilyPropertyCount, pQueueFamilyProperties);
	}

	/// <summary>
	/// Returns a VkPhysicalDeviceMemoryProperties2 built locally and filled through the ref
	/// overload.
	/// </summary>
	public static VkPhysicalDeviceMemoryProperties2 GetMemoryProperties2(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pMemoryProperties = new VkPhysicalDeviceMemoryProperties2();
		GetMemoryProperties2(handle, ref __pMemoryProperties);
		return __pMemoryProperties;
	}

	/// <summary>
	/// pFormatInfo is forwarded by in reference to the counting call. The count applies to that
	/// info, so the same value belongs in GetSparseImageFormatProperties2_Write.
	/// </summary>
	public static int GetSparseImageFormatProperties2_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSparseImageFormatInfo2 pFormatInfo)
	{
		var __pPropertyCount = 0;
		GetSparseImageFormatProperties2(handle, in pFormatInfo, ref __pPropertyCount, (VkSparseImageFormatProperties2[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Void result: capacity comes from pProperties.Length, and the counter the overload updates
	/// stays local.
	/// </summary>
	public static void GetSparseImageFormatProperties2_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSparseImageFormatInfo2 pFormatInfo,
		scoped ReadOnlySpan<VkSparseImageFormatProperties2> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		GetSparseImageFormatProperties2(handle, in pFormatInfo, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Each of the external-object getters passes its info struct by in reference and returns a
	/// locally built properties struct. This one does so for buffers.
	/// </summary>
	public static VkExternalBufferProperties GetExternalBufferProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalBufferInfo pExternalBufferInfo)
	{
		var __pExternalBufferProperties = new VkExternalBufferProperties();
		GetExternalBufferProperties(handle, in pExternalBufferInfo, ref __pExternalBufferProperties);
		return __pExternalBufferProperties;
	}

	/// <summary>
	/// Fence variant of the external-properties getter. Its shape matches
	/// GetExternalBufferProperties.
	/// </summary>
	public static VkExternalFenceProperties GetExternalFenceProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalFenceInfo pExternalFenceInfo)
	{
		var __pExternalFenceProperties = new VkExternalFenceProperties();
		GetExternalFenceProperties(handle, in pExternalFenceInfo, ref __pExternalFenceProperties);
		return __pExternalFenceProperties;
	}

	/// <summary>
	/// Semaphore variant. It forwards the info read-only and returns the filled
	/// VkExternalSemaphoreProperties.
	/// </summary>
	public static VkExternalSemaphoreProperties GetExternalSemaphoreProperties(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalSemaphoreInfo pExternalSemaphoreInfo)
	{
		var __pExternalSemaphoreProperties = new VkExternalSemaphoreProperties();
		GetExternalSemaphoreProperties(handle, in pExternalSemaphoreInfo, ref __pExternalSemaphoreProperties);
		return __pExternalSemaphoreProperties;
	}

	/// <summary>
	/// Counts tool entries with a zero counter and a null VkPhysicalDeviceToolProperties[]?.
	/// </summary>
	public static int GetToolProperties_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pToolCount = 0;
		GetToolProperties(handle, ref __pToolCount, (VkPhysicalDeviceToolProperties[]?) null);
		return __pToolCount;
	}

	/// <summary>
	/// Capacity is pToolProperties.Length, and the overload's VkResult is passed through.
	/// </summary>
	public static VkResult GetToolProperties_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkPhysicalDeviceToolProperties> pToolProperties)
	{
		var __pToolCount = pToolProperties.Length;
		return GetToolProperties(handle, ref __pToolCount, pToolProperties);
	}

	/// <summary>
	/// The surface handle is forwarded unchanged. The capabilities struct is built here and
	/// returned after the ref call fills it.
	/// </summary>
	public static VkSurfaceCapabilitiesKHR GetSurfaceCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSurfaceKHR surface)
	{
		var __pSurfaceCapabilities = new VkSurfaceCapabilitiesKHR();
		GetSurfaceCapabilitiesKHR(handle, surface, ref __pSurfaceCapabilities);
		return __pSurfaceCapabilities;
	}

	/// <summary>
	/// Counts surface formats for the given surface. A _Write span sized from this count is paired
	/// with the same surface.
	/// </summary>
	public static int GetSurfaceFormatsKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface)
	{
		var __pSurfaceFormatCount = 0;
		GetSurfaceFormatsKHR(handle, surface, ref __pSurfaceFormatCount, (VkSurfaceFormatKHR[]?) null);
		return __pSurfaceFormatCount;
	}

	/// <summary>
	/// The surface and the span are forwarded together, with the span length as the capacity. For
	/// example, with 5 formats counted and a 5-element span, the counter enters as 5.
	/// </summary>
	public static VkResult GetSurfaceFormatsKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSurfaceKHR surface,
		scoped ReadOnlySpan<VkSurfaceFormatKHR> pSurfaceFormats)
	{
		var __pSurfaceFormatCount = pSurfaceFormats.Length;
		return GetSurfaceFormatsKHR(handle, surface, ref __pSurfaceFormatCount, pSurfaceFormats);
	}

	/// <summary>
	/// Present-mode count for the surface, using a null VkPresentModeKHR[]? and a counter starting
	/// at zero.
	/// </summary>
	public static int GetSurfacePresentModesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface)
	{
		var __pPresentModeCount = 0;
		GetSurfacePresentModesKHR(handle, surface, ref __pPresentModeCount, (VkPresentModeKHR[]?) null);
		return __pPresentModeCount;
	}

	/// <summary>
	/// Capacity equals pPresentModes.Length, and the VkResult is returned unchanged.
	/// </summary>
	public static VkResult GetSurfacePresentModesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSurfaceKHR surface,
		scoped ReadOnlySpan<VkPresentModeKHR> pPresentModes)
	{
		var __pPresentModeCount = pPresentModes.Length;
		return GetSurfacePresentModesKHR(handle, surface, ref __pPresentModeCount, pPresentModes);
	}

	/// <summary>
	/// Counts present rectangles for the surface, returning the counter the overload leaves.
	/// </summary>
	public static int GetPresentRectanglesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkSurfaceKHR surface)
	{
		var __pRectCount = 0;
		GetPresentRectanglesKHR(handle, surface, ref __pRectCount, (VkRect2D[]?) null);
		return __pRectCount;
	}

	/// <summary>
	/// The rectangles go into the caller's VkRect2D span. Its length sets the capacity, and only
	/// the result code comes back.
	/// </summary>
	public static VkResult GetPresentRectanglesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSurfaceKHR surface,
		scoped ReadOnlySpan<VkRect2D> pRects)
	{
		var __pRectCount = pRects.Length;
		return GetPresentRectanglesKHR(handle, surface, ref __pRectCount, pRects);
	}

	/// <summary>
	/// Display-property count on the physical device, with no filter argument.
	/// </summary>
	public static int GetDisplayPropertiesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetDisplayPropertiesKHR(handle, ref __pPropertyCount, (VkDisplayPropertiesKHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Capacity comes from pProperties.Length, and the result code is passed back.
	/// </summary>
	public static VkResult GetDisplayPropertiesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkDisplayPropertiesKHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayPropertiesKHR(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Display-plane count: zero counter, typed null array, counter returned.
	/// </summary>
	public static int GetDisplayPlanePropertiesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetDisplayPlanePropertiesKHR(handle, ref __pPropertyCount, (VkDisplayPlanePropertiesKHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Same write shape as GetDisplayPropertiesKHR_Write, using VkDisplayPlanePropertiesKHR
	/// entries.
	/// </summary>
	public static VkResult GetDisplayPlanePropertiesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, scoped ReadOnlySpan<VkDisplayPlanePropertiesKHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayPlanePropertiesKHR(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// planeIndex is an int forwarded without range checks. The count reported is for that plane
	/// only.
	/// </summary>
	public static int GetDisplayPlaneSupportedDisplaysKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int planeIndex)
	{
		var __pDisplayCount = 0;
		GetDisplayPlaneSupportedDisplaysKHR(handle, planeIndex, ref __pDisplayCount, (VkDisplayKHR[]?) null);
		return __pDisplayCount;
	}

	/// <summary>
	/// The same planeIndex used for counting must be passed here for the span length to match the
	/// count. Capacity is pDisplays.Length.
	/// </summary>
	public static VkResult GetDisplayPlaneSupportedDisplaysKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int planeIndex,
		scoped ReadOnlySpan<VkDisplayKHR> pDisplays)
	{
		var __pDisplayCount = pDisplays.Length;
		return GetDisplayPlaneSupportedDisplaysKHR(handle, planeIndex, ref __pDisplayCount, pDisplays);
	}

	/// <summary>
	/// Counts display modes for the given display handle.
	/// </summary>
	public static int GetDisplayModePropertiesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkDisplayKHR display)
	{
		var __pPropertyCount = 0;
		GetDisplayModePropertiesKHR(handle, display, ref __pPropertyCount, (VkDisplayModePropertiesKHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// The display handle and span are forwarded, with capacity equal to the span length and the
	/// VkResult returned.
	/// </summary>
	public static VkResult GetDisplayModePropertiesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkDisplayKHR display,
		scoped ReadOnlySpan<VkDisplayModePropertiesKHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayModePropertiesKHR(handle, display, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// mode and planeIndex are forwarded in that order before the output struct. The capabilities
	/// are returned by value without any result code.
	/// </summary>
	public static VkDisplayPlaneCapabilitiesKHR GetDisplayPlaneCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkDisplayModeKHR mode, int planeIndex)
	{
		var __pCapabilities = new VkDisplayPlaneCapabilitiesKHR();
		GetDisplayPlaneCapabilitiesKHR(handle, mode, planeIndex, ref __pCapabilities);
		return __pCapabilities;
	}

	/// <summary>
	/// pVideoProfile is a raw pointer passed straight to the overload. This method neither reads it
	/// nor checks it for null, so its validity and lifetime are the caller's concern for the
	/// duration of the call.
	/// </summary>
	public static unsafe VkVideoCapabilitiesKHR GetVideoCapabilitiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkVideoProfileInfoKHR* pVideoProfile)
	{
		var __pCapabilities = new VkVideoCapabilitiesKHR();
		GetVideoCapabilitiesKHR(handle, pVideoProfile, ref __pCapabilities);
		return __pCapabilities;
	}

	/// <summary>
	/// Counts video format entries for the info struct, which is passed by in reference.
	/// </summary>
	public static int GetVideoFormatPropertiesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceVideoFormatInfoKHR pVideoFormatInfo)
	{
		var __pVideoFormatPropertyCount = 0;
		GetVideoFormatPropertiesKHR(handle, in pVideoFormatInfo, ref __pVideoFormatPropertyCount, (VkVideoFormatPropertiesKHR[]?) null);
		return __pVideoFormatPropertyCount;
	}

	/// <summary>
	/// The info is forwarded read-only together with the span. Capacity equals
	/// pVideoFormatProperties.Length.
	/// </summary>
	public static VkResult GetVideoFormatPropertiesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceVideoFormatInfoKHR pVideoFormatInfo,
		scoped ReadOnlySpan<VkVideoFormatPropertiesKHR> pVideoFormatProperties)
	{
		var __pVideoFormatPropertyCount = pVideoFormatProperties.Length;
		return GetVideoFormatPropertiesKHR(handle, in pVideoFormatInfo, ref __pVideoFormatPropertyCount, pVideoFormatProperties);
	}

	/// <summary>
	/// Same shape as GetFeatures2, calling the KHR-suffixed overload instead.
	/// </summary>
	public static VkPhysicalDeviceFeatures2 GetFeatures2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pFeatures = new VkPhysicalDeviceFeatures2();
		GetFeatures2KHR(handle, ref __pFeatures);
		return __pFeatures;
	}

	/// <summary>
	/// Same shape as GetProperties2, delegating to GetProperties2KHR.
	/// </summary>
	public static VkPhysicalDeviceProperties2 GetProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pProperties = new VkPhysicalDeviceProperties2();
		GetProperties2KHR(handle, ref __pProperties);
		return __pProperties;
	}

	/// <summary>
	/// Same shape as GetFormatProperties2, delegating to the KHR-suffixed overload.
	/// </summary>
	public static VkFormatProperties2 GetFormatProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format)
	{
		var __pFormatProperties = new VkFormatProperties2();
		GetFormatProperties2KHR(handle, format, ref __pFormatProperties);
		return __pFormatProperties;
	}

	public static unsafe VkQueueFamilyProperties2 GetQueueFamilyProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int* pQueueFamilyPropertyCount)
	{
		var __pQueueFamilyProperties = new VkQueueFamilyProperties2();
		GetQueueFamilyProperties2KHR(handle, pQueueFamilyPropertyCount, ref __pQueueFamilyProperties);
		return __pQueueFamilyProperties;
	}

	/// <summary>
	/// Mirrors GetMemoryProperties2 through the KHR-suffixed overload.
	/// </summary>
	public static VkPhysicalDeviceMemoryProperties2 GetMemoryProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pMemoryProperties = new VkPhysicalDeviceMemoryProperties2();
		GetMemoryProperties2KHR(handle, ref __pMemoryProperties);
		return __pMemoryProperties;
	}

	public static unsafe VkSparseImageFormatProperties2 GetSparseImageFormatProperties2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSparseImageFormatInfo2 pFormatInfo,
		int* pPropertyCount)
	{
		var __pProperties = new VkSparseImageFormatProperties2();
		GetSparseImageFormatProperties2KHR(handle, in pFormatInfo, pPropertyCount, ref __pProperties);
		return __pProperties;
	}

	/// <summary>
	/// KHR-suffixed counterpart of GetExternalBufferProperties, with the same in-info and
	/// returned-struct shape.
	/// </summary>
	public static VkExternalBufferProperties GetExternalBufferPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalBufferInfo pExternalBufferInfo)
	{
		var __pExternalBufferProperties = new VkExternalBufferProperties();
		GetExternalBufferPropertiesKHR(handle, in pExternalBufferInfo, ref __pExternalBufferProperties);
		return __pExternalBufferProperties;
	}

	/// <summary>
	/// KHR-suffixed semaphore variant, with the same shape as GetExternalSemaphoreProperties.
	/// </summary>
	public static VkExternalSemaphoreProperties GetExternalSemaphorePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalSemaphoreInfo pExternalSemaphoreInfo)
	{
		var __pExternalSemaphoreProperties = new VkExternalSemaphoreProperties();
		GetExternalSemaphorePropertiesKHR(handle, in pExternalSemaphoreInfo, ref __pExternalSemaphoreProperties);
		return __pExternalSemaphoreProperties;
	}

	/// <summary>
	/// KHR-suffixed fence variant, with the same shape as GetExternalFenceProperties.
	/// </summary>
	public static VkExternalFenceProperties GetExternalFencePropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalFenceInfo pExternalFenceInfo)
	{
		var __pExternalFenceProperties = new VkExternalFenceProperties();
		GetExternalFencePropertiesKHR(handle, in pExternalFenceInfo, ref __pExternalFenceProperties);
		return __pExternalFenceProperties;
	}

	/// <summary>
	/// Only the counters argument is null here. pCounterDescriptions is forwarded as given, and its
	/// length plays no part in the count this method returns.
	/// </summary>
	public static int EnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		scoped ReadOnlySpan<VkPerformanceCounterDescriptionKHR> pCounterDescriptions)
	{
		var __pCounterCount = 0;
		EnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR(handle, queueFamilyIndex, ref __pCounterCount, (VkPerformanceCounterKHR[]?) null, pCounterDescriptions);
		return __pCounterCount;
	}

	/// <summary>
	/// Capacity comes from pCounters.Length alone. pCounterDescriptions is forwarded as is, and its
	/// length is not compared with pCounters here.
	/// </summary>
	public static VkResult EnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		scoped ReadOnlySpan<VkPerformanceCounterKHR> pCounters,
		scoped ReadOnlySpan<VkPerformanceCounterDescriptionKHR> pCounterDescriptions)
	{
		var __pCounterCount = pCounters.Length;
		return EnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR(handle, queueFamilyIndex, ref __pCounterCount, pCounters, pCounterDescriptions);
	}

	/// <summary>
	/// The surface info is passed by in reference, and the capabilities struct created here is
	/// returned after the call.
	/// </summary>
	public static VkSurfaceCapabilities2KHR GetSurfaceCapabilities2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo)
	{
		var __pSurfaceCapabilities = new VkSurfaceCapabilities2KHR();
		GetSurfaceCapabilities2KHR(handle, in pSurfaceInfo, ref __pSurfaceCapabilities);
		return __pSurfaceCapabilities;
	}

	/// <summary>
	/// Counts surface formats for the info struct. The same info value belongs in
	/// GetSurfaceFormats2KHR_Write.
	/// </summary>
	public static int GetSurfaceFormats2KHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo)
	{
		var __pSurfaceFormatCount = 0;
		GetSurfaceFormats2KHR(handle, in pSurfaceInfo, ref __pSurfaceFormatCount, (VkSurfaceFormat2KHR[]?) null);
		return __pSurfaceFormatCount;
	}

	/// <summary>
	/// Capacity equals pSurfaceFormats.Length, and the VkResult passes through.
	/// </summary>
	public static VkResult GetSurfaceFormats2KHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo,
		scoped ReadOnlySpan<VkSurfaceFormat2KHR> pSurfaceFormats)
	{
		var __pSurfaceFormatCount = pSurfaceFormats.Length;
		return GetSurfaceFormats2KHR(handle, in pSurfaceInfo, ref __pSurfaceFormatCount, pSurfaceFormats);
	}

	/// <summary>
	/// Display-property count for the 2KHR entry type.
	/// </summary>
	public static int GetDisplayProperties2KHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetDisplayProperties2KHR(handle, ref __pPropertyCount, (VkDisplayProperties2KHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Forwards the span with its length as capacity and returns the result code.
	/// </summary>
	public static VkResult GetDisplayProperties2KHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkDisplayProperties2KHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayProperties2KHR(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Plane-property count for the 2KHR entry type, built with a null
	/// VkDisplayPlaneProperties2KHR[]?.
	/// </summary>
	public static int GetDisplayPlaneProperties2KHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetDisplayPlaneProperties2KHR(handle, ref __pPropertyCount, (VkDisplayPlaneProperties2KHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Same write shape as GetDisplayProperties2KHR_Write, using plane entries.
	/// </summary>
	public static VkResult GetDisplayPlaneProperties2KHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkDisplayPlaneProperties2KHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayPlaneProperties2KHR(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Mode count for the given display, using the 2KHR entry type.
	/// </summary>
	public static int GetDisplayModeProperties2KHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle, VkDisplayKHR display)
	{
		var __pPropertyCount = 0;
		GetDisplayModeProperties2KHR(handle, display, ref __pPropertyCount, (VkDisplayModeProperties2KHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// The display and span are forwarded, with capacity equal to pProperties.Length.
	/// </summary>
	public static VkResult GetDisplayModeProperties2KHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkDisplayKHR display,
		scoped ReadOnlySpan<VkDisplayModeProperties2KHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetDisplayModeProperties2KHR(handle, display, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// The plane info is passed read-only. The VkDisplayPlaneCapabilities2KHR created here is
	/// returned after the overload writes it.
	/// </summary>
	public static VkDisplayPlaneCapabilities2KHR GetDisplayPlaneCapabilities2KHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkDisplayPlaneInfo2KHR pDisplayPlaneInfo)
	{
		var __pCapabilities = new VkDisplayPlaneCapabilities2KHR();
		GetDisplayPlaneCapabilities2KHR(handle, in pDisplayPlaneInfo, ref __pCapabilities);
		return __pCapabilities;
	}

	/// <summary>
	/// Counts fragment shading rate entries with a zero counter.
	/// </summary>
	public static int GetFragmentShadingRatesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pFragmentShadingRateCount = 0;
		GetFragmentShadingRatesKHR(handle, ref __pFragmentShadingRateCount, (VkPhysicalDeviceFragmentShadingRateKHR[]?) null);
		return __pFragmentShadingRateCount;
	}

	/// <summary>
	/// Capacity comes from pFragmentShadingRates.Length, and the result code is returned unchanged.
	/// </summary>
	public static VkResult GetFragmentShadingRatesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkPhysicalDeviceFragmentShadingRateKHR> pFragmentShadingRates)
	{
		var __pFragmentShadingRateCount = pFragmentShadingRates.Length;
		return GetFragmentShadingRatesKHR(handle, ref __pFragmentShadingRateCount, pFragmentShadingRates);
	}

	/// <summary>
	/// Quality-level info is forwarded by in reference. The properties struct is created here, so
	/// the caller cannot set its fields before the call.
	/// </summary>
	public static VkVideoEncodeQualityLevelPropertiesKHR GetVideoEncodeQualityLevelPropertiesKHR(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceVideoEncodeQualityLevelInfoKHR pQualityLevelInfo)
	{
		var __pQualityLevelProperties = new VkVideoEncodeQualityLevelPropertiesKHR();
		GetVideoEncodeQualityLevelPropertiesKHR(handle, in pQualityLevelInfo, ref __pQualityLevelProperties);
		return __pQualityLevelProperties;
	}

	/// <summary>
	/// Counts cooperative-matrix property entries using a null VkCooperativeMatrixPropertiesKHR[]?.
	/// </summary>
	public static int GetCooperativeMatrixPropertiesKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetCooperativeMatrixPropertiesKHR(handle, ref __pPropertyCount, (VkCooperativeMatrixPropertiesKHR[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Forwards the span with its length as capacity.
	/// </summary>
	public static VkResult GetCooperativeMatrixPropertiesKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkCooperativeMatrixPropertiesKHR> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetCooperativeMatrixPropertiesKHR(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Counts time domains, returning the counter after a null-array call.
	/// </summary>
	public static int GetCalibrateableTimeDomainsKHR_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pTimeDomainCount = 0;
		GetCalibrateableTimeDomainsKHR(handle, ref __pTimeDomainCount, (VkTimeDomainKHR[]?) null);
		return __pTimeDomainCount;
	}

	/// <summary>
	/// Capacity equals pTimeDomains.Length, and the VkResult passes through.
	/// </summary>
	public static VkResult GetCalibrateableTimeDomainsKHR_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkTimeDomainKHR> pTimeDomains)
	{
		var __pTimeDomainCount = pTimeDomains.Length;
		return GetCalibrateableTimeDomainsKHR(handle, ref __pTimeDomainCount, pTimeDomains);
	}

	/// <summary>
	/// Forwards six descriptors in order, ending with externalHandleType, then the output struct by
	/// ref. Only the struct is returned; there is no result code.
	/// </summary>
	public static VkExternalImageFormatPropertiesNV GetExternalImageFormatPropertiesNV(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkFormat format,
		VkImageType type,
		VkImageTiling tiling,
		VkImageUsageFlags usage,
		VkImageCreateFlags flags,
		VkExternalMemoryHandleTypeFlagsNV externalHandleType)
	{
		var __pExternalImageFormatProperties = new VkExternalImageFormatPropertiesNV();
		GetExternalImageFormatPropertiesNV(handle, format, type, tiling, usage, flags, externalHandleType, ref __pExternalImageFormatProperties);
		return __pExternalImageFormatProperties;
	}

	/// <summary>
	/// The surface handle is forwarded. The EXT capabilities struct is built here and returned.
	/// </summary>
	public static VkSurfaceCapabilities2EXT GetSurfaceCapabilities2EXT(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSurfaceKHR surface)
	{
		var __pSurfaceCapabilities = new VkSurfaceCapabilities2EXT();
		GetSurfaceCapabilities2EXT(handle, surface, ref __pSurfaceCapabilities);
		return __pSurfaceCapabilities;
	}

	/// <summary>
	/// The samples flags are forwarded unchanged, and the multisample properties are returned by
	/// value.
	/// </summary>
	public static VkMultisamplePropertiesEXT GetMultisamplePropertiesEXT(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		VkSampleCountFlags samples)
	{
		var __pMultisampleProperties = new VkMultisamplePropertiesEXT();
		GetMultisamplePropertiesEXT(handle, samples, ref __pMultisampleProperties);
		return __pMultisampleProperties;
	}

	/// <summary>
	/// Counts entries of the NV cooperative-matrix type, separate from the KHR count above.
	/// </summary>
	public static int GetCooperativeMatrixPropertiesNV_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetCooperativeMatrixPropertiesNV(handle, ref __pPropertyCount, (VkCooperativeMatrixPropertiesNV[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Same write shape as GetCooperativeMatrixPropertiesKHR_Write, using the NV entry type.
	/// </summary>
	public static VkResult GetCooperativeMatrixPropertiesNV_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkCooperativeMatrixPropertiesNV> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetCooperativeMatrixPropertiesNV(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// Counts mixed-samples combinations with a zero counter and a typed null array.
	/// </summary>
	public static int GetSupportedFramebufferMixedSamplesCombinationsNV_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pCombinationCount = 0;
		GetSupportedFramebufferMixedSamplesCombinationsNV(handle, ref __pCombinationCount, (VkFramebufferMixedSamplesCombinationNV[]?) null);
		return __pCombinationCount;
	}

	/// <summary>
	/// Capacity comes from pCombinations.Length, and the result code is returned.
	/// </summary>
	public static VkResult GetSupportedFramebufferMixedSamplesCombinationsNV_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkFramebufferMixedSamplesCombinationNV> pCombinations)
	{
		var __pCombinationCount = pCombinations.Length;
		return GetSupportedFramebufferMixedSamplesCombinationsNV(handle, ref __pCombinationCount, pCombinations);
	}

	/// <summary>
	/// The tensor info is forwarded by in reference, and a locally created properties struct is
	/// returned after the call.
	/// </summary>
	public static VkExternalTensorPropertiesARM GetExternalTensorPropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceExternalTensorInfoARM pExternalTensorInfo)
	{
		var __pExternalTensorProperties = new VkExternalTensorPropertiesARM();
		GetExternalTensorPropertiesARM(handle, in pExternalTensorInfo, ref __pExternalTensorProperties);
		return __pExternalTensorProperties;
	}

	/// <summary>
	/// Counts image formats for the given info, passed read-only.
	/// </summary>
	public static int GetOpticalFlowImageFormatsNV_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkOpticalFlowImageFormatInfoNV pOpticalFlowImageFormatInfo)
	{
		var __pFormatCount = 0;
		GetOpticalFlowImageFormatsNV(handle, in pOpticalFlowImageFormatInfo, ref __pFormatCount, (VkOpticalFlowImageFormatPropertiesNV[]?) null);
		return __pFormatCount;
	}

	/// <summary>
	/// The same info and the caller's span are forwarded, with capacity equal to
	/// pImageFormatProperties.Length.
	/// </summary>
	public static VkResult GetOpticalFlowImageFormatsNV_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkOpticalFlowImageFormatInfoNV pOpticalFlowImageFormatInfo,
		scoped ReadOnlySpan<VkOpticalFlowImageFormatPropertiesNV> pImageFormatProperties)
	{
		var __pFormatCount = pImageFormatProperties.Length;
		return GetOpticalFlowImageFormatsNV(handle, in pOpticalFlowImageFormatInfo, ref __pFormatCount, pImageFormatProperties);
	}

	/// <summary>
	/// Counts cooperative-vector property entries.
	/// </summary>
	public static int GetCooperativeVectorPropertiesNV_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetCooperativeVectorPropertiesNV(handle, ref __pPropertyCount, (VkCooperativeVectorPropertiesNV[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Forwards the span with its length as capacity and returns the VkResult.
	/// </summary>
	public static VkResult GetCooperativeVectorPropertiesNV_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkCooperativeVectorPropertiesNV> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetCooperativeVectorPropertiesNV(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// queueFamilyIndex is forwarded without checks, and the count is for that family only.
	/// </summary>
	public static int GetQueueFamilyDataGraphPropertiesARM_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex)
	{
		var __pQueueFamilyDataGraphPropertyCount = 0;
		GetQueueFamilyDataGraphPropertiesARM(handle, queueFamilyIndex, ref __pQueueFamilyDataGraphPropertyCount, (VkQueueFamilyDataGraphPropertiesARM[]?) null);
		return __pQueueFamilyDataGraphPropertyCount;
	}

	/// <summary>
	/// Passing the same queueFamilyIndex used in the count keeps the span length consistent with
	/// it. Capacity is the span length.
	/// </summary>
	public static VkResult GetQueueFamilyDataGraphPropertiesARM_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		scoped ReadOnlySpan<VkQueueFamilyDataGraphPropertiesARM> pQueueFamilyDataGraphProperties)
	{
		var __pQueueFamilyDataGraphPropertyCount = pQueueFamilyDataGraphProperties.Length;
		return GetQueueFamilyDataGraphPropertiesARM(handle, queueFamilyIndex, ref __pQueueFamilyDataGraphPropertyCount, pQueueFamilyDataGraphProperties);
	}

	/// <summary>
	/// The engine info goes in by read-only reference, and the properties struct built here is
	/// returned.
	/// </summary>
	public static VkQueueFamilyDataGraphProcessingEnginePropertiesARM GetQueueFamilyDataGraphProcessingEnginePropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		in VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM pQueueFamilyDataGraphProcessingEngineInfo)
	{
		var __pQueueFamilyDataGraphProcessingEngineProperties = new VkQueueFamilyDataGraphProcessingEnginePropertiesARM();
		GetQueueFamilyDataGraphProcessingEnginePropertiesARM(handle, in pQueueFamilyDataGraphProcessingEngineInfo, ref __pQueueFamilyDataGraphProcessingEngineProperties);
		return __pQueueFamilyDataGraphProcessingEngineProperties;
	}

	/// <summary>
	/// pQueueFamilyDataGraphProperties is a raw pointer forwarded unchanged, with no null check
	/// here. The output is a locally created VkBaseOutStructure, so the caller cannot prepare its
	/// fields before the call.
	/// </summary>
	public static unsafe VkBaseOutStructure GetQueueFamilyDataGraphEngineOperationPropertiesARM(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties)
	{
		var __pEngineOperationProperties = new VkBaseOutStructure();
		GetQueueFamilyDataGraphEngineOperationPropertiesARM(handle, queueFamilyIndex, pQueueFamilyDataGraphProperties, ref __pEngineOperationProperties);
		return __pEngineOperationProperties;
	}

	/// <summary>
	/// Counts flexible-dimension cooperative-matrix entries with a null
	/// VkCooperativeMatrixFlexibleDimensionsPropertiesNV[]?.
	/// </summary>
	public static int GetCooperativeMatrixFlexibleDimensionsPropertiesNV_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pPropertyCount = 0;
		GetCooperativeMatrixFlexibleDimensionsPropertiesNV(handle, ref __pPropertyCount, (VkCooperativeMatrixFlexibleDimensionsPropertiesNV[]?) null);
		return __pPropertyCount;
	}

	/// <summary>
	/// Capacity equals pProperties.Length, and the result code is passed back.
	/// </summary>
	public static VkResult GetCooperativeMatrixFlexibleDimensionsPropertiesNV_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkCooperativeMatrixFlexibleDimensionsPropertiesNV> pProperties)
	{
		var __pPropertyCount = pProperties.Length;
		return GetCooperativeMatrixFlexibleDimensionsPropertiesNV(handle, ref __pPropertyCount, pProperties);
	}

	/// <summary>
	/// As in the other performance-counter count, only the counters array is null.
	/// pCounterDescriptions goes through unchanged and does not affect the returned count.
	/// </summary>
	public static int EnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		scoped ReadOnlySpan<VkPerformanceCounterDescriptionARM> pCounterDescriptions)
	{
		var __pCounterCount = 0;
		EnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM(handle, queueFamilyIndex, ref __pCounterCount, (VkPerformanceCounterARM[]?) null, pCounterDescriptions);
		return __pCounterCount;
	}

	/// <summary>
	/// pCounters.Length alone sets the capacity. The descriptions span is forwarded without any
	/// length comparison.
	/// </summary>
	public static VkResult EnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		scoped ReadOnlySpan<VkPerformanceCounterARM> pCounters,
		scoped ReadOnlySpan<VkPerformanceCounterDescriptionARM> pCounterDescriptions)
	{
		var __pCounterCount = pCounters.Length;
		return EnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM(handle, queueFamilyIndex, ref __pCounterCount, pCounters, pCounterDescriptions);
	}

	/// <summary>
	/// Counts shader instrumentation metric descriptions with a zero counter.
	/// </summary>
	public static int EnumeratePhysicalDeviceShaderInstrumentationMetricsARM_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle)
	{
		var __pDescriptionCount = 0;
		EnumeratePhysicalDeviceShaderInstrumentationMetricsARM(handle, ref __pDescriptionCount, (VkShaderInstrumentationMetricDescriptionARM[]?) null);
		return __pDescriptionCount;
	}

	/// <summary>
	/// Forwards pDescriptions with its length as capacity and returns the VkResult.
	/// </summary>
	public static VkResult EnumeratePhysicalDeviceShaderInstrumentationMetricsARM_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		scoped ReadOnlySpan<VkShaderInstrumentationMetricDescriptionARM> pDescriptions)
	{
		var __pDescriptionCount = pDescriptions.Length;
		return EnumeratePhysicalDeviceShaderInstrumentationMetricsARM(handle, ref __pDescriptionCount, pDescriptions);
	}

	/// <summary>
	/// Combines a raw pointer and an in reference with the count pattern. The pointer is forwarded
	/// unchecked, and the counter starts at zero before the null-array call.
	/// </summary>
	public static unsafe int GetQueueFamilyDataGraphOpticalFlowImageFormatsARM_Count(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties,
		in VkDataGraphOpticalFlowImageFormatInfoARM pOpticalFlowImageFormatInfo)
	{
		var __pFormatCount = 0;
		GetQueueFamilyDataGraphOpticalFlowImageFormatsARM(handle, queueFamilyIndex, pQueueFamilyDataGraphProperties, in pOpticalFlowImageFormatInfo, ref __pFormatCount, (VkDataGraphOpticalFlowImageFormatPropertiesARM[]?) null);
		return __pFormatCount;
	}

	/// <summary>
	/// The same queueFamilyIndex, pointer and info as in the _Count call are expected here for the
	/// span length to match that count. Capacity is pImageFormatProperties.Length, and the result
	/// code is returned unchanged.
	/// </summary>
	public static unsafe VkResult GetQueueFamilyDataGraphOpticalFlowImageFormatsARM_Write(this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
		int queueFamilyIndex,
		VkQueueFamilyDataGraphPropertiesARM* pQueueFamilyDataGraphProperties,
		in VkDataGraphOpticalFlowImageFormatInfoARM pOpticalFlowImageFormatInfo,
		scoped ReadOnlySpan<VkDataGraphOpticalFlowImageFormatPropertiesARM> pImageFormatProperties)
	{
		var __pFormatCount = pImageFormatProperties.Length;
		return GetQueueFamilyDataGraphOpticalFlowImageFormatsARM(handle, queueFamilyIndex, pQueueFamilyDataGraphProperties, in pOpticalFlowImageFormatInfo, ref __pFormatCount, pImageFormatProperties);
	}
}
