/*
 * Helpers for Vulkan instance and device setup: mip-level counts, sets of extension and layer
 * names to enable, validation-layer detection and debug messenger setup. The Add methods only
 * insert into the caller's HashSet, so repeats are ignored and the calls can come in any order.
 * BuildDefaultDebugMessengerCreateInfo pairs a callback with a pointer to a shared bool, which the
 * Default callback reads to decide whether info and verbose messages are logged.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.Strings;
using static Ellatix.VulkanApi.Abstractions.VulkanHelpers;

#pragma warning disable CA1031 // Do not catch general exception types

namespace Ellatix.VulkanApi.Abstractions;

public static class VulkanHelpers
{
    /// <summary>
    /// Encodes major &lt;&lt; 22 | minor &lt;&lt; 12 | patch, Vulkan's packed version layout with
    /// variant 0. For example, VERSION_1_3 = 4194304 + 12288 = 4206592.
    /// </summary>
    public enum Api : int
    {
        VERSION_1_0 = 1 << 22 | 0 << 12 | 0,
        VERSION_1_1 = 1 << 22 | 1 << 12 | 0,
        VERSION_1_2 = 1 << 22 | 2 << 12 | 0,
        VERSION_1_3 = 1 << 22 | 3 << 12 | 0,
        VERSION_1_4 = 1 << 22 | 4 << 12 | 0,
    }

    /// <summary>
    /// Counts levels down to 1x1 as floor(log2(largest side)) + 1. For 1920x1080, Log2(1920) = 10,
    /// giving 11 levels. Sizes of 0 or below are raised to 1 first and give 1 level.
    /// </summary>
    public static int MaxMipLevels(int width, int height)
        => BitOperations.Log2((uint)Math.Max(1, Math.Max(width, height))) + 1;

    /// <summary>
    /// Folds depth into width so the largest of the three sides decides; 64x32x128 gives 8 levels.
    /// </summary>
    public static int MaxMipLevels(int width, int height, int depth)
        => MaxMipLevels(Math.Max(width, depth), height);

    public static int MaxMipLevels(VkExtent3D extent)
        => MaxMipLevels(extent.Width, extent.Height, extent.Depth);

    /// <summary>
    /// Only macOS adds anything. Pair this with GetPlatformRequiredInstanceCreateFlags, because
    /// enumerating portability implementations needs both the extensions and the create flag.
    /// </summary>
    public static void AddPlatformRequiredExtensions(HashSet<string> extensions)
    {
        if (OperatingSystem.IsMacOS())
        {
            AddMetalRequiredExtensions(extensions);
        }
    }

    public static void AddMetalRequiredExtensions(HashSet<string> extensions)
    {
        Span<string> toAdd = [VK.KHR_PORTABILITY_ENUMERATION_EXTENSION_NAME, VK.KHR_GET_PHYSICAL_DEVICE_PROPERTIES_2_EXTENSION_NAME];
        foreach (var s in toAdd)
        {
            extensions.Add(s);
        }
    }

    public static void AddDebugExtensions(HashSet<string> extensions)
    {
        Span<string> toAdd = [VK.EXT_DEBUG_UTILS_EXTENSION_NAME, VK.EXT_DEBUG_REPORT_EXTENSION_NAME];
        foreach (var s in toAdd)
        {
            extensions.Add(s);
        }
    }

    public static void AddSurfaceExtensions(HashSet<string> extensions)
    {
        extensions.Add(VK.KHR_SURFACE_EXTENSION_NAME);
    }

    public static void AddSwapchainExtensions(HashSet<string> extensions)
    {
        extensions.Add(VK.KHR_SWAPCHAIN_EXTENSION_NAME);
    }

    public static void AddValidationLayers(HashSet<string> layers)
    {
        layers.Add(VK.LAYER_KHRONOS_VALIDATION);
    }

    /// <summary>
    /// Starts from no flags and sets ENUMERATE_PORTABILITY_BIT_KHR only on macOS, matching
    /// AddPlatformRequiredExtensions.
    /// </summary>
    public static VkInstanceCreateFlags GetPlatformRequiredInstanceCreateFlags()
    {
        var createFlags = (VkInstanceCreateFlags)0;
        if (OperatingSystem.IsMacOS())
        {
            createFlags |= VkInstanceCreateFlags.ENUMERATE_PORTABILITY_BIT_KHR;
        }

        return createFlags;
    }

    // Optional extensions, if available for a device.
    // List should not contain inherent dependencies
    private static readonly string[] MandatoryIfSupportedDeviceExtensions = new [] { VK.KHR_PORTABILITY_SUBSET_EXTENSION_NAME };
    /// <summary>
    /// Returns the backing array itself, so changes made through it alter what
    /// AddMandatoryIfSupportedDeviceExtensions adds.
    /// </summary>
    public static string[] GetMandatoryIfSupportedDeviceExtensions() => MandatoryIfSupportedDeviceExtensions;

    /// <summary>
    /// Adds each name only if the device reports it. Vulkan requires KHR_portability_subset to be
    /// enabled whenever a device offers it.
    /// </summary>
    public static void AddMandatoryIfSupportedDeviceExtensions(HashSet<string> extensions, PhysicalDevice physicalDevice)
    {
        foreach (var extensionName in MandatoryIfSupportedDeviceExtensions)
        {
            if (physicalDevice.SupportsExtension(extensionName))
            {
                extensions.Add(extensionName);
            }
        }
    }

    public static unsafe class Validation
    {
        /// <summary>
        /// Computed once, on first access to Validation, so layers installed later are not seen.
        /// </summary>
        public static readonly bool IsSupported;

        static Validation()
        {
            IsSupported = CheckSupport();
        }

        private static bool CheckSupport()
        {
            // Two-step enumeration: the count sizes a stack buffer, then the properties are
            // written into it. A count of 0 gives an empty span and a false result.
            Span<VkLayerProperties> layers = stackalloc VkLayerProperties[Vulkan.EnumerateInstanceLayerProperties_Count()];
            Vulkan.EnumerateInstanceLayerProperties_Write(layers);

            foreach (var layer in layers)
            {
                // LayerName is a fixed-size, null-terminated array, so only the bytes before the
                // terminator are compared.
                var nameSpan = Utf8.GetNullTerminatedSpan(layer.LayerName);
                if (nameSpan.SequenceEqual(VK.LAYER_KHRONOS_VALIDATION_UTF8))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Requests every severity and the general, performance and validation types, leaving filtering
    /// to the callback. UserData points at DefaultCallbackUserData so the Default callback can read
    /// the verbose switch.
    /// </summary>
    public static unsafe VkDebugUtilsMessengerCreateInfoEXT BuildDefaultDebugMessengerCreateInfo(PfnVkDebugUtilsMessengerCallbackEXT callback)
    {
        return new VkDebugUtilsMessengerCreateInfoEXT()
        {
            MessageSeverity = VkDebugUtilsMessageSeverityFlagsEXT.INFO_BIT_EXT | VkDebugUtilsMessageSeverityFlagsEXT.WARNING_BIT_EXT | VkDebugUtilsMessageSeverityFlagsEXT.ERROR_BIT_EXT | VkDebugUtilsMessageSeverityFlagsEXT.VERBOSE_BIT_EXT,
            MessageType = VkDebugUtilsMessageTypeFlagsEXT.GENERAL_BIT_EXT | VkDebugUtilsMessageTypeFlagsEXT.PERFORMANCE_BIT_EXT | VkDebugUtilsMessageTypeFlagsEXT.VALIDATION_BIT_EXT,
            PfnUserCallback = callback,
            UserData = (bool*)DefaultCallbackUserData,
        };
    }

    /// <summary>
    /// Shared flag, false at start; the Default callback reads it through pUserData, and
    /// VerboseLoggingEnabled reports it.
    /// </summary>
    private static readonly PtrOwner<bool> DefaultCallbackUserData = new(false);
    public static bool VerboseLoggingEnabled => DefaultCallbackUserData.Value;

    public static unsafe class DebugUtilsMessengerCallbacks
    {
        /// <summary>
        /// UnmanagedCallersOnly with cdecl lets these methods be passed to Vulkan as native
        /// function pointers, but managed code cannot call them directly. Every path returns false,
        /// as Vulkan expects, so the call that raised the message is not aborted.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static Bool32 Quiet(VkDebugUtilsMessageSeverityFlagsEXT messageSeverity, VkDebugUtilsMessageTypeFlagsEXT messageTypes
            , VkDebugUtilsMessengerCallbackDataEXT* pCallbackData, void* pUserData)
        {
            // Messages with no text are dropped before any severity check.
            string textData = Utf8.GetString((*pCallbackData).Message);
            if (string.IsNullOrEmpty(textData))
            {
                return Bool32.False;
            }

            // Error is checked before warning, so a message with both bits is logged once, as an
            // error. Quiet drops info and verbose messages.
            if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.ERROR_BIT_EXT))
            {
                Vulkan.Log.Error(textData);
                return Bool32.False;
            }
            else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.WARNING_BIT_EXT))
            {
                Vulkan.Log.Warning(textData);
                return Bool32.False;
            }

            return Bool32.False;
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static Bool32 Default(VkDebugUtilsMessageSeverityFlagsEXT messageSeverity, VkDebugUtilsMessageTypeFlagsEXT messageTypes
            , VkDebugUtilsMessengerCallbackDataEXT* pCallbackData, void* pUserData)
        {
            string textData = Utf8.GetString((*pCallbackData).Message);
            if (string.IsNullOrEmpty(textData))
            {
                return Bool32.False;
            }

            if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.ERROR_BIT_EXT))
            {
                Vulkan.Log.Error(textData);
                return Bool32.False;
            }
            else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.WARNING_BIT_EXT))
            {
                Vulkan.Log.Warning(textData);
                return Bool32.False;
            }
            else if (pUserData != null && *(bool*)pUserData == true)
            {
                // Reached only when pUserData points at a true bool; a null pointer or a false
                // flag drops info and verbose messages.
                if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.INFO_BIT_EXT))
                {
                    Vulkan.Log.Info(textData);
                    return Bool32.False;
                }
                else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.VERBOSE_BIT_EXT))
                {
                    Vulkan.Log.Debug(textData);
                    return Bool32.False;
                }
            }

            return Bool32.False;
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static Bool32 Verbose(VkDebugUtilsMessageSeverityFlagsEXT messageSeverity, VkDebugUtilsMessageTypeFlagsEXT messageTypes
            , VkDebugUtilsMessengerCallbackDataEXT* pCallbackData, void* pUserData)
        {
            string textData = Utf8.GetString((*pCallbackData).Message);
            if (string.IsNullOrEmpty(textData))
            {
                return Bool32.False;
            }

            // Logs all four severities without reading pUserData, using the first matching bit in
            // the order error, warning, info, verbose.
            if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.ERROR_BIT_EXT))
            {
                Vulkan.Log.Error(textData);
                return Bool32.False;
            }
            else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.WARNING_BIT_EXT))
            {
                Vulkan.Log.Warning(textData);
                return Bool32.False;
            }
            else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.INFO_BIT_EXT))
            {
                Vulkan.Log.Info(textData);
                return Bool32.False;
            }
            else if (messageSeverity.HasFlag(VkDebugUtilsMessageSeverityFlagsEXT.VERBOSE_BIT_EXT))
            {
                Vulkan.Log.Debug(textData);
                return Bool32.False;
            }

            return Bool32.False;
        }
    }
}
