/*
 * Typed wrappers for Vulkan KHR extension commands, one readonly struct per command, each holding
 * a single unmanaged Cdecl function pointer whose parameter list mirrors the C signature, so
 * callers invoke Invoke directly without marshalling. A value is built either from an already
 * typed pointer through the constructor, or from a PfnVkVoidFunction through the explicit
 * conversion, which reinterprets func.Invoke as the typed signature. The structs share no state
 * and hold no lifetime of their own. Nothing here loads, checks or caches the pointer, and a
 * default instance carries a null Invoke. Handles travel by value and info structs by pointer,
 * exactly as the C API lays them out.
 */
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

#region KHR_video_queue — video session functions

/// <summary>Function wrapper for vkBindVideoSessionMemoryKHR.</summary>
public readonly struct VkBindVideoSessionMemoryKHR
{
    /// <summary>
    /// Invoke takes the device, the video session, a count and a pointer to that many contiguous
    /// VkBindVideoSessionMemoryInfoKHR entries. The int slot carries the C API's 32-bit count, so
    /// binding three memory blocks means passing a three-element array with a count of 3. The
    /// VkResult is returned directly, and there is no output pointer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionKHR, int, VkBindVideoSessionMemoryInfoKHR*, VkResult> Invoke;
    /// <summary>
    /// Stores the given pointer as-is. A null handle produces an instance whose Invoke is null, the
    /// same state as default(VkBindVideoSessionMemoryKHR).
    /// </summary>
    public unsafe VkBindVideoSessionMemoryKHR(delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionKHR, int, VkBindVideoSessionMemoryInfoKHR*, VkResult> handle) => Invoke = handle;
    /// <summary>
    /// The cast only reinterprets func.Invoke and does not check which command it was queried for.
    /// The caller must therefore supply the entry point for this exact command, because the typed
    /// signature decides how arguments are passed.
    /// </summary>
    public static unsafe explicit operator VkBindVideoSessionMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionKHR, int, VkBindVideoSessionMemoryInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkCreateVideoSessionParametersKHR.</summary>
public readonly struct VkCreateVideoSessionParametersKHR
{
    /// <summary>
    /// Create-style signature. The allocation callbacks pointer may be null to select the
    /// implementation's default allocator. On VK_SUCCESS the new parameters handle is written
    /// through the last pointer, which must point to storage the caller owns.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersCreateInfoKHR*, VkAllocationCallbacks*, VkVideoSessionParametersKHR*, VkResult> Invoke;
    public unsafe VkCreateVideoSessionParametersKHR(delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersCreateInfoKHR*, VkAllocationCallbacks*, VkVideoSessionParametersKHR*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkCreateVideoSessionParametersKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersCreateInfoKHR*, VkAllocationCallbacks*, VkVideoSessionParametersKHR*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkUpdateVideoSessionParametersKHR.</summary>
public readonly struct VkUpdateVideoSessionParametersKHR
{
    /// <summary>
    /// Update modifies the parameters object passed by value, using the update info, and reports
    /// success or failure only through the returned VkResult.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkVideoSessionParametersUpdateInfoKHR*, VkResult> Invoke;
    public unsafe VkUpdateVideoSessionParametersKHR(delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkVideoSessionParametersUpdateInfoKHR*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkUpdateVideoSessionParametersKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkVideoSessionParametersUpdateInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkDestroyVideoSessionParametersKHR.</summary>
public readonly struct VkDestroyVideoSessionParametersKHR
{
    /// <summary>
    /// Destroy returns nothing. The allocation callbacks should match those given when the
    /// parameters object was created, or be null when creation used null.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyVideoSessionParametersKHR(delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkAllocationCallbacks*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkDestroyVideoSessionParametersKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkVideoSessionParametersKHR, VkAllocationCallbacks*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdBeginVideoCodingKHR.</summary>
public readonly struct VkCmdBeginVideoCodingKHR
{
    /// <summary>
    /// Begin, control, decode and end are recorded into the same command buffer. Control and decode
    /// commands belong between a begin and its matching end.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoBeginCodingInfoKHR*, void> Invoke;
    public unsafe VkCmdBeginVideoCodingKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoBeginCodingInfoKHR*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdBeginVideoCodingKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoBeginCodingInfoKHR*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdEndVideoCodingKHR.</summary>
public readonly struct VkCmdEndVideoCodingKHR
{
    /// <summary>
    /// Like the other vkCmd wrappers here, it returns void, so recording errors surface when the
    /// command buffer is ended or submitted, not at this call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEndCodingInfoKHR*, void> Invoke;
    public unsafe VkCmdEndVideoCodingKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEndCodingInfoKHR*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdEndVideoCodingKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoEndCodingInfoKHR*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdControlVideoCodingKHR.</summary>
public readonly struct VkCmdControlVideoCodingKHR
{
    /// <summary>
    /// Control is recorded inside an active coding scope opened by the begin command above. The
    /// info struct is read during the call, so it only has to stay alive until Invoke returns.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoCodingControlInfoKHR*, void> Invoke;
    public unsafe VkCmdControlVideoCodingKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoCodingControlInfoKHR*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdControlVideoCodingKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoCodingControlInfoKHR*, void>)func.Invoke);
}

#endregion

#region KHR_video_decode_queue

/// <summary>Function wrapper for vkCmdDecodeVideoKHR.</summary>
public readonly struct VkCmdDecodeVideoKHR
{
    /// <summary>
    /// The decode info and any structs it points to are consumed at record time. The caller may
    /// free or reuse that memory once Invoke returns.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoDecodeInfoKHR*, void> Invoke;
    public unsafe VkCmdDecodeVideoKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoDecodeInfoKHR*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdDecodeVideoKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkVideoDecodeInfoKHR*, void>)func.Invoke);
}

#endregion

#region KHR_dynamic_rendering

/// <summary>Function wrapper for vkCmdBeginRenderingKHR.</summary>
public readonly struct VkCmdBeginRenderingKHR
{
    /// <summary>
    /// The rendering info type has no KHR suffix because the extension's struct shares its layout
    /// with the core one. Attachments are described directly in that struct, so no render pass or
    /// framebuffer object is needed, and each begin needs a matching end in the same command
    /// buffer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void> Invoke;
    public unsafe VkCmdBeginRenderingKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdBeginRenderingKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingInfo*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdEndRenderingKHR.</summary>
public readonly struct VkCmdEndRenderingKHR
{
    /// <summary>
    /// The end command takes only the command buffer, because it closes whichever rendering scope
    /// the matching begin opened.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, void> Invoke;
    public unsafe VkCmdEndRenderingKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdEndRenderingKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, void>)func.Invoke);
}

#endregion

#region KHR_get_physical_device_properties2

/// <summary>Function wrapper for vkGetPhysicalDeviceFeatures2KHR.</summary>
public readonly struct VkGetPhysicalDeviceFeatures2KHR
{
    /// <summary>
    /// The Features2 struct is both input and output: the caller sets sType and its pNext chain
    /// beforehand, and the implementation fills the base struct and every chained struct it
    /// recognises in place.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceFeatures2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceFeatures2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceFeatures2*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceProperties2KHR
{
    /// <summary>
    /// The same in-place rule applies. The chain lets one call return extension-specific properties
    /// alongside the core ones.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceProperties2*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceFormatProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceFormatProperties2KHR
{
    /// <summary>
    /// The format is passed by value. Its supported feature flags come back in the
    /// VkFormatProperties2 output, together with any pNext-chained extension structs.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceFormatProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceFormatProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkFormat, VkFormatProperties2*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceImageFormatProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceImageFormatProperties2KHR
{
    /// <summary>
    /// This is the only query in the group that returns VkResult. An unsupported format, type,
    /// tiling or usage combination yields VK_ERROR_FORMAT_NOT_SUPPORTED, and the output should then
    /// not be read.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceImageFormatInfo2*, VkImageFormatProperties2*, VkResult> Invoke;
    public unsafe VkGetPhysicalDeviceImageFormatProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceImageFormatInfo2*, VkImageFormatProperties2*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceImageFormatProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceImageFormatInfo2*, VkImageFormatProperties2*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceQueueFamilyProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceQueueFamilyProperties2KHR
{
    /// <summary>
    /// Uses the two-call count pattern. Call first with a null array so the count is written
    /// through the int pointer, then allocate that many entries, each with sType set, and call
    /// again. For example, 3 families reported means a three-element array and a count of 3 on the
    /// second call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceQueueFamilyProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkQueueFamilyProperties2*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceMemoryProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceMemoryProperties2KHR
{
    /// <summary>
    /// A single output struct carries the memory heaps and types, plus any pNext-chained extension
    /// data filled in place.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceMemoryProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceMemoryProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceMemoryProperties2*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceSparseImageFormatProperties2KHR.</summary>
public readonly struct VkGetPhysicalDeviceSparseImageFormatProperties2KHR
{
    /// <summary>
    /// Same two-call count pattern as the queue family query. The format info pointer is read-only
    /// input, and the count may legitimately come back as 0 for combinations with no sparse
    /// support.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSparseImageFormatInfo2*, int*, VkSparseImageFormatProperties2*, void> Invoke;
    public unsafe VkGetPhysicalDeviceSparseImageFormatProperties2KHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSparseImageFormatInfo2*, int*, VkSparseImageFormatProperties2*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceSparseImageFormatProperties2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceSparseImageFormatInfo2*, int*, VkSparseImageFormatProperties2*, void>)func.Invoke);
}

#endregion

#region KHR_device_group

/// <summary>Function wrapper for vkGetDeviceGroupPeerMemoryFeaturesKHR.</summary>
public readonly struct VkGetDeviceGroupPeerMemoryFeaturesKHR
{
    /// <summary>
    /// The three int slots are the heap index, the local device index and the remote device index,
    /// in that order. The supported peer memory features are written through the final pointer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, int, int, VkPeerMemoryFeatureFlags*, void> Invoke;
    public unsafe VkGetDeviceGroupPeerMemoryFeaturesKHR(delegate* unmanaged[Cdecl]<VkDevice, int, int, int, VkPeerMemoryFeatureFlags*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetDeviceGroupPeerMemoryFeaturesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, int, int, VkPeerMemoryFeatureFlags*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdSetDeviceMaskKHR.</summary>
public readonly struct VkCmdSetDeviceMaskKHR
{
    /// <summary>
    /// The int is a bitmask of devices in the group. For example, 0b101 makes later commands run on
    /// devices 0 and 2 only.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> Invoke;
    public unsafe VkCmdSetDeviceMaskKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdSetDeviceMaskKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdDispatchBaseKHR.</summary>
public readonly struct VkCmdDispatchBaseKHR
{
    /// <summary>
    /// The first three ints are the base workgroup X, Y and Z; the last three are the group counts.
    /// A base of (4,0,0) with counts (2,1,1) dispatches workgroups 4 and 5 along X.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, int, void> Invoke;
    public unsafe VkCmdDispatchBaseKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, int, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdDispatchBaseKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, int, void>)func.Invoke);
}

#endregion

#region KHR_maintenance1

/// <summary>Function wrapper for vkTrimCommandPoolKHR.</summary>
public readonly struct VkTrimCommandPoolKHR
{
    /// <summary>
    /// The flags parameter is reserved by the C API and takes 0. Trimming returns unused pool
    /// memory and leaves allocated command buffers intact.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkFlags, void> Invoke;
    public unsafe VkTrimCommandPoolKHR(delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkFlags, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkTrimCommandPoolKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkCommandPool, VkFlags, void>)func.Invoke);
}

#endregion

#region KHR_device_group_creation / KHR_external_memory_capabilities

/// <summary>Function wrapper for vkEnumeratePhysicalDeviceGroupsKHR.</summary>
public readonly struct VkEnumeratePhysicalDeviceGroupsKHR
{
    /// <summary>
    /// Two-call count pattern that also returns VkResult. If the array is shorter than the number
    /// of available groups, the call fills what fits, updates the count and returns VK_INCOMPLETE.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDeviceGroupProperties*, VkResult> Invoke;
    public unsafe VkEnumeratePhysicalDeviceGroupsKHR(delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDeviceGroupProperties*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkEnumeratePhysicalDeviceGroupsKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, int*, VkPhysicalDeviceGroupProperties*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkGetPhysicalDeviceExternalBufferPropertiesKHR.</summary>
public readonly struct VkGetPhysicalDeviceExternalBufferPropertiesKHR
{
    /// <summary>
    /// The buffer info describes the intended usage and handle type. The compatibility and feature
    /// flags come back in the external buffer properties output.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalBufferInfo*, VkExternalBufferProperties*, void> Invoke;
    public unsafe VkGetPhysicalDeviceExternalBufferPropertiesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalBufferInfo*, VkExternalBufferProperties*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceExternalBufferPropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalBufferInfo*, VkExternalBufferProperties*, void>)func.Invoke);
}

#endregion

#region KHR_external_memory_fd

/// <summary>Function wrapper for vkGetMemoryFdKHR.</summary>
public readonly struct VkGetMemoryFdKHR
{
    /// <summary>
    /// The file descriptor is written through the int pointer. Each successful call yields a new
    /// descriptor that the caller owns and must close when done.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetFdInfoKHR*, int*, VkResult> Invoke;
    public unsafe VkGetMemoryFdKHR(delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetFdInfoKHR*, int*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetMemoryFdKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkMemoryGetFdInfoKHR*, int*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkGetMemoryFdPropertiesKHR.</summary>
public readonly struct VkGetMemoryFdPropertiesKHR
{
    /// <summary>
    /// The int slot is the file descriptor to inspect, preceded by its handle type. The output
    /// reports which memory types can import it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, int, VkMemoryFdPropertiesKHR*, VkResult> Invoke;
    public unsafe VkGetMemoryFdPropertiesKHR(delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, int, VkMemoryFdPropertiesKHR*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetMemoryFdPropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalMemoryHandleTypeFlags, int, VkMemoryFdPropertiesKHR*, VkResult>)func.Invoke);
}

#endregion

#region KHR_external_semaphore_capabilities

/// <summary>Function wrapper for vkGetPhysicalDeviceExternalSemaphorePropertiesKHR.</summary>
public readonly struct VkGetPhysicalDeviceExternalSemaphorePropertiesKHR
{
    /// <summary>
    /// Fills the external semaphore properties for the handle type named in the info struct. It
    /// returns void, so lack of support shows up as empty flags rather than an error code.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalSemaphoreInfo*, VkExternalSemaphoreProperties*, void> Invoke;
    public unsafe VkGetPhysicalDeviceExternalSemaphorePropertiesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalSemaphoreInfo*, VkExternalSemaphoreProperties*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceExternalSemaphorePropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalSemaphoreInfo*, VkExternalSemaphoreProperties*, void>)func.Invoke);
}

#endregion

#region KHR_external_semaphore_fd

/// <summary>Function wrapper for vkImportSemaphoreFdKHR.</summary>
public readonly struct VkImportSemaphoreFdKHR
{
    /// <summary>
    /// On success the implementation takes ownership of the descriptor named in the import info, so
    /// the caller must not close it afterwards. On failure, ownership stays with the caller.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreFdInfoKHR*, VkResult> Invoke;
    public unsafe VkImportSemaphoreFdKHR(delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreFdInfoKHR*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkImportSemaphoreFdKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkImportSemaphoreFdInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkGetSemaphoreFdKHR.</summary>
public readonly struct VkGetSemaphoreFdKHR
{
    /// <summary>
    /// Mirrors the memory export above: the exported descriptor is written through the int pointer
    /// and belongs to the caller.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetFdInfoKHR*, int*, VkResult> Invoke;
    public unsafe VkGetSemaphoreFdKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetFdInfoKHR*, int*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetSemaphoreFdKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphoreGetFdInfoKHR*, int*, VkResult>)func.Invoke);
}

#endregion

#region KHR_push_descriptor

/// <summary>Function wrapper for vkCmdPushDescriptorSetKHR.</summary>
public readonly struct VkCmdPushDescriptorSetKHR
{
    /// <summary>
    /// The arguments after the command buffer are the bind point, the pipeline layout, the set
    /// number, the write count and the writes array. Pushing set 1 with two bindings passes 1, 2
    /// and a two-element VkWriteDescriptorSet array.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkWriteDescriptorSet*, void> Invoke;
    public unsafe VkCmdPushDescriptorSetKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkWriteDescriptorSet*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdPushDescriptorSetKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkWriteDescriptorSet*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdPushDescriptorSetWithTemplateKHR.</summary>
public readonly struct VkCmdPushDescriptorSetWithTemplateKHR
{
    /// <summary>
    /// The void pointer is raw data laid out according to the template's per-entry offsets and
    /// strides. Nothing here checks that layout, so the buffer must match the template exactly.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDescriptorUpdateTemplate, VkPipelineLayout, int, void*, void> Invoke;
    public unsafe VkCmdPushDescriptorSetWithTemplateKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDescriptorUpdateTemplate, VkPipelineLayout, int, void*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdPushDescriptorSetWithTemplateKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDescriptorUpdateTemplate, VkPipelineLayout, int, void*, void>)func.Invoke);
}

#endregion

#region KHR_descriptor_update_template

/// <summary>Function wrapper for vkCreateDescriptorUpdateTemplateKHR.</summary>
public readonly struct VkCreateDescriptorUpdateTemplateKHR
{
    /// <summary>
    /// Create-style signature: callbacks may be null for the default allocator, and the new
    /// template handle is written through the last pointer on VK_SUCCESS.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplateCreateInfo*, VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult> Invoke;
    public unsafe VkCreateDescriptorUpdateTemplateKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplateCreateInfo*, VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkCreateDescriptorUpdateTemplateKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplateCreateInfo*, VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkDestroyDescriptorUpdateTemplateKHR.</summary>
public readonly struct VkDestroyDescriptorUpdateTemplateKHR
{
    /// <summary>
    /// Destroy returns void. The template should no longer be used by pending updates or pushes
    /// once this is called.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplate, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyDescriptorUpdateTemplateKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplate, VkAllocationCallbacks*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkDestroyDescriptorUpdateTemplateKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorUpdateTemplate, VkAllocationCallbacks*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkUpdateDescriptorSetWithTemplateKHR.</summary>
public readonly struct VkUpdateDescriptorSetWithTemplateKHR
{
    /// <summary>
    /// Writes a descriptor set from raw data in the same template-defined layout used by the push
    /// variant, but on the device rather than into a command buffer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, VkDescriptorUpdateTemplate, void*, void> Invoke;
    public unsafe VkUpdateDescriptorSetWithTemplateKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, VkDescriptorUpdateTemplate, void*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkUpdateDescriptorSetWithTemplateKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSet, VkDescriptorUpdateTemplate, void*, void>)func.Invoke);
}

#endregion

#region KHR_create_renderpass2

/// <summary>Function wrapper for vkCreateRenderPass2KHR.</summary>
public readonly struct VkCreateRenderPass2KHR
{
    /// <summary>
    /// Same create pattern, using the version 2 render pass description, which carries sType/pNext
    /// on attachments, subpasses and dependencies.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo2*, VkAllocationCallbacks*, VkRenderPass*, VkResult> Invoke;
    public unsafe VkCreateRenderPass2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo2*, VkAllocationCallbacks*, VkRenderPass*, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkCreateRenderPass2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo2*, VkAllocationCallbacks*, VkRenderPass*, VkResult>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdBeginRenderPass2KHR.</summary>
public readonly struct VkCmdBeginRenderPass2KHR
{
    /// <summary>
    /// The subpass begin info carries the contents mode for the first subpass, which the older
    /// single-info begin took as a plain enum.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassBeginInfo*, void> Invoke;
    public unsafe VkCmdBeginRenderPass2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassBeginInfo*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdBeginRenderPass2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassBeginInfo*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdNextSubpass2KHR.</summary>
public readonly struct VkCmdNextSubpass2KHR
{
    /// <summary>
    /// Takes the begin info for the next subpass and the end info for the current one in a single
    /// call, so a pass with N subpasses needs N−1 calls between begin and end.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassBeginInfo*, VkSubpassEndInfo*, void> Invoke;
    public unsafe VkCmdNextSubpass2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassBeginInfo*, VkSubpassEndInfo*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdNextSubpass2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassBeginInfo*, VkSubpassEndInfo*, void>)func.Invoke);
}

/// <summary>Function wrapper for vkCmdEndRenderPass2KHR.</summary>
public readonly struct VkCmdEndRenderPass2KHR
{
    /// <summary>
    /// Only the subpass end info is needed, because the render pass being closed is the one begun
    /// on this command buffer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassEndInfo*, void> Invoke;
    public unsafe VkCmdEndRenderPass2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassEndInfo*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkCmdEndRenderPass2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassEndInfo*, void>)func.Invoke);
}

#endregion

#region KHR_shared_presentable_image

/// <summary>Function wrapper for vkGetSwapchainStatusKHR.</summary>
public readonly struct VkGetSwapchainStatusKHR
{
    /// <summary>
    /// Takes no output pointer, so the swapchain's status is the return value itself, for example
    /// VK_SUBOPTIMAL_KHR or VK_ERROR_OUT_OF_DATE_KHR for a shared presentable image swapchain.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult> Invoke;
    public unsafe VkGetSwapchainStatusKHR(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetSwapchainStatusKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkResult>)func.Invoke);
}

#endregion

#region KHR_external_fence_capabilities

/// <summary>Function wrapper for vkGetPhysicalDeviceExternalFencePropertiesKHR.</summary>
public readonly struct VkGetPhysicalDeviceExternalFencePropertiesKHR
{
    /// <summary>
    /// Fills the external fence properties for the handle type in the info struct. Like the
    /// semaphore query, it returns void and reports lack of support through empty flags.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalFenceInfo*, VkExternalFenceProperties*, void> Invoke;
    public unsafe VkGetPhysicalDeviceExternalFencePropertiesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalFenceInfo*, VkExternalFenceProperties*, void> handle) => Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceExternalFencePropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalFenceInfo*, VkExternalFenceProperties*, void>)func.Invoke);
}

#endregion
