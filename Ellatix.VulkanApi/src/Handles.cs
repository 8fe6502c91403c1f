/*
 * Defines one small value type per Vulkan object kind. Each type holds a raw native handle as an
 * nint and tags it with the matching VkObjectType member, so a VkFence cannot be passed where a
 * VkImage is expected without explicit unwrapping. Every wrapper has the same shape: a primary
 * constructor sets a get-only VkHandle, a static NullHandle field holds the type's default value,
 * and IsNull reports whether the handle is zero, which is VK_NULL_HANDLE in Vulkan. All wrappers
 * implement the same two interfaces, IVulkanHandle and INullable. VkInstance also nests
 * FunctionTable, a mutable struct with one nullable field per instance-level command name; nothing
 * here fills one or stores one inside a VkInstance.
 */
namespace Ellatix.VulkanApi;

/// <summary>
/// Every wrapper below follows this pattern. The struct stores exactly one nint, because
/// VkObjectType is computed and NullHandle is static, so its size equals the platform pointer size.
/// No Equals, GetHashCode or operator == is declared. Equals therefore uses the ValueType default,
/// which compares the handle values, and writing a == b between two wrappers does not compile.
/// </summary>
public readonly struct VkDeviceMemory(nint handle) : IVulkanHandle, INullable
{
    /// <summary>
    /// This field is never assigned in this file, so it holds default(VkDeviceMemory), whose
    /// VkHandle is 0 and whose IsNull() returns true. It is a plain static field, so each read
    /// returns whatever value it holds at that moment.
    /// </summary>
    public static VkDeviceMemory NullHandle;

    /// <summary>
    /// The tag is computed on every read rather than stored, which keeps the struct at a single
    /// field. It lets code that sees only the interface tell which kind of object the handle names.
    /// </summary>
    public VkObjectType VkObjectType => VkObjectType.DeviceMemory;
    /// <summary>
    /// Set once from the primary-constructor parameter. Because that parameter is used only in this
    /// initializer, the compiler keeps no separate captured copy. A value made with
    /// default(VkDeviceMemory) or new VkDeviceMemory() skips the initializer, so its VkHandle is 0.
    /// </summary>
    public nint VkHandle { get; } = handle;

    /// <summary>
    /// Tests only for zero. Any other value returns false, even if the native object it names has
    /// already been destroyed, since the wrapper tracks no lifetime. Example: new
    /// VkDeviceMemory(0).IsNull() is true, and new VkDeviceMemory(0x1234).IsNull() is false.
    /// </summary>
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Same shape as VkDeviceMemory. Across all these wrappers, the only thing that differs is the
/// VkObjectType member returned, here DisplayKHR.
/// </summary>
public readonly struct VkDisplayKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkDisplayKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.DisplayKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkDisplayModeKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkDisplayModeKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.DisplayModeKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkEvent(nint handle) : IVulkanHandle, INullable
{
    public static VkEvent NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Event;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Vendor and extension kinds (NV, AMD, EXT, ARM, INTEL, KHR) get wrappers built exactly like core
/// kinds. The suffix appears in both the type name and the VkObjectType member name.
/// </summary>
public readonly struct VkExternalComputeQueueNV(nint handle) : IVulkanHandle, INullable
{
    public static VkExternalComputeQueueNV NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ExternalComputeQueueNV;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkFence(nint handle) : IVulkanHandle, INullable
{
    public static VkFence NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Fence;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkFramebuffer(nint handle) : IVulkanHandle, INullable
{
    public static VkFramebuffer NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Framebuffer;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkGpaSessionAMD(nint handle) : IVulkanHandle, INullable
{
    public static VkGpaSessionAMD NullHandle;

    public VkObjectType VkObjectType => VkObjectType.GpaSessionAMD;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkImage(nint handle) : IVulkanHandle, INullable
{
    public static VkImage NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Image;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkImageView(nint handle) : IVulkanHandle, INullable
{
    public static VkImageView NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ImageView;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// This type and VkIndirectCommandsLayoutNV are distinct types reporting distinct VkObjectType
/// members, so one cannot stand in for the other even though both hold only an nint. Converting
/// between them takes an explicit new VkIndirectCommandsLayoutNV(x.VkHandle).
/// </summary>
public readonly struct VkIndirectCommandsLayoutEXT(nint handle) : IVulkanHandle, INullable
{
    public static VkIndirectCommandsLayoutEXT NullHandle;

    public VkObjectType VkObjectType => VkObjectType.IndirectCommandsLayoutEXT;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkIndirectCommandsLayoutNV(nint handle) : IVulkanHandle, INullable
{
    public static VkIndirectCommandsLayoutNV NullHandle;

    public VkObjectType VkObjectType => VkObjectType.IndirectCommandsLayoutNV;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkIndirectExecutionSetEXT(nint handle) : IVulkanHandle, INullable
{
    public static VkIndirectExecutionSetEXT NullHandle;

    public VkObjectType VkObjectType => VkObjectType.IndirectExecutionSetEXT;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Same handle shape as the other wrappers, plus a nested FunctionTable type. Nesting adds a type
/// only: a VkInstance value still holds just its nint and carries no table with it.
/// </summary>
public readonly struct VkInstance(nint handle) : IVulkanHandle, INullable
{
    public static VkInstance NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Instance;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;

    /// <summary>
    /// A mutable struct whose fields are named after instance-level Vulkan commands. In a default
    /// FunctionTable every field is null, so each field must be checked before it is invoked.
    /// Because the table is a struct, assigning it copies every field, and setting a field on the
    /// copy leaves the source unchanged.
    /// </summary>
    public struct FunctionTable
    {
        /// <summary>
        /// Core command entries come first, from here through vkGetPhysicalDeviceToolProperties.
        /// Extension entries follow, grouped roughly by suffix.
        /// </summary>
        public VkDestroyInstance? vkDestroyInstance;
        public VkEnumeratePhysicalDevices? vkEnumeratePhysicalDevices;
        public VkGetPhysicalDeviceFeatures? vkGetPhysicalDeviceFeatures;
        public VkGetPhysicalDeviceFormatProperties? vkGetPhysicalDeviceFormatProperties;
        public VkGetPhysicalDeviceImageFormatProperties? vkGetPhysicalDeviceImageFormatProperties;
        public VkGetPhysicalDeviceProperties? vkGetPhysicalDeviceProperties;
        public VkGetPhysicalDeviceQueueFamilyProperties? vkGetPhysicalDeviceQueueFamilyProperties;
        public VkGetPhysicalDeviceMemoryProperties? vkGetPhysicalDeviceMemoryProperties;
        public VkGetInstanceProcAddr? vkGetInstanceProcAddr;
        public VkCreateDevice? vkCreateDevice;
        public VkEnumerateDeviceExtensionProperties? vkEnumerateDeviceExtensionProperties;
        public VkEnumerateDeviceLayerProperties? vkEnumerateDeviceLayerProperties;
        public VkGetPhysicalDeviceSparseImageFormatProperties? vkGetPhysicalDeviceSparseImageFormatProperties;
        public VkEnumeratePhysicalDeviceGroups? vkEnumeratePhysicalDeviceGroups;
        public VkGetPhysicalDeviceFeatures2? vkGetPhysicalDeviceFeatures2;
        public VkGetPhysicalDeviceProperties2? vkGetPhysicalDeviceProperties2;
        public VkGetPhysicalDeviceFormatProperties2? vkGetPhysicalDeviceFormatProperties2;
        public VkGetPhysicalDeviceImageFormatProperties2? vkGetPhysicalDeviceImageFormatProperties2;
        public VkGetPhysicalDeviceQueueFamilyProperties2? vkGetPhysicalDeviceQueueFamilyProperties2;
        public VkGetPhysicalDeviceMemoryProperties2? vkGetPhysicalDeviceMemoryProperties2;
        public VkGetPhysicalDeviceSparseImageFormatProperties2? vkGetPhysicalDeviceSparseImageFormatProperties2;
        public VkGetPhysicalDeviceExternalBufferProperties? vkGetPhysicalDeviceExternalBufferProperties;
        public VkGetPhysicalDeviceExternalFenceProperties? vkGetPhysicalDeviceExternalFenceProperties;
        public VkGetPhysicalDeviceExternalSemaphoreProperties? vkGetPhysicalDeviceExternalSemaphoreProperties;
        public VkGetPhysicalDeviceToolProperties? vkGetPhysicalDeviceToolProperties;
        public VkDestroySurfaceKHR? vkDestroySurfaceKHR;
        public VkGetPhysicalDeviceSurfaceSupportKHR? vkGetPhysicalDeviceSurfaceSupportKHR;
        public VkGetPhysicalDeviceSurfaceCapabilitiesKHR? vkGetPhysicalDeviceSurfaceCapabilitiesKHR;
        public VkGetPhysicalDeviceSurfaceFormatsKHR? vkGetPhysicalDeviceSurfaceFormatsKHR;
        public VkGetPhysicalDeviceSurfacePresentModesKHR? vkGetPhysicalDeviceSurfacePresentModesKHR;
        public VkGetPhysicalDevicePresentRectanglesKHR? vkGetPhysicalDevicePresentRectanglesKHR;
        public VkGetPhysicalDeviceDisplayPropertiesKHR? vkGetPhysicalDeviceDisplayPropertiesKHR;
        public VkGetPhysicalDeviceDisplayPlanePropertiesKHR? vkGetPhysicalDeviceDisplayPlanePropertiesKHR;
        public VkGetDisplayPlaneSupportedDisplaysKHR? vkGetDisplayPlaneSupportedDisplaysKHR;
        public VkGetDisplayModePropertiesKHR? vkGetDisplayModePropertiesKHR;
        public VkCreateDisplayModeKHR? vkCreateDisplayModeKHR;
        public VkGetDisplayPlaneCapabilitiesKHR? vkGetDisplayPlaneCapabilitiesKHR;
        public VkCreateDisplayPlaneSurfaceKHR? vkCreateDisplayPlaneSurfaceKHR;
        public VkGetPhysicalDeviceVideoCapabilitiesKHR? vkGetPhysicalDeviceVideoCapabilitiesKHR;
        public VkGetPhysicalDeviceVideoFormatPropertiesKHR? vkGetPhysicalDeviceVideoFormatPropertiesKHR;
        /// <summary>
        /// The KHR-suffixed entries from here through vkGetPhysicalDeviceExternalFencePropertiesKHR
        /// share base names with the unsuffixed core entries above but are separate fields. Setting
        /// one does not set the other, so code choosing between them has to check which one is
        /// non-null.
        /// </summary>
        public VkGetPhysicalDeviceFeatures2KHR? vkGetPhysicalDeviceFeatures2KHR;
        public VkGetPhysicalDeviceProperties2KHR? vkGetPhysicalDeviceProperties2KHR;
        public VkGetPhysicalDeviceFormatProperties2KHR? vkGetPhysicalDeviceFormatProperties2KHR;
        public VkGetPhysicalDeviceImageFormatProperties2KHR? vkGetPhysicalDeviceImageFormatProperties2KHR;
        public VkGetPhysicalDeviceQueueFamilyProperties2KHR? vkGetPhysicalDeviceQueueFamilyProperties2KHR;
        public VkGetPhysicalDeviceMemoryProperties2KHR? vkGetPhysicalDeviceMemoryProperties2KHR;
        public VkGetPhysicalDeviceSparseImageFormatProperties2KHR? vkGetPhysicalDeviceSparseImageFormatProperties2KHR;
        public VkEnumeratePhysicalDeviceGroupsKHR? vkEnumeratePhysicalDeviceGroupsKHR;
        public VkGetPhysicalDeviceExternalBufferPropertiesKHR? vkGetPhysicalDeviceExternalBufferPropertiesKHR;
        public VkGetPhysicalDeviceExternalSemaphorePropertiesKHR? vkGetPhysicalDeviceExternalSemaphorePropertiesKHR;
        public VkGetPhysicalDeviceExternalFencePropertiesKHR? vkGetPhysicalDeviceExternalFencePropertiesKHR;
        public VkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR? vkEnumeratePhysicalDeviceQueueFamilyPerformanceQueryCountersKHR;
        public VkGetPhysicalDeviceQueueFamilyPerformanceQueryPassesKHR? vkGetPhysicalDeviceQueueFamilyPerformanceQueryPassesKHR;
        public VkGetPhysicalDeviceSurfaceCapabilities2KHR? vkGetPhysicalDeviceSurfaceCapabilities2KHR;
        public VkGetPhysicalDeviceSurfaceFormats2KHR? vkGetPhysicalDeviceSurfaceFormats2KHR;
        public VkGetPhysicalDeviceDisplayProperties2KHR? vkGetPhysicalDeviceDisplayProperties2KHR;
        public VkGetPhysicalDeviceDisplayPlaneProperties2KHR? vkGetPhysicalDeviceDisplayPlaneProperties2KHR;
        public VkGetDisplayModeProperties2KHR? vkGetDisplayModeProperties2KHR;
        public VkGetDisplayPlaneCapabilities2KHR? vkGetDisplayPlaneCapabilities2KHR;
        public VkGetPhysicalDeviceFragmentShadingRatesKHR? vkGetPhysicalDeviceFragmentShadingRatesKHR;
        public VkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR? vkGetPhysicalDeviceVideoEncodeQualityLevelPropertiesKHR;
        public VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR? vkGetPhysicalDeviceCooperativeMatrixPropertiesKHR;
        public VkGetPhysicalDeviceCalibrateableTimeDomainsKHR? vkGetPhysicalDeviceCalibrateableTimeDomainsKHR;
        public VkCreateDebugReportCallbackEXT? vkCreateDebugReportCallbackEXT;
        public VkDestroyDebugReportCallbackEXT? vkDestroyDebugReportCallbackEXT;
        public VkDebugReportMessageEXT? vkDebugReportMessageEXT;
        public VkGetPhysicalDeviceExternalImageFormatPropertiesNV? vkGetPhysicalDeviceExternalImageFormatPropertiesNV;
        public VkReleaseDisplayEXT? vkReleaseDisplayEXT;
        public VkGetPhysicalDeviceSurfaceCapabilities2EXT? vkGetPhysicalDeviceSurfaceCapabilities2EXT;
        public VkCreateDebugUtilsMessengerEXT? vkCreateDebugUtilsMessengerEXT;
        public VkDestroyDebugUtilsMessengerEXT? vkDestroyDebugUtilsMessengerEXT;
        public VkSubmitDebugUtilsMessageEXT? vkSubmitDebugUtilsMessageEXT;
        public VkGetPhysicalDeviceDescriptorSizeEXT? vkGetPhysicalDeviceDescriptorSizeEXT;
        public VkGetPhysicalDeviceMultisamplePropertiesEXT? vkGetPhysicalDeviceMultisamplePropertiesEXT;
        /// <summary>
        /// This entry and vkGetPhysicalDeviceToolPropertiesEXT are likewise separate from their KHR
        /// and core counterparts, vkGetPhysicalDeviceCalibrateableTimeDomainsKHR and
        /// vkGetPhysicalDeviceToolProperties.
        /// </summary>
        public VkGetPhysicalDeviceCalibrateableTimeDomainsEXT? vkGetPhysicalDeviceCalibrateableTimeDomainsEXT;
        public VkGetPhysicalDeviceToolPropertiesEXT? vkGetPhysicalDeviceToolPropertiesEXT;
        public VkGetPhysicalDeviceCooperativeMatrixPropertiesNV? vkGetPhysicalDeviceCooperativeMatrixPropertiesNV;
        public VkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV? vkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV;
        public VkCreateHeadlessSurfaceEXT? vkCreateHeadlessSurfaceEXT;
        public VkAcquireDrmDisplayEXT? vkAcquireDrmDisplayEXT;
        public VkGetDrmDisplayEXT? vkGetDrmDisplayEXT;
        public VkGetPhysicalDeviceExternalTensorPropertiesARM? vkGetPhysicalDeviceExternalTensorPropertiesARM;
        public VkGetPhysicalDeviceOpticalFlowImageFormatsNV? vkGetPhysicalDeviceOpticalFlowImageFormatsNV;
        public VkGetPhysicalDeviceCooperativeVectorPropertiesNV? vkGetPhysicalDeviceCooperativeVectorPropertiesNV;
        public VkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM? vkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM;
        public VkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM? vkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM;
        public VkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM? vkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM;
        public VkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV? vkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV;
        public VkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM? vkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM;
        public VkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM? vkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM;
        public VkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM? vkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM;
        /// <summary>
        /// From here to the end, the entries are mostly tied to one windowing or display system
        /// (Win32, Xlib, Xcb, Wayland, Metal, Android). Each stays null unless something sets it.
        /// </summary>
        public VkCreateWin32SurfaceKHR? vkCreateWin32SurfaceKHR;
        public VkGetPhysicalDeviceWin32PresentationSupportKHR? vkGetPhysicalDeviceWin32PresentationSupportKHR;
        public VkGetPhysicalDeviceSurfacePresentModes2EXT? vkGetPhysicalDeviceSurfacePresentModes2EXT;
        public VkAcquireWinrtDisplayNV? vkAcquireWinrtDisplayNV;
        public VkGetWinrtDisplayNV? vkGetWinrtDisplayNV;
        public VkCreateXlibSurfaceKHR? vkCreateXlibSurfaceKHR;
        public VkGetPhysicalDeviceXlibPresentationSupportKHR? vkGetPhysicalDeviceXlibPresentationSupportKHR;
        public VkAcquireXlibDisplayEXT? vkAcquireXlibDisplayEXT;
        public VkGetRandROutputDisplayEXT? vkGetRandROutputDisplayEXT;
        public VkCreateXcbSurfaceKHR? vkCreateXcbSurfaceKHR;
        public VkGetPhysicalDeviceXcbPresentationSupportKHR? vkGetPhysicalDeviceXcbPresentationSupportKHR;
        public VkCreateWaylandSurfaceKHR? vkCreateWaylandSurfaceKHR;
        public VkGetPhysicalDeviceWaylandPresentationSupportKHR? vkGetPhysicalDeviceWaylandPresentationSupportKHR;
        public VkCreateMetalSurfaceEXT? vkCreateMetalSurfaceEXT;
        public VkCreateAndroidSurfaceKHR? vkCreateAndroidSurfaceKHR;
    }
}

public readonly struct VkMicromapEXT(nint handle) : IVulkanHandle, INullable
{
    public static VkMicromapEXT NullHandle;

    public VkObjectType VkObjectType => VkObjectType.MicromapEXT;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkOpticalFlowSessionNV(nint handle) : IVulkanHandle, INullable
{
    public static VkOpticalFlowSessionNV NullHandle;

    public VkObjectType VkObjectType => VkObjectType.OpticalFlowSessionNV;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkPerformanceConfigurationINTEL(nint handle) : IVulkanHandle, INullable
{
    public static VkPerformanceConfigurationINTEL NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PerformanceConfigurationINTEL;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// In Vulkan, physical device handles come from enumeration on an instance and are never destroyed
/// by the application. The FunctionTable above accordingly lists vkEnumeratePhysicalDevices but no
/// destroy entry for this kind.
/// </summary>
public readonly struct VkPhysicalDevice(nint handle) : IVulkanHandle, INullable
{
    public static VkPhysicalDevice NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PhysicalDevice;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Pipelines, pipeline layouts, pipeline caches and pipeline binaries each get their own wrapper. A
/// handle of one of these kinds cannot be passed as another even though all four store only an
/// nint.
/// </summary>
public readonly struct VkPipeline(nint handle) : IVulkanHandle, INullable
{
    public static VkPipeline NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Pipeline;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkPipelineBinaryKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkPipelineBinaryKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PipelineBinaryKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkPipelineCache(nint handle) : IVulkanHandle, INullable
{
    public static VkPipelineCache NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PipelineCache;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkPipelineLayout(nint handle) : IVulkanHandle, INullable
{
    public static VkPipelineLayout NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PipelineLayout;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkPrivateDataSlot(nint handle) : IVulkanHandle, INullable
{
    public static VkPrivateDataSlot NullHandle;

    public VkObjectType VkObjectType => VkObjectType.PrivateDataSlot;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkQueryPool(nint handle) : IVulkanHandle, INullable
{
    public static VkQueryPool NullHandle;

    public VkObjectType VkObjectType => VkObjectType.QueryPool;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// In Vulkan, queue handles are retrieved from a device rather than created. IsNull says nothing
/// about whether the owning device still exists.
/// </summary>
public readonly struct VkQueue(nint handle) : IVulkanHandle, INullable
{
    public static VkQueue NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Queue;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkRenderPass(nint handle) : IVulkanHandle, INullable
{
    public static VkRenderPass NullHandle;

    public VkObjectType VkObjectType => VkObjectType.RenderPass;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkSampler(nint handle) : IVulkanHandle, INullable
{
    public static VkSampler NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Sampler;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkSamplerYCbCrConversion(nint handle) : IVulkanHandle, INullable
{
    public static VkSamplerYCbCrConversion NullHandle;

    public VkObjectType VkObjectType => VkObjectType.SamplerYCbCrConversion;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkSemaphore(nint handle) : IVulkanHandle, INullable
{
    public static VkSemaphore NullHandle;

    public VkObjectType VkObjectType => VkObjectType.Semaphore;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Kept distinct from VkShaderModule below, with its own ShaderEXT tag, so the two kinds of shader
/// object cannot be mixed up at compile time.
/// </summary>
public readonly struct VkShaderEXT(nint handle) : IVulkanHandle, INullable
{
    public static VkShaderEXT NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ShaderEXT;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkShaderInstrumentationARM(nint handle) : IVulkanHandle, INullable
{
    public static VkShaderInstrumentationARM NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ShaderInstrumentationARM;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkShaderModule(nint handle) : IVulkanHandle, INullable
{
    public static VkShaderModule NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ShaderModule;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// The FunctionTable nested in VkInstance holds vkDestroySurfaceKHR and the platform-specific
/// entries whose names say they create surfaces, which deal in this kind of handle.
/// </summary>
public readonly struct VkSurfaceKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkSurfaceKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.SurfaceKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// Wraps a swapchain handle with the same single-field layout. The zero check in IsNull is the only
/// validity test the wrapper offers.
/// </summary>
public readonly struct VkSwapchainKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkSwapchainKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.SwapchainKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkTensorARM(nint handle) : IVulkanHandle, INullable
{
    public static VkTensorARM NullHandle;

    public VkObjectType VkObjectType => VkObjectType.TensorARM;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkTensorViewARM(nint handle) : IVulkanHandle, INullable
{
    public static VkTensorViewARM NullHandle;

    public VkObjectType VkObjectType => VkObjectType.TensorViewARM;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

public readonly struct VkValidationCacheEXT(nint handle) : IVulkanHandle, INullable
{
    public static VkValidationCacheEXT NullHandle;

    public VkObjectType VkObjectType => VkObjectType.ValidationCacheEXT;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// This is the last wrapper. A new kind added in this style keeps the single nint property, a
/// static NullHandle, its own VkObjectType member and the zero check, so it behaves like every
/// other wrapper here.
/// </summary>
public readonly struct VkVideoSessionKHR(nint handle) : IVulkanHandle, INullable
{
    public static VkVideoSessionKHR NullHandle;

    public VkObjectType VkObjectType => VkObjectType.VideoSessionKHR;
    public nint VkHandle { get; } = handle;

    public bool IsNull() => VkHandle == 0;
}
