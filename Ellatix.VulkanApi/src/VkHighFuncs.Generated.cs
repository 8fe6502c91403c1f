/*
 * Wraps native Vulkan commands as typed unmanaged function pointers, one readonly struct per
 * command. Each struct holds a single Cdecl pointer in its Invoke field. The pointer is set either
 * through the constructor or by explicitly converting a PfnVkVoidFunction, whose Invoke pointer is
 * reinterpreted as the command's exact signature. Callers convert a looked-up pointer once and
 * then call Invoke with native arguments. None of the structs keeps other state, checks arguments,
 * or verifies that the pointer really has the signature it is cast to.
 */
using Ellatix.VulkanApi.Abstractions;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The command follows the Vulkan two-call pattern. First call it with a null array pointer, so the
/// int* receives the number of combinations. Then allocate that many elements and call again. For
/// example, if the first call writes 5, the second call passes a count of 5 and a 5-element buffer.
/// </summary>
public readonly struct VkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV
{
    /// <summary>
    /// The int* is read and written. On entry it holds the buffer capacity, and on return it holds
    /// the number of elements actually filled. If the capacity is smaller than the number
    /// available, the buffer is only partly filled and the result is not VK_SUCCESS.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkFramebufferMixedSamplesCombinationNV*, VkResult> Invoke;

    /// <summary>
    /// The pointer is stored exactly as given, and a null handle is accepted. A default instance
    /// also holds a null pointer, so a call through Invoke fails only at the native call, never
    /// here.
    /// </summary>
    public unsafe VkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkFramebufferMixedSamplesCombinationNV*, VkResult> handle)
    {
        Invoke = handle;
    }

    /// <summary>
    /// The cast changes only the static signature and performs no runtime check. It must only be
    /// applied to a pointer obtained for this very command, because a pointer for another command
    /// would be called with the wrong argument layout.
    /// </summary>
    public static unsafe explicit operator VkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV(PfnVkVoidFunction func)
    {
        return new VkGetPhysicalDeviceSupportedFramebufferMixedSamplesCombinationsNV((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkFramebufferMixedSamplesCombinationNV*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The arguments are the instance, the create info, an optional allocator, and the output surface
/// handle. The handle written through the last pointer is usable only when the returned VkResult
/// reports success.
/// </summary>
public readonly struct VkCreateHeadlessSurfaceEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, VkHeadlessSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> Invoke;

    /// <summary>
    /// As with every constructor in this file, assigning the pointer is the only work done, so
    /// building one of these structs costs no more than copying a pointer.
    /// </summary>
    public unsafe VkCreateHeadlessSurfaceEXT(delegate* unmanaged[Cdecl]<VkInstance, VkHeadlessSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCreateHeadlessSurfaceEXT(PfnVkVoidFunction func)
    {
        return new VkCreateHeadlessSurfaceEXT((delegate* unmanaged[Cdecl]<VkInstance, VkHeadlessSurfaceCreateInfoEXT*, VkAllocationCallbacks*, VkSurfaceKHR*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The int factor repeats each bit of the 16-bit ushort pattern factor times. With factor 2, every
/// set bit of the pattern covers two pixels along the line.
/// </summary>
public readonly struct VkCmdSetLineStippleEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void> Invoke;

    public unsafe VkCmdSetLineStippleEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetLineStippleEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetLineStippleEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void>)func.Invoke);
    }
}

/// <summary>
/// This resets queries on the host rather than in a command buffer, taking a device, a pool, the
/// first query index and a count. For example, firstQuery 4 with queryCount 2 resets queries 4 and
/// 5.
/// </summary>
public readonly struct VkResetQueryPoolEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, void> Invoke;

    public unsafe VkResetQueryPoolEXT(delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkResetQueryPoolEXT(PfnVkVoidFunction func)
    {
        return new VkResetQueryPoolEXT((delegate* unmanaged[Cdecl]<VkDevice, VkQueryPool, int, int, void>)func.Invoke);
    }
}

/// <summary>
/// This command and the following state setters record into a command buffer and return nothing, so
/// argument errors produce no result code. They matter only for pipelines built with the matching
/// dynamic state.
/// </summary>
public readonly struct VkCmdSetCullModeEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void> Invoke;

    public unsafe VkCmdSetCullModeEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetCullModeEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetCullModeEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCullModeFlags, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetFrontFaceEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void> Invoke;

    public unsafe VkCmdSetFrontFaceEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetFrontFaceEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetFrontFaceEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkFrontFace, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetPrimitiveTopologyEXT
{
    /// <summary>
    /// The topology passed here is an enum value sent by value across the native boundary.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void> Invoke;

    public unsafe VkCmdSetPrimitiveTopologyEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetPrimitiveTopologyEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetPrimitiveTopologyEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPrimitiveTopology, void>)func.Invoke);
    }
}

/// <summary>
/// The int count says how many contiguous VkViewport elements the pointer addresses. A count of 3
/// means the pointer must address at least three viewports in a row.
/// </summary>
public readonly struct VkCmdSetViewportWithCountEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void> Invoke;

    public unsafe VkCmdSetViewportWithCountEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetViewportWithCountEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetViewportWithCountEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkViewport*, void>)func.Invoke);
    }
}

/// <summary>
/// Scissors are read the same way as viewports: a count of 2 reads two consecutive VkRect2D values
/// from the pointer.
/// </summary>
public readonly struct VkCmdSetScissorWithCountEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void> Invoke;

    public unsafe VkCmdSetScissorWithCountEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetScissorWithCountEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetScissorWithCountEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkRect2D*, void>)func.Invoke);
    }
}

/// <summary>
/// The arguments are firstBinding, bindingCount, then four parallel arrays of buffers, offsets,
/// sizes and strides. Element i of each array applies to binding firstBinding + i. With
/// firstBinding 1 and bindingCount 2, elements 0 and 1 go to bindings 1 and 2. The sizes and
/// strides pointers may be null.
/// </summary>
public readonly struct VkCmdBindVertexBuffers2EXT
{
    /// <summary>
    /// Offsets, sizes and strides all share the ByteSize64* type, so swapping two of these
    /// arguments still compiles. Their order must match the native parameter order.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void> Invoke;

    public unsafe VkCmdBindVertexBuffers2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdBindVertexBuffers2EXT(PfnVkVoidFunction func)
    {
        return new VkCmdBindVertexBuffers2EXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void>)func.Invoke);
    }
}

/// <summary>
/// The depth test, depth write, depth bounds test and stencil test toggles all share one pointer
/// type. Converting one command's pointer into another's struct therefore compiles without
/// complaint, so the looked-up name must match the struct it is cast into.
/// </summary>
public readonly struct VkCmdSetDepthTestEnableEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetDepthTestEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthTestEnableEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthTestEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetDepthWriteEnableEXT
{
    /// <summary>
    /// Like the other toggles, the flag is passed as a Bool32 value, not as a C# bool.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetDepthWriteEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthWriteEnableEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthWriteEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetDepthCompareOpEXT
{
    /// <summary>
    /// The compare op chosen here is used only while depth testing is enabled.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void> Invoke;

    public unsafe VkCmdSetDepthCompareOpEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthCompareOpEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthCompareOpEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCompareOp, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetDepthBoundsTestEnableEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetDepthBoundsTestEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthBoundsTestEnableEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthBoundsTestEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

public readonly struct VkCmdSetStencilTestEnableEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> Invoke;

    public unsafe VkCmdSetStencilTestEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetStencilTestEnableEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetStencilTestEnableEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, void>)func.Invoke);
    }
}

/// <summary>
/// The parameters are the face mask, then the fail, pass and depth-fail stencil ops, then the
/// compare op. The three VkStencilOp arguments have the same type, so passing them out of order
/// compiles but applies the wrong op.
/// </summary>
public readonly struct VkCmdSetStencilOpEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void> Invoke;

    public unsafe VkCmdSetStencilOpEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetStencilOpEXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetStencilOpEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, VkStencilOp, VkStencilOp, VkStencilOp, VkCompareOp, void>)func.Invoke);
    }
}

/// <summary>
/// This copy runs on the host through the device and is described entirely by one info struct. It
/// returns a VkResult, unlike the command-buffer commands above.
/// </summary>
public readonly struct VkCopyMemoryToImageEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult> Invoke;

    public unsafe VkCopyMemoryToImageEXT(delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCopyMemoryToImageEXT(PfnVkVoidFunction func)
    {
        return new VkCopyMemoryToImageEXT((delegate* unmanaged[Cdecl]<VkDevice, VkCopyMemoryToImageInfo*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// This mirrors the memory-to-image copy in the other direction, reading image data into host
/// memory described by the info struct.
/// </summary>
public readonly struct VkCopyImageToMemoryEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult> Invoke;

    public unsafe VkCopyImageToMemoryEXT(delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCopyImageToMemoryEXT(PfnVkVoidFunction func)
    {
        return new VkCopyImageToMemoryEXT((delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToMemoryInfo*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// This is the image-to-image form of the host copy. It still goes through the device handle, not a
/// command buffer.
/// </summary>
public readonly struct VkCopyImageToImageEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult> Invoke;

    public unsafe VkCopyImageToImageEXT(delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCopyImageToImageEXT(PfnVkVoidFunction func)
    {
        return new VkCopyImageToImageEXT((delegate* unmanaged[Cdecl]<VkDevice, VkCopyImageToImageInfo*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The int gives the number of transition infos at the pointer. With a count of 2, two contiguous
/// VkHostImageLayoutTransitionInfo values are read.
/// </summary>
public readonly struct VkTransitionImageLayoutEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult> Invoke;

    public unsafe VkTransitionImageLayoutEXT(delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkTransitionImageLayoutEXT(PfnVkVoidFunction func)
    {
        return new VkTransitionImageLayoutEXT((delegate* unmanaged[Cdecl]<VkDevice, int, VkHostImageLayoutTransitionInfo*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The layout is written through the last pointer. Because the command returns void, there is no
/// result code to check afterwards.
/// </summary>
public readonly struct VkGetImageSubresourceLayout2EXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> Invoke;

    public unsafe VkGetImageSubresourceLayout2EXT(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetImageSubresourceLayout2EXT(PfnVkVoidFunction func)
    {
        return new VkGetImageSubresourceLayout2EXT((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void>)func.Invoke);
    }
}

/// <summary>
/// The release is described by the info struct, and success is reported through the returned
/// VkResult.
/// </summary>
public readonly struct VkReleaseSwapchainImagesEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult> Invoke;

    public unsafe VkReleaseSwapchainImagesEXT(delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkReleaseSwapchainImagesEXT(PfnVkVoidFunction func)
    {
        return new VkReleaseSwapchainImagesEXT((delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// This is the first of three steps for generated commands. Query the memory requirements here,
/// then optionally record a preprocess, then record the execution.
/// </summary>
public readonly struct VkGetGeneratedCommandsMemoryRequirementsNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void> Invoke;

    public unsafe VkGetGeneratedCommandsMemoryRequirementsNV(delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetGeneratedCommandsMemoryRequirementsNV(PfnVkVoidFunction func)
    {
        return new VkGetGeneratedCommandsMemoryRequirementsNV((delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoNV*, VkMemoryRequirements2*, void>)func.Invoke);
    }
}

/// <summary>
/// Preprocessing records into a command buffer using the same info struct type that the execute
/// step takes.
/// </summary>
public readonly struct VkCmdPreprocessGeneratedCommandsNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoNV*, void> Invoke;

    public unsafe VkCmdPreprocessGeneratedCommandsNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoNV*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdPreprocessGeneratedCommandsNV(PfnVkVoidFunction func)
    {
        return new VkCmdPreprocessGeneratedCommandsNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoNV*, void>)func.Invoke);
    }
}

/// <summary>
/// The Bool32 tells the command whether a preprocess step was already recorded for this info. The
/// info must then describe the same data that was preprocessed.
/// </summary>
public readonly struct VkCmdExecuteGeneratedCommandsNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoNV*, void> Invoke;

    public unsafe VkCmdExecuteGeneratedCommandsNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoNV*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdExecuteGeneratedCommandsNV(PfnVkVoidFunction func)
    {
        return new VkCmdExecuteGeneratedCommandsNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoNV*, void>)func.Invoke);
    }
}

/// <summary>
/// The int selects a shader group by index within the given pipeline.
/// </summary>
public readonly struct VkCmdBindPipelineShaderGroupNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, int, void> Invoke;

    public unsafe VkCmdBindPipelineShaderGroupNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdBindPipelineShaderGroupNV(PfnVkVoidFunction func)
    {
        return new VkCmdBindPipelineShaderGroupNV((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, int, void>)func.Invoke);
    }
}

/// <summary>
/// On success, the new layout handle is written through the last pointer. It is released later with
/// the matching destroy command.
/// </summary>
public readonly struct VkCreateIndirectCommandsLayoutNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoNV*, VkAllocationCallbacks*, VkIndirectCommandsLayoutNV*, VkResult> Invoke;

    public unsafe VkCreateIndirectCommandsLayoutNV(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoNV*, VkAllocationCallbacks*, VkIndirectCommandsLayoutNV*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCreateIndirectCommandsLayoutNV(PfnVkVoidFunction func)
    {
        return new VkCreateIndirectCommandsLayoutNV((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoNV*, VkAllocationCallbacks*, VkIndirectCommandsLayoutNV*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The destroy call takes the handle by value. The allocator passed here should be compatible with
/// the one used at creation, or null if creation used null.
/// </summary>
public readonly struct VkDestroyIndirectCommandsLayoutNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutNV, VkAllocationCallbacks*, void> Invoke;

    public unsafe VkDestroyIndirectCommandsLayoutNV(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutNV, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkDestroyIndirectCommandsLayoutNV(PfnVkVoidFunction func)
    {
        return new VkDestroyIndirectCommandsLayoutNV((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutNV, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

/// <summary>
/// All depth bias values travel in one info struct rather than as separate float arguments.
/// </summary>
public readonly struct VkCmdSetDepthBias2EXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthBiasInfoEXT*, void> Invoke;

    public unsafe VkCmdSetDepthBias2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthBiasInfoEXT*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdSetDepthBias2EXT(PfnVkVoidFunction func)
    {
        return new VkCmdSetDepthBias2EXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDepthBiasInfoEXT*, void>)func.Invoke);
    }
}

/// <summary>
/// The int is a DRM file descriptor. The display handle is passed by value and is not written back.
/// </summary>
public readonly struct VkAcquireDrmDisplayEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkDisplayKHR, VkResult> Invoke;

    public unsafe VkAcquireDrmDisplayEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkDisplayKHR, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkAcquireDrmDisplayEXT(PfnVkVoidFunction func)
    {
        return new VkAcquireDrmDisplayEXT((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkDisplayKHR, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The arguments are a DRM file descriptor and a connector id, both as int. The matching display
/// handle is written through the pointer when the result reports success.
/// </summary>
public readonly struct VkGetDrmDisplayEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int, VkDisplayKHR*, VkResult> Invoke;

    public unsafe VkGetDrmDisplayEXT(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int, VkDisplayKHR*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetDrmDisplayEXT(PfnVkVoidFunction func)
    {
        return new VkGetDrmDisplayEXT((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int, VkDisplayKHR*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// A slot must be created here before any set or get call uses it. It is released with the destroy
/// command once no object needs the stored value any more.
/// </summary>
public readonly struct VkCreatePrivateDataSlotEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult> Invoke;

    public unsafe VkCreatePrivateDataSlotEXT(delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCreatePrivateDataSlotEXT(PfnVkVoidFunction func)
    {
        return new VkCreatePrivateDataSlotEXT((delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlotCreateInfo*, VkAllocationCallbacks*, VkPrivateDataSlot*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// After this destroy call, the slot handle must not be passed to set or get again.
/// </summary>
public readonly struct VkDestroyPrivateDataSlotEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void> Invoke;

    public unsafe VkDestroyPrivateDataSlotEXT(delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkDestroyPrivateDataSlotEXT(PfnVkVoidFunction func)
    {
        return new VkDestroyPrivateDataSlotEXT((delegate* unmanaged[Cdecl]<VkDevice, VkPrivateDataSlot, VkAllocationCallbacks*, void>)func.Invoke);
    }
}

/// <summary>
/// The target object is named by its VkObjectType and a raw nint handle, and the stored value is a
/// second nint. The type must describe the object the handle belongs to.
/// </summary>
public readonly struct VkSetPrivateDataEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult> Invoke;

    public unsafe VkSetPrivateDataEXT(delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkSetPrivateDataEXT(PfnVkVoidFunction func)
    {
        return new VkSetPrivateDataEXT((delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The stored value is written through the nint* and nothing is returned. A failed lookup therefore
/// cannot be told apart from a stored value by any return code.
/// </summary>
public readonly struct VkGetPrivateDataEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void> Invoke;

    public unsafe VkGetPrivateDataEXT(delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetPrivateDataEXT(PfnVkVoidFunction func)
    {
        return new VkGetPrivateDataEXT((delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void>)func.Invoke);
    }
}

/// <summary>
/// This is queue-level, unlike the device and command-buffer commands around it. The hint is passed
/// by pointer, and the outcome comes back as a VkResult.
/// </summary>
public readonly struct VkQueueSetPerfHintQCOM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkQueue, VkPerfHintInfoQCOM*, VkResult> Invoke;

    public unsafe VkQueueSetPerfHintQCOM(delegate* unmanaged[Cdecl]<VkQueue, VkPerfHintInfoQCOM*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkQueueSetPerfHintQCOM(PfnVkVoidFunction func)
    {
        return new VkQueueSetPerfHintQCOM((delegate* unmanaged[Cdecl]<VkQueue, VkPerfHintInfoQCOM*, VkResult>)func.Invoke);
    }
}

/// <summary>
/// The tile dispatch is recorded into a command buffer and is described entirely by the info
/// struct.
/// </summary>
public readonly struct VkCmdDispatchTileQCOM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchTileInfoQCOM*, void> Invoke;

    public unsafe VkCmdDispatchTileQCOM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchTileInfoQCOM*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdDispatchTileQCOM(PfnVkVoidFunction func)
    {
        return new VkCmdDispatchTileQCOM((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDispatchTileInfoQCOM*, void>)func.Invoke);
    }
}

/// <summary>
/// Begin and end per-tile execution are recorded as a pair in the same command buffer. Each takes
/// its own info struct type.
/// </summary>
public readonly struct VkCmdBeginPerTileExecutionQCOM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileBeginInfoQCOM*, void> Invoke;

    public unsafe VkCmdBeginPerTileExecutionQCOM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileBeginInfoQCOM*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdBeginPerTileExecutionQCOM(PfnVkVoidFunction func)
    {
        return new VkCmdBeginPerTileExecutionQCOM((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileBeginInfoQCOM*, void>)func.Invoke);
    }
}

/// <summary>
/// The end call closes the region opened by the begin call, and its info type differs from the
/// begin info type.
/// </summary>
public readonly struct VkCmdEndPerTileExecutionQCOM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileEndInfoQCOM*, void> Invoke;

    public unsafe VkCmdEndPerTileExecutionQCOM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileEndInfoQCOM*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkCmdEndPerTileExecutionQCOM(PfnVkVoidFunction func)
    {
        return new VkCmdEndPerTileExecutionQCOM((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPerTileEndInfoQCOM*, void>)func.Invoke);
    }
}

/// <summary>
/// The legacy latency commands take their settings as raw arguments rather than info structs, here
/// two Bool32 flags followed by an int.
/// </summary>
public readonly struct VkSetLatencySleepModeLegacyNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, Bool32, Bool32, int, void> Invoke;

    public unsafe VkSetLatencySleepModeLegacyNV(delegate* unmanaged[Cdecl]<VkDevice, Bool32, Bool32, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkSetLatencySleepModeLegacyNV(PfnVkVoidFunction func)
    {
        return new VkSetLatencySleepModeLegacyNV((delegate* unmanaged[Cdecl]<VkDevice, Bool32, Bool32, int, void>)func.Invoke);
    }
}

/// <summary>
/// The semaphore and the nint are passed by value. The command returns nothing, so the caller gets
/// no result to inspect.
/// </summary>
public readonly struct VkLatencySleepLegacyNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint, void> Invoke;

    public unsafe VkLatencySleepLegacyNV(delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkLatencySleepLegacyNV(PfnVkVoidFunction func)
    {
        return new VkLatencySleepLegacyNV((delegate* unmanaged[Cdecl]<VkDevice, VkSemaphore, nint, void>)func.Invoke);
    }
}

public readonly struct VkSetLatencyMarkerLegacyNV
{
    /// <summary>
    /// The nint and int are handed to the native side unchanged, with no conversion in this struct.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, nint, int, void> Invoke;

    public unsafe VkSetLatencyMarkerLegacyNV(delegate* unmanaged[Cdecl]<VkDevice, nint, int, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkSetLatencyMarkerLegacyNV(PfnVkVoidFunction func)
    {
        return new VkSetLatencyMarkerLegacyNV((delegate* unmanaged[Cdecl]<VkDevice, nint, int, void>)func.Invoke);
    }
}

public readonly struct VkGetLatencyTimingsLegacyNV
{
    /// <summary>
    /// The void* gives no element type or count. The caller must supply a buffer laid out and sized
    /// exactly as the native command expects, because nothing here can check it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, void*, void> Invoke;

    public unsafe VkGetLatencyTimingsLegacyNV(delegate* unmanaged[Cdecl]<VkDevice, void*, void> handle)
    {
        Invoke = handle;
    }

    public static unsafe explicit operator VkGetLatencyTimingsLegacyNV(PfnVkVoidFunction func)
    {
        return new VkGetLatencyTimingsLegacyNV((delegate* unmanaged[Cdecl]<VkDevice, void*, void>)func.Invoke);
    }
}
