/*
 * Wraps Vulkan commands as readonly structs, each holding one typed unmanaged Cdecl function
 * pointer in its Invoke field and nothing else. A wrapper is filled either through its constructor
 * or through an explicit cast from PfnVkVoidFunction. That cast reinterprets the untyped Invoke
 * pointer as the wrapper's exact signature without any check, so it is only sound when the pointer
 * was looked up for the same command. Invoke takes raw pointers, so any managed memory they point
 * into must stay fixed for the length of the call. Since a wrapper carries no state beyond the
 * pointer, copies are interchangeable.
 */
namespace Ellatix.VulkanApi;

/// <summary>
/// The int is the number of VkBindBufferMemoryInfo entries at the following pointer, so several
/// buffer bindings go through one native call and come back with a single VkResult.
/// </summary>
public readonly struct VkBindBufferMemory2
{
    public unsafe VkBindBufferMemory2(delegate* unmanaged[Cdecl] <VkDevice, int, VkBindBufferMemoryInfo*, VkResult> handle) { Invoke = handle; }

    /// <summary>
    /// A default value of this struct leaves Invoke null; it must be set through the constructor or
    /// the cast before any call.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, int, VkBindBufferMemoryInfo*, VkResult> Invoke;
    
    public static unsafe explicit operator VkBindBufferMemory2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, int, VkBindBufferMemoryInfo*, VkResult>) func.Invoke);
    
}

/// <summary>
/// Same shape as the buffer variant: a count followed by a pointer to that many
/// VkBindImageMemoryInfo entries, with one VkResult for the whole batch.
/// </summary>
public readonly struct VkBindImageMemory2
{
    public unsafe VkBindImageMemory2(delegate* unmanaged[Cdecl] <VkDevice, int, VkBindImageMemoryInfo*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, int, VkBindImageMemoryInfo*, VkResult> Invoke;
    
    public static unsafe explicit operator VkBindImageMemory2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, int, VkBindImageMemoryInfo*, VkResult>) func.Invoke);
    
}

/// <summary>
/// The three ints follow the native order of heap index, local device index and remote device
/// index. The result is written through the VkPeerMemoryFeatureFlags pointer rather than returned.
/// </summary>
public readonly struct VkGetDeviceGroupPeerMemoryFeatures
{
    public unsafe VkGetDeviceGroupPeerMemoryFeatures(delegate* unmanaged[Cdecl] <VkDevice, int, int, int,
        VkPeerMemoryFeatureFlags*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, int, int, int, VkPeerMemoryFeatureFlags*, void>
        Invoke;

    public static unsafe explicit operator VkGetDeviceGroupPeerMemoryFeatures(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, int, int, int, VkPeerMemoryFeatureFlags*, void>) func.Invoke);
    
}

/// <summary>
/// Records into the command buffer. The int is a device mask with one bit per device in the group,
/// so a mask of 5 selects devices 0 and 2.
/// </summary>
public readonly struct VkCmdSetDeviceMask
{
    public unsafe VkCmdSetDeviceMask(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, void> Invoke;
    
    public static unsafe explicit operator VkCmdSetDeviceMask(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, int, void>) func.Invoke);
    
}

/// <summary>
/// Uses the count-then-fill pattern. With a null array pointer, the int* receives the group count.
/// On a second call, it caps how many VkPhysicalDeviceGroupProperties entries are written and is
/// updated to the number written.
/// </summary>
public readonly struct VkEnumeratePhysicalDeviceGroups
{
    public unsafe VkEnumeratePhysicalDeviceGroups(delegate* unmanaged[Cdecl] <VkInstance, int*,
        VkPhysicalDeviceGroupProperties*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkInstance, int*, VkPhysicalDeviceGroupProperties*, VkResult>
        Invoke;

    public static unsafe explicit operator VkEnumeratePhysicalDeviceGroups(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkInstance, int*, VkPhysicalDeviceGroupProperties*, VkResult>) func.Invoke);
    
}

/// <summary>
/// Both structure pointers are caller-owned: the first is read as input and the second is filled
/// in. Nothing is returned, so this call has no error path.
/// </summary>
public readonly struct VkGetImageMemoryRequirements2
{
    public unsafe VkGetImageMemoryRequirements2(delegate* unmanaged[Cdecl] <VkDevice,
        VkImageMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkImageMemoryRequirementsInfo2*,
        VkMemoryRequirements2*, void> Invoke;

    public static unsafe explicit operator VkGetImageMemoryRequirements2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkImageMemoryRequirementsInfo2*, VkMemoryRequirements2*,
                void>) func.Invoke);
    
}

/// <summary>
/// Mirrors the image query but takes a buffer info structure. The output is the same
/// VkMemoryRequirements2 type that the image query fills.
/// </summary>
public readonly struct VkGetBufferMemoryRequirements2
{
    public unsafe VkGetBufferMemoryRequirements2(delegate* unmanaged[Cdecl] <VkDevice,
        VkBufferMemoryRequirementsInfo2*, VkMemoryRequirements2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkBufferMemoryRequirementsInfo2*,
        VkMemoryRequirements2*, void> Invoke;

    public static unsafe explicit operator VkGetBufferMemoryRequirements2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkBufferMemoryRequirementsInfo2*, VkMemoryRequirements2*,
                void>) func.Invoke);
    
}

/// <summary>
/// Combines an input info pointer with the count-then-fill pair. The int* is in/out, and the final
/// array pointer may be null on the first call to learn how many entries to allocate.
/// </summary>
public readonly struct VkGetImageSparseMemoryRequirements2
{
    public unsafe VkGetImageSparseMemoryRequirements2(delegate* unmanaged[Cdecl] <VkDevice,
        VkImageSparseMemoryRequirementsInfo2*, int*, VkSparseImageMemoryRequirements2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkImageSparseMemoryRequirementsInfo2*, int*,
        VkSparseImageMemoryRequirements2*, void> Invoke;

    public static unsafe explicit operator VkGetImageSparseMemoryRequirements2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkImageSparseMemoryRequirementsInfo2*, int*,
                VkSparseImageMemoryRequirements2*, void>) func.Invoke);
    
}

/// <summary>
/// The features structure is passed by pointer so native code can fill it and any structures
/// chained from it. The caller must allocate it before the call.
/// </summary>
public readonly struct VkGetPhysicalDeviceFeatures2
{
    public unsafe VkGetPhysicalDeviceFeatures2(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceFeatures2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceFeatures2*, void>
        Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceFeatures2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceFeatures2*, void>) func.Invoke);
    
}

/// <summary>
/// Like the features query, this writes into caller-provided storage. The wrapper passes the
/// pointer straight through, so the structure read afterwards is exactly what native code wrote.
/// </summary>
public readonly struct VkGetPhysicalDeviceProperties2
{
    public unsafe VkGetPhysicalDeviceProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceProperties2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceProperties2*, void>
        Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceProperties2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceProperties2*, void>) func.Invoke);
    
}

/// <summary>
/// The format is passed by value as VkFormat, unlike the pointer inputs elsewhere here. The only
/// output is the VkFormatProperties2 pointer.
/// </summary>
public readonly struct VkGetPhysicalDeviceFormatProperties2
{
    public unsafe VkGetPhysicalDeviceFormatProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat,
        VkFormatProperties2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat, VkFormatProperties2*, void>
        Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceFormatProperties2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkFormat, VkFormatProperties2*, void>) func.Invoke);
    
}

/// <summary>
/// Unlike the plain format query, this one returns VkResult because the described image format may
/// be unsupported. The output structure should only be read when the result reports success.
/// </summary>
public readonly struct VkGetPhysicalDeviceImageFormatProperties2
{
    public unsafe VkGetPhysicalDeviceImageFormatProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceImageFormatInfo2*, VkImageFormatProperties2*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceImageFormatInfo2*,
        VkImageFormatProperties2*, VkResult> Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceImageFormatProperties2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceImageFormatInfo2*,
                VkImageFormatProperties2*, VkResult>) func.Invoke);
    
}

/// <summary>
/// Count-then-fill again, but with a void return. No status signals that fewer entries were written
/// than exist, so the count read back is the only guide.
/// </summary>
public readonly struct VkGetPhysicalDeviceQueueFamilyProperties2
{
    public unsafe VkGetPhysicalDeviceQueueFamilyProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice, int*,
        VkQueueFamilyProperties2*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, int*, VkQueueFamilyProperties2*, void>
        Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyProperties2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, int*, VkQueueFamilyProperties2*, void>) func.Invoke);
    
}

/// <summary>
/// Fills a single output structure with no count argument, because the memory types and heaps are
/// carried inside that structure.
/// </summary>
public readonly struct VkGetPhysicalDeviceMemoryProperties2
{
    public unsafe VkGetPhysicalDeviceMemoryProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceMemoryProperties2*, void> handle) {Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceMemoryProperties2*, void>
        Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceMemoryProperties2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceMemoryProperties2*, void>) func.Invoke);
    
}

/// <summary>
/// Takes an info pointer plus the in/out count and array pointers. A count of zero after the first
/// call means no sparse formats apply, and no array needs to be allocated.
/// </summary>
public readonly struct VkGetPhysicalDeviceSparseImageFormatProperties2
{
    public unsafe VkGetPhysicalDeviceSparseImageFormatProperties2(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceSparseImageFormatInfo2*, int*, VkSparseImageFormatProperties2*, void> handle) {Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceSparseImageFormatInfo2*,
        int*, VkSparseImageFormatProperties2*, void> Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceSparseImageFormatProperties2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceSparseImageFormatInfo2*, int*,
                VkSparseImageFormatProperties2*, void>) func.Invoke);
    
}

/// <summary>
/// The VkFlags value is passed by value, and the call has no result, so trimming the pool cannot
/// report failure to the caller.
/// </summary>
public readonly struct VkTrimCommandPool
{
    public unsafe VkTrimCommandPool(delegate* unmanaged[Cdecl] <VkDevice, VkCommandPool, VkFlags, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkCommandPool, VkFlags, void> Invoke;

    public static unsafe explicit operator VkTrimCommandPool(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkCommandPool, VkFlags, void>) func.Invoke);
    
}

/// <summary>
/// The queue handle is written through the VkQueue pointer, which must point at writable storage
/// such as a local variable.
/// </summary>
public readonly struct VkGetDeviceQueue2
{
    public unsafe VkGetDeviceQueue2(delegate* unmanaged[Cdecl] <VkDevice, VkDeviceQueueInfo2*, VkQueue*, void>
        handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDeviceQueueInfo2*, VkQueue*, void> Invoke;

    public static unsafe explicit operator VkGetDeviceQueue2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkDeviceQueueInfo2*, VkQueue*, void>) func.Invoke);
    
}

/// <summary>
/// One of three parallel external-handle queries. Each takes an info pointer and fills a properties
/// pointer for the given physical device, with no VkResult.
/// </summary>
public readonly struct VkGetPhysicalDeviceExternalBufferProperties
{
    public unsafe VkGetPhysicalDeviceExternalBufferProperties(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceExternalBufferInfo*, VkExternalBufferProperties*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceExternalBufferInfo*,
        VkExternalBufferProperties*, void> Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceExternalBufferProperties(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceExternalBufferInfo*,
                VkExternalBufferProperties*, void>) func.Invoke);
    
}

/// <summary>
/// Same info-in, properties-out layout as the buffer query, applied to fences.
/// </summary>
public readonly struct VkGetPhysicalDeviceExternalFenceProperties
{
    public unsafe VkGetPhysicalDeviceExternalFenceProperties(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceExternalFenceInfo*, VkExternalFenceProperties*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceExternalFenceInfo*,
        VkExternalFenceProperties*, void> Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceExternalFenceProperties(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceExternalFenceInfo*,
                VkExternalFenceProperties*, void>) func.Invoke);
    
}

/// <summary>
/// Same info-in, properties-out layout as the buffer and fence queries, applied to semaphores.
/// </summary>
public readonly struct VkGetPhysicalDeviceExternalSemaphoreProperties
{
    public unsafe VkGetPhysicalDeviceExternalSemaphoreProperties(delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceExternalSemaphoreInfo*, VkExternalSemaphoreProperties*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkPhysicalDevice,
        VkPhysicalDeviceExternalSemaphoreInfo*, VkExternalSemaphoreProperties*, void> Invoke;

    public static unsafe explicit operator VkGetPhysicalDeviceExternalSemaphoreProperties(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkPhysicalDevice, VkPhysicalDeviceExternalSemaphoreInfo*,
                VkExternalSemaphoreProperties*, void>) func.Invoke);
    
}

/// <summary>
/// The six ints are base group X, Y, Z followed by group counts X, Y, Z. For example, bases 4,0,0
/// with counts 2,1,1 dispatch the groups with X indices 4 and 5.
/// </summary>
public readonly struct VkCmdDispatchBase
{
    public unsafe VkCmdDispatchBase(delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, int, int, int, int, void>
        handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, int, int, int, int, void>
        Invoke;

    public static unsafe explicit operator VkCmdDispatchBase(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, int, int, int, int, int, int, void>) func.Invoke);
    
}

/// <summary>
/// The new template handle comes back through the last pointer. The allocation callbacks pointer
/// may be null to use the driver's default allocation.
/// </summary>
public readonly struct VkCreateDescriptorUpdateTemplate
{
    public unsafe VkCreateDescriptorUpdateTemplate(delegate* unmanaged[Cdecl] <VkDevice,
        VkDescriptorUpdateTemplateCreateInfo*, VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorUpdateTemplateCreateInfo*,
        VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult> Invoke;

    public static unsafe explicit operator VkCreateDescriptorUpdateTemplate(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorUpdateTemplateCreateInfo*,
                VkAllocationCallbacks*, VkDescriptorUpdateTemplate*, VkResult>) func.Invoke);
}

/// <summary>
/// Destroys a template passed by value. The allocation callbacks given here should match those used
/// when the template was created.
/// </summary>
public readonly struct VkDestroyDescriptorUpdateTemplate
{
    public unsafe VkDestroyDescriptorUpdateTemplate(delegate* unmanaged[Cdecl] <VkDevice,
        VkDescriptorUpdateTemplate, VkAllocationCallbacks*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorUpdateTemplate,
        VkAllocationCallbacks*, void> Invoke;

    public static unsafe explicit operator VkDestroyDescriptorUpdateTemplate(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorUpdateTemplate, VkAllocationCallbacks*, void>)
            func.Invoke);
}

/// <summary>
/// The void* is raw descriptor data laid out as the template describes. Nothing here can check that
/// layout, so offsets and strides in the data must match the template's entries.
/// </summary>
public readonly struct VkUpdateDescriptorSetWithTemplate
{
    public unsafe VkUpdateDescriptorSetWithTemplate(delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorSet,
        VkDescriptorUpdateTemplate, void*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorSet, VkDescriptorUpdateTemplate,
        void*, void> Invoke;

    public static unsafe explicit operator VkUpdateDescriptorSetWithTemplate(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorSet, VkDescriptorUpdateTemplate, void*,
                void>) func.Invoke);
}

/// <summary>
/// Asks whether a layout could be created, using the same create-info structure as layout creation.
/// The verdict is written into the support structure.
/// </summary>
public readonly struct VkGetDescriptorSetLayoutSupport
{
    public unsafe VkGetDescriptorSetLayoutSupport(delegate* unmanaged[Cdecl] <VkDevice,
        VkDescriptorSetLayoutCreateInfo*, VkDescriptorSetLayoutSupport*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorSetLayoutCreateInfo*,
        VkDescriptorSetLayoutSupport*, void> Invoke;

    public static unsafe explicit operator VkGetDescriptorSetLayoutSupport(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkDescriptorSetLayoutCreateInfo*, VkDescriptorSetLayoutSupport*, void>)
        func.Invoke);
}

/// <summary>
/// Follows the same order as the other create commands here: create info, optional allocator,
/// output handle, then VkResult.
/// </summary>
public readonly struct VkCreateSamplerYcbcrConversion
{
    public unsafe VkCreateSamplerYcbcrConversion(delegate* unmanaged[Cdecl] <VkDevice,
        VkSamplerYCbCrConversionCreateInfo*, VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSamplerYCbCrConversionCreateInfo*,
        VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult> Invoke;

    public static unsafe explicit operator VkCreateSamplerYcbcrConversion(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkDevice, VkSamplerYCbCrConversionCreateInfo*, 
                VkAllocationCallbacks*, VkSamplerYCbCrConversion*, VkResult>) func.Invoke);
}

/// <summary>
/// Destruction counterpart for the conversion: the handle is passed by value and nothing is
/// returned.
/// </summary>
public readonly struct VkDestroySamplerYcbcrConversion
{
    public unsafe VkDestroySamplerYcbcrConversion(delegate* unmanaged[Cdecl] <VkDevice, VkSamplerYCbCrConversion,
        VkAllocationCallbacks*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSamplerYCbCrConversion,
        VkAllocationCallbacks*, void> Invoke;

    public static unsafe explicit operator VkDestroySamplerYcbcrConversion(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkSamplerYCbCrConversion, VkAllocationCallbacks*, void>)
        func.Invoke);
}

/// <summary>
/// The two ints are the first query index and the query count. For example, 2 and 3 reset queries
/// 2, 3 and 4 from the host side.
/// </summary>
public readonly struct VkResetQueryPool
{
    public unsafe VkResetQueryPool(delegate* unmanaged[Cdecl] <VkDevice, VkQueryPool, int, int, void> handle) {Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkQueryPool, int, int, void> Invoke;

    public static unsafe explicit operator VkResetQueryPool(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkQueryPool, int, int, void>) func.Invoke);
    
}

/// <summary>
/// The current counter value is written through the nint pointer. The VkResult reports whether the
/// read succeeded.
/// </summary>
public readonly struct VkGetSemaphoreCounterValue
{
    public unsafe VkGetSemaphoreCounterValue(delegate* unmanaged[Cdecl] <VkDevice, VkSemaphore, nint*, VkResult>
        handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSemaphore, nint*, VkResult> Invoke;
    
    public static unsafe explicit operator VkGetSemaphoreCounterValue(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkSemaphore, nint*, VkResult>) func.Invoke);
}

/// <summary>
/// The ulong argument is the timeout in nanoseconds; a zero timeout only polls the current state.
/// </summary>
public readonly struct VkWaitSemaphores
{
    /// <summary>
    /// The wait info pointer lists the semaphores and the values to wait for. The VkResult tells
    /// success apart from the timeout running out.
    /// </summary>
    public unsafe VkWaitSemaphores(delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult>
        handle) { Invoke = handle; }
    
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult> Invoke;
    
    public static unsafe explicit operator VkWaitSemaphores(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreWaitInfo*, ulong, VkResult>) func.Invoke);
}

/// <summary>
/// Signals a semaphore from the host. The info pointer names the semaphore and the value to set.
/// </summary>
public readonly struct VkSignalSemaphore
{
    public unsafe VkSignalSemaphore(delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreSignalInfo*, VkResult>
        handle) { Invoke = handle; }
    
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreSignalInfo*, VkResult> Invoke;
    
    public static unsafe explicit operator VkSignalSemaphore(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkSemaphoreSignalInfo*, VkResult>) func.Invoke);
}

/// <summary>
/// Returns the address directly as VkDeviceAddress rather than through an out pointer, so there is
/// no status code to check.
/// </summary>
public readonly struct VkGetBufferDeviceAddress
{
    public unsafe VkGetBufferDeviceAddress(delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress>
        handle) { Invoke = handle; }
    
    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress>
        Invoke;
    
    public static unsafe explicit operator VkGetBufferDeviceAddress(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress>) func.Invoke);
}

/// <summary>
/// Takes the same info input as the device address query, but returns the opaque capture value as
/// nint.
/// </summary>
public readonly struct VkGetBufferOpaqueCaptureAddress
{
    public unsafe VkGetBufferOpaqueCaptureAddress(delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, nint>
        handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, nint> Invoke;
    
    public static unsafe explicit operator VkGetBufferOpaqueCaptureAddress(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkBufferDeviceAddressInfo*, nint>) func.Invoke);
}

/// <summary>
/// Takes a memory-specific info structure instead of a buffer one and returns the opaque capture
/// value as nint.
/// </summary>
public readonly struct VkGetDeviceMemoryOpaqueCaptureAddress
{
    public unsafe VkGetDeviceMemoryOpaqueCaptureAddress(delegate* unmanaged[Cdecl] <VkDevice,
        VkDeviceMemoryOpaqueCaptureAddressInfo*, nint> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl]
        <VkDevice, VkDeviceMemoryOpaqueCaptureAddressInfo*, nint> Invoke;

    public static unsafe explicit operator VkGetDeviceMemoryOpaqueCaptureAddress(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkDeviceMemoryOpaqueCaptureAddressInfo*, nint>) func
            .Invoke);
}

/// <summary>
/// After the command buffer come the draw buffer and its offset, the count buffer and its offset,
/// then the maximum draw count and the stride. With a maximum of 8 and a stride of 16, at most 8
/// records 16 bytes apart are read.
/// </summary>
public readonly struct VkCmdDrawIndirectCount
{
    public unsafe VkCmdDrawIndirectCount(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer,
        ByteSize64, int, int, void> handle) { Invoke = handle; }
    
    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer,
        ByteSize64, int, int, void> Invoke;
    
    public static unsafe explicit operator VkCmdDrawIndirectCount(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>)
        func.Invoke);
}

/// <summary>
/// Same argument order as the non-indexed variant, but the records read are indexed draw records.
/// </summary>
public readonly struct VkCmdDrawIndexedIndirectCount
{
    public unsafe VkCmdDrawIndexedIndirectCount(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64,
        VkBuffer, ByteSize64, int, int, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl]
        <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void> Invoke;

    public static unsafe explicit operator VkCmdDrawIndexedIndirectCount(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkCommandBuffer, VkBuffer, ByteSize64, VkBuffer, ByteSize64, int, int, void>)
            func.Invoke);
}

/// <summary>
/// The render pass create info goes in, the handle comes out through the last pointer, and VkResult
/// reports failure.
/// </summary>
public readonly struct VkCreateRenderPass2
{
    public unsafe VkCreateRenderPass2(delegate* unmanaged[Cdecl] <VkDevice, VkRenderPassCreateInfo2*,
        VkAllocationCallbacks*, VkRenderPass*, VkResult> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkDevice, VkRenderPassCreateInfo2*, VkAllocationCallbacks*,
        VkRenderPass*, VkResult> Invoke;

    public static unsafe explicit operator VkCreateRenderPass2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkDevice, VkRenderPassCreateInfo2*, VkAllocationCallbacks*,
            VkRenderPass*, VkResult>) func.Invoke);
}

/// <summary>
/// Takes the render pass begin info plus a subpass begin info that applies to the first subpass.
/// </summary>
public readonly struct VkCmdBeginRenderPass2
{
    public unsafe VkCmdBeginRenderPass2(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkRenderPassBeginInfo*,
        VkSubpassBeginInfo*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkRenderPassBeginInfo*,
        VkSubpassBeginInfo*, void> Invoke;

    public static unsafe explicit operator VkCmdBeginRenderPass2(PfnVkVoidFunction func) =>
        new(
            (delegate* unmanaged[Cdecl] <VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassBeginInfo*, void>)
            func.Invoke);
}

/// <summary>
/// The begin info applies to the subpass being entered and the end info to the one being left.
/// </summary>
public readonly struct VkCmdNextSubpass2
{
    public unsafe VkCmdNextSubpass2(delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassBeginInfo*,
        VkSubpassEndInfo*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassBeginInfo*, VkSubpassEndInfo*,
        void> Invoke;

    public static unsafe explicit operator VkCmdNextSubpass2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassBeginInfo*, VkSubpassEndInfo*, void>)
        func.Invoke);
}

/// <summary>
/// Ending needs only the end info for the last subpass. This pairs with the begin and next-subpass
/// wrappers above within one command buffer.
/// </summary>
public readonly struct VkCmdEndRenderPass2
{
    public unsafe VkCmdEndRenderPass2(
        delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassEndInfo*, void> handle) { Invoke = handle; }

    public readonly unsafe delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassEndInfo*, void> Invoke;

    public static unsafe explicit operator VkCmdEndRenderPass2(PfnVkVoidFunction func) => new(
        (delegate* unmanaged[Cdecl] <VkCommandBuffer, VkSubpassEndInfo*, void>) func.Invoke);
}
