/*
 * Gives each listed Vulkan extension command a typed, immutable wrapper around an unmanaged Cdecl
 * function pointer. A caller holding an untyped PfnVkVoidFunction for a command casts it
 * explicitly to the matching struct. The cast reinterprets func.Invoke as a pointer with that
 * command's exact parameter list and stores it in the Invoke field. Calls then go straight through
 * Invoke with raw pointers and handles, with no marshalling, no checks and no state shared between
 * wrappers. Because the cast cannot verify the signature, each struct may only receive the pointer
 * for the command it is named after.
 */
namespace Ellatix.VulkanApi;

/// <summary>
/// The primary-constructor parameter is copied into Invoke and nothing else happens, so a null
/// pointer is stored as it is. Because the struct is readonly, the pointer cannot be swapped later.
/// The arguments are a command buffer, an entry count, and a pointer to that many float entries of
/// the modulation table.
/// </summary>
public readonly unsafe struct VkCmdSetCoverageModulationTableNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, float*, void> handle)
{
    /// <summary>
    /// Invoke is the only field, so the struct is the size of one pointer and passing it by value
    /// costs the same as passing the raw pointer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, float*, void> Invoke = handle;
    /// <summary>
    /// The conversion is explicit because it reinterprets an untyped pointer. Nothing checks that
    /// the target really takes (VkCommandBuffer, int, float*), and a pointer with a different
    /// signature would corrupt the native call.
    /// </summary>
    public static unsafe explicit operator VkCmdSetCoverageModulationTableNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, float*, void>)func.Invoke);
}
/// <summary>
/// Records a single Bool32 flag into the command buffer. The command returns void, so no VkResult
/// is reported.
/// </summary>
public readonly unsafe struct VkCmdSetShadingRateImageEnableNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;
    public static unsafe explicit operator VkCmdSetShadingRateImageEnableNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
}
/// <summary>
/// Has the same shape as the shading-rate wrapper above, a command buffer plus one Bool32. The two
/// pointers are still not interchangeable, because each one addresses a different native entry
/// point.
/// </summary>
public readonly unsafe struct VkCmdSetRepresentativeFragmentTestEnableNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke = handle;
    public static unsafe explicit operator VkCmdSetRepresentativeFragmentTestEnableNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
}
/// <summary>
/// Passes the VkCoverageReductionModeNV value by value, so the enum's underlying size must match
/// what the native side reads.
/// </summary>
public readonly unsafe struct VkCmdSetCoverageReductionModeNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageReductionModeNV, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageReductionModeNV, void> Invoke = handle;
    public static unsafe explicit operator VkCmdSetCoverageReductionModeNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCoverageReductionModeNV, void>)func.Invoke);
}
/// <summary>
/// Follows the Vulkan create pattern. A create-info pointer goes in, followed by an optional
/// VkAllocationCallbacks pointer, where null selects the default allocator. The new VkTensorARM is
/// written through the last pointer when the returned VkResult signals success.
/// </summary>
public readonly unsafe struct VkCreateTensorARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorCreateInfoARM*, VkAllocationCallbacks*, VkTensorARM*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorCreateInfoARM*, VkAllocationCallbacks*, VkTensorARM*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkCreateTensorARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorCreateInfoARM*, VkAllocationCallbacks*, VkTensorARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Destroy counterpart to the create wrapper above. The tensor handle is passed by value rather
/// than by pointer, and the allocator pointer follows the same convention as at creation.
/// </summary>
public readonly unsafe struct VkDestroyTensorARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorARM, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorARM, VkAllocationCallbacks*, void> Invoke = handle;
    public static unsafe explicit operator VkDestroyTensorARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorARM, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Creates a view over an existing tensor and writes the new VkTensorViewARM handle through the
/// final pointer.
/// </summary>
public readonly unsafe struct VkCreateTensorViewARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCreateInfoARM*, VkAllocationCallbacks*, VkTensorViewARM*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCreateInfoARM*, VkAllocationCallbacks*, VkTensorViewARM*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkCreateTensorViewARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCreateInfoARM*, VkAllocationCallbacks*, VkTensorViewARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Releases a view. Under Vulkan object rules, a view is destroyed before the tensor it refers to.
/// </summary>
public readonly unsafe struct VkDestroyTensorViewARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewARM, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewARM, VkAllocationCallbacks*, void> Invoke = handle;
    public static unsafe explicit operator VkDestroyTensorViewARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewARM, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Fills a caller-owned VkMemoryRequirements2 for a tensor that already exists. The command returns
/// nothing, so the output struct is the only result.
/// </summary>
public readonly unsafe struct VkGetTensorMemoryRequirementsARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void> Invoke = handle;
    public static unsafe explicit operator VkGetTensorMemoryRequirementsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void>)func.Invoke);
}
/// <summary>
/// Binds memory in a batch: the int is the number of VkBindTensorMemoryInfoARM records the pointer
/// addresses. For example, a count of 3 binds three tensors in one call, and a single VkResult
/// covers the whole batch.
/// </summary>
public readonly unsafe struct VkBindTensorMemoryARM(delegate* unmanaged[Cdecl]<VkDevice, int, VkBindTensorMemoryInfoARM*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkBindTensorMemoryInfoARM*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkBindTensorMemoryARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBindTensorMemoryInfoARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Unlike the wrapper above, this needs no tensor handle, because the info struct describes the
/// tensor. Memory can therefore be planned before the tensor exists.
/// </summary>
public readonly unsafe struct VkGetDeviceTensorMemoryRequirementsARM(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceTensorMemoryRequirementsARM*, VkMemoryRequirements2*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceTensorMemoryRequirementsARM*, VkMemoryRequirements2*, void> Invoke = handle;
    public static unsafe explicit operator VkGetDeviceTensorMemoryRequirementsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceTensorMemoryRequirementsARM*, VkMemoryRequirements2*, void>)func.Invoke);
}
/// <summary>
/// Records a copy whose source, destination and regions all come from the single
/// VkCopyTensorInfoARM pointer.
/// </summary>
public readonly unsafe struct VkCmdCopyTensorARM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyTensorInfoARM*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyTensorInfoARM*, void> Invoke = handle;
    public static unsafe explicit operator VkCmdCopyTensorARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyTensorInfoARM*, void>)func.Invoke);
}
/// <summary>
/// Queries a physical device rather than a logical one, so it can run before any VkDevice exists.
/// Results land in the caller's properties struct.
/// </summary>
public readonly unsafe struct VkGetPhysicalDeviceExternalTensorPropertiesARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalTensorInfoARM*, VkExternalTensorPropertiesARM*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalTensorInfoARM*, VkExternalTensorPropertiesARM*, void> Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceExternalTensorPropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceExternalTensorInfoARM*, VkExternalTensorPropertiesARM*, void>)func.Invoke);
}
/// <summary>
/// The void* target is an opaque caller buffer whose layout this wrapper knows nothing about. The
/// VkResult tells whether the data was written.
/// </summary>
public readonly unsafe struct VkGetTensorOpaqueCaptureDescriptorDataARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorCaptureDescriptorDataInfoARM*, void*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorCaptureDescriptorDataInfoARM*, void*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetTensorOpaqueCaptureDescriptorDataARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorCaptureDescriptorDataInfoARM*, void*, VkResult>)func.Invoke);
}
/// <summary>
/// Same contract as the tensor capture query above, but for a tensor view described by its own info
/// struct.
/// </summary>
public readonly unsafe struct VkGetTensorViewOpaqueCaptureDescriptorDataARM(delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCaptureDescriptorDataInfoARM*, void*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCaptureDescriptorDataInfoARM*, void*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetTensorViewOpaqueCaptureDescriptorDataARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkTensorViewCaptureDescriptorDataInfoARM*, void*, VkResult>)func.Invoke);
}
/// <summary>
/// Writes the identifier of an existing VkShaderModule into the caller's
/// VkShaderModuleIdentifierEXT.
/// </summary>
public readonly unsafe struct VkGetShaderModuleIdentifierEXT(delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkShaderModuleIdentifierEXT*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkShaderModuleIdentifierEXT*, void> Invoke = handle;
    public static unsafe explicit operator VkGetShaderModuleIdentifierEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkShaderModule, VkShaderModuleIdentifierEXT*, void>)func.Invoke);
}
/// <summary>
/// Produces the identifier from a VkShaderModuleCreateInfo instead of a created module, so no
/// module object has to be built first.
/// </summary>
public readonly unsafe struct VkGetShaderModuleCreateInfoIdentifierEXT(delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkShaderModuleIdentifierEXT*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkShaderModuleIdentifierEXT*, void> Invoke = handle;
    public static unsafe explicit operator VkGetShaderModuleCreateInfoIdentifierEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkShaderModuleCreateInfo*, VkShaderModuleIdentifierEXT*, void>)func.Invoke);
}
/// <summary>
/// Uses Vulkan's two-call enumeration. First pass a null array, and the available count is written
/// through the int pointer. Then allocate that many entries and call again. If the count passed in
/// is smaller than the number available, only that many entries are written and the result is
/// VK_INCOMPLETE.
/// </summary>
public readonly unsafe struct VkGetPhysicalDeviceOpticalFlowImageFormatsNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkOpticalFlowImageFormatInfoNV*, int*, VkOpticalFlowImageFormatPropertiesNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkOpticalFlowImageFormatInfoNV*, int*, VkOpticalFlowImageFormatPropertiesNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceOpticalFlowImageFormatsNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkOpticalFlowImageFormatInfoNV*, int*, VkOpticalFlowImageFormatPropertiesNV*, VkResult>)func.Invoke);
}
/// <summary>
/// Follows the create pattern again: the optional allocator is the third argument, and the new
/// session handle is written through the last pointer.
/// </summary>
public readonly unsafe struct VkCreateOpticalFlowSessionNV(delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionCreateInfoNV*, VkAllocationCallbacks*, VkOpticalFlowSessionNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionCreateInfoNV*, VkAllocationCallbacks*, VkOpticalFlowSessionNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkCreateOpticalFlowSessionNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionCreateInfoNV*, VkAllocationCallbacks*, VkOpticalFlowSessionNV*, VkResult>)func.Invoke);
}
/// <summary>
/// The session handle is passed by value, and the allocator pointer follows the same convention as
/// the create call above.
/// </summary>
public readonly unsafe struct VkDestroyOpticalFlowSessionNV(delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkAllocationCallbacks*, void> Invoke = handle;
    public static unsafe explicit operator VkDestroyOpticalFlowSessionNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// All five arguments are passed by value. The image layout describes the bound view as it will be
/// at use, and the VkResult reports whether binding succeeded.
/// </summary>
public readonly unsafe struct VkBindOpticalFlowSessionImageNV(delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkOpticalFlowSessionBindingPointNV, VkImageView, VkImageLayout, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkOpticalFlowSessionBindingPointNV, VkImageView, VkImageLayout, VkResult> Invoke = handle;
    public static unsafe explicit operator VkBindOpticalFlowSessionImageNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkOpticalFlowSessionNV, VkOpticalFlowSessionBindingPointNV, VkImageView, VkImageLayout, VkResult>)func.Invoke);
}
/// <summary>
/// Records execution of a session into a command buffer, with the per-execution parameters behind
/// the info pointer.
/// </summary>
public readonly unsafe struct VkCmdOpticalFlowExecuteNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkOpticalFlowSessionNV, VkOpticalFlowExecuteInfoNV*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkOpticalFlowSessionNV, VkOpticalFlowExecuteInfoNV*, void> Invoke = handle;
    public static unsafe explicit operator VkCmdOpticalFlowExecuteNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkOpticalFlowSessionNV, VkOpticalFlowExecuteInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Takes only a device and one data pointer and returns nothing, so it has no failure result to
/// check.
/// </summary>
public readonly unsafe struct VkAntiLagUpdateAMD(delegate* unmanaged[Cdecl]<VkDevice, VkAntiLagDataAMD*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkAntiLagDataAMD*, void> Invoke = handle;
    public static unsafe explicit operator VkAntiLagUpdateAMD(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkAntiLagDataAMD*, void>)func.Invoke);
}
/// <summary>
/// The int counts both the create-info array and the output array of VkShaderEXT. With 2 infos, for
/// example, the output pointer must address room for 2 handles.
/// </summary>
public readonly unsafe struct VkCreateShadersEXT(delegate* unmanaged[Cdecl]<VkDevice, int, VkShaderCreateInfoEXT*, VkAllocationCallbacks*, VkShaderEXT*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkShaderCreateInfoEXT*, VkAllocationCallbacks*, VkShaderEXT*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkCreateShadersEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkShaderCreateInfoEXT*, VkAllocationCallbacks*, VkShaderEXT*, VkResult>)func.Invoke);
}
/// <summary>
/// Destroys one shader object produced by the batch create wrapper above, using the same allocator
/// convention.
/// </summary>
public readonly unsafe struct VkDestroyShaderEXT(delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, VkAllocationCallbacks*, void> Invoke = handle;
    public static unsafe explicit operator VkDestroyShaderEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Uses a two-call size query with a native-width size. Pass a null data pointer to read the byte
/// count through the nuint pointer, then call again with a buffer of that size. nuint has the
/// native pointer width, like size_t.
/// </summary>
public readonly unsafe struct VkGetShaderBinaryDataEXT(delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, nuint*, void*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, nuint*, void*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetShaderBinaryDataEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkShaderEXT, nuint*, void*, VkResult>)func.Invoke);
}
/// <summary>
/// Takes parallel arrays: the int is the length of both the stage array and the shader array, and
/// element i of one pairs with element i of the other. For example, a count of 2 binds two stages
/// in one call.
/// </summary>
public readonly unsafe struct VkCmdBindShadersEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkShaderStageFlags*, VkShaderEXT*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkShaderStageFlags*, VkShaderEXT*, void> Invoke = handle;
    public static unsafe explicit operator VkCmdBindShadersEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkShaderStageFlags*, VkShaderEXT*, void>)func.Invoke);
}
/// <summary>
/// Passes the clamp mode by value and the range by pointer in a single recorded command.
/// </summary>
public readonly unsafe struct VkCmdSetDepthClampRangeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthClampModeEXT, VkDepthClampRangeEXT*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthClampModeEXT, VkDepthClampRangeEXT*, void> Invoke = handle;
    public static unsafe explicit operator VkCmdSetDepthClampRangeEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthClampModeEXT, VkDepthClampRangeEXT*, void>)func.Invoke);
}
/// <summary>
/// Uses two-call enumeration over an int count and a VkTilePropertiesQCOM array for one
/// framebuffer.
/// </summary>
public readonly unsafe struct VkGetFramebufferTilePropertiesQCOM(delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, int*, VkTilePropertiesQCOM*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, int*, VkTilePropertiesQCOM*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetFramebufferTilePropertiesQCOM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, int*, VkTilePropertiesQCOM*, VkResult>)func.Invoke);
}
/// <summary>
/// Writes a single VkTilePropertiesQCOM for a rendering description instead of a framebuffer, so no
/// count pointer is involved.
/// </summary>
public readonly unsafe struct VkGetDynamicRenderingTilePropertiesQCOM(delegate* unmanaged[Cdecl]<VkDevice, VkRenderingInfo*, VkTilePropertiesQCOM*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderingInfo*, VkTilePropertiesQCOM*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetDynamicRenderingTilePropertiesQCOM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderingInfo*, VkTilePropertiesQCOM*, VkResult>)func.Invoke);
}
/// <summary>
/// Uses two-call enumeration per physical device: query the count through the int pointer with a
/// null array, then fill an array of that size.
/// </summary>
public readonly unsafe struct VkGetPhysicalDeviceCooperativeVectorPropertiesNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeVectorPropertiesNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeVectorPropertiesNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceCooperativeVectorPropertiesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeVectorPropertiesNV*, VkResult>)func.Invoke);
}
/// <summary>
/// Runs the conversion directly in the call and returns a VkResult. The command-buffer wrapper
/// below records the same kind of conversion for later execution instead.
/// </summary>
public readonly unsafe struct VkConvertCooperativeVectorMatrixNV(delegate* unmanaged[Cdecl]<VkDevice, VkConvertCooperativeVectorMatrixInfoNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkConvertCooperativeVectorMatrixInfoNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkConvertCooperativeVectorMatrixNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkConvertCooperativeVectorMatrixInfoNV*, VkResult>)func.Invoke);
}
/// <summary>
/// The int is the number of conversion info records behind the pointer. Unlike the host-side
/// wrapper above, this returns no result.
/// </summary>
public readonly unsafe struct VkCmdConvertCooperativeVectorMatrixNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkConvertCooperativeVectorMatrixInfoNV*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkConvertCooperativeVectorMatrixInfoNV*, void> Invoke = handle;
    public static unsafe explicit operator VkCmdConvertCooperativeVectorMatrixNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkConvertCooperativeVectorMatrixInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Sleep-mode settings are per swapchain, so both the device handle and the swapchain handle are
/// required.
/// </summary>
public readonly unsafe struct VkSetLatencySleepModeNV(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepModeInfoNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepModeInfoNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkSetLatencySleepModeNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepModeInfoNV*, VkResult>)func.Invoke);
}
/// <summary>
/// Shares its parameter shape with the mode setter above but takes a sleep info struct and returns
/// its own VkResult.
/// </summary>
public readonly unsafe struct VkLatencySleepNV(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepInfoNV*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepInfoNV*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkLatencySleepNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkLatencySleepInfoNV*, VkResult>)func.Invoke);
}
/// <summary>
/// Sets a marker for the swapchain through the info pointer and returns void, so the call cannot
/// report failure.
/// </summary>
public readonly unsafe struct VkSetLatencyMarkerNV(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSetLatencyMarkerInfoNV*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSetLatencyMarkerInfoNV*, void> Invoke = handle;
    public static unsafe explicit operator VkSetLatencyMarkerNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkSetLatencyMarkerInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Reads timings back into the caller's VkGetLatencyMarkerInfoNV. As with the marker setter,
/// nothing is returned.
/// </summary>
public readonly unsafe struct VkGetLatencyTimingsNV(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkGetLatencyMarkerInfoNV*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkGetLatencyMarkerInfoNV*, void> Invoke = handle;
    public static unsafe explicit operator VkGetLatencyTimingsNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkGetLatencyMarkerInfoNV*, void>)func.Invoke);
}
/// <summary>
/// The only wrapper here whose first argument is a VkQueue rather than a device, physical device or
/// command buffer.
/// </summary>
public readonly unsafe struct VkQueueNotifyOutOfBandNV(delegate* unmanaged[Cdecl]<VkQueue, VkOutOfBandQueueTypeInfoNV*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkQueue, VkOutOfBandQueueTypeInfoNV*, void> Invoke = handle;
    public static unsafe explicit operator VkQueueNotifyOutOfBandNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkQueue, VkOutOfBandQueueTypeInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Has the widest signature in the set. The arguments are a deferred-operation handle (a null
/// handle requests immediate creation), a pipeline cache, a count, that many create infos, an
/// optional allocator, and an output array that must have room for count pipelines.
/// </summary>
public readonly unsafe struct VkCreateDataGraphPipelinesARM(delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkPipelineCache, int, VkDataGraphPipelineCreateInfoARM*, VkAllocationCallbacks*, VkPipeline*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkPipelineCache, int, VkDataGraphPipelineCreateInfoARM*, VkAllocationCallbacks*, VkPipeline*, VkResult> Invoke = handle;
    public static unsafe explicit operator VkCreateDataGraphPipelinesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeferredOperationKHR, VkPipelineCache, int, VkDataGraphPipelineCreateInfoARM*, VkAllocationCallbacks*, VkPipeline*, VkResult>)func.Invoke);
}
