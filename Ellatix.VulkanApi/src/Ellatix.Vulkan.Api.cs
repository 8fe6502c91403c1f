// ReSharper disable InconsistentNaming
namespace Ellatix.VulkanApi;

/// <summary>
/// Holds a typed unmanaged pointer to the command that builds a descriptor set layout from a
/// create-info struct. Like every struct below, it adds no checks or marshalling, so each pointer
/// argument must point to pinned or native memory for the length of the call. The VkResult comes
/// straight back, and nothing here inspects it.
/// </summary>
public readonly unsafe struct VkCreateDescriptorSetLayout(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkAllocationCallbacks*, VkDescriptorSetLayout*, VkResult> handle)
{
    /// <summary>
    /// Callers go straight through this field, as in Invoke(device, &amp;info, null, &amp;layout).
    /// A default-constructed struct leaves it null, and calling a null function pointer crashes the
    /// process instead of throwing a managed exception, so build the struct only from a looked-up
    /// address.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkAllocationCallbacks*, VkDescriptorSetLayout*, VkResult> Invoke = handle;

    /// <summary>
    /// The cast only reinterprets the address held by func.Invoke as this signature and verifies
    /// nothing. The address must therefore have been loaded for the command of the same name; a
    /// different argument list would corrupt the native call instead of failing at this point.
    /// </summary>
    public static unsafe explicit operator VkCreateDescriptorSetLayout(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayoutCreateInfo*, VkAllocationCallbacks*, VkDescriptorSetLayout*, VkResult>)func.Invoke);
}

/// <summary>
/// Destroying a layout returns nothing through this Cdecl void signature, so failures cannot be
/// observed here. The allocator pointer should match the one given at creation, with null in both
/// places being the usual pairing.
/// </summary>
public readonly unsafe struct VkDestroyDescriptorSetLayout(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, VkAllocationCallbacks*, void> Invoke = handle;

    public static unsafe explicit operator VkDestroyDescriptorSetLayout(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetLayout, VkAllocationCallbacks*, void>)func.Invoke);
}

/// <summary>
/// The new pool handle is written through the last pointer only when the call succeeds, so read it
/// after checking the returned VkResult.
/// </summary>
public readonly unsafe struct VkCreateDescriptorPool(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPoolCreateInfo*, VkAllocationCallbacks*, VkDescriptorPool*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPoolCreateInfo*, VkAllocationCallbacks*, VkDescriptorPool*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkCreateDescriptorPool(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPoolCreateInfo*, VkAllocationCallbacks*, VkDescriptorPool*, VkResult>)func.Invoke);
}

/// <summary>
/// Destroying a pool also frees every set allocated from it, so those set handles must not be used
/// or passed to the free command afterwards.
/// </summary>
public readonly unsafe struct VkDestroyDescriptorPool(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkAllocationCallbacks*, void> Invoke = handle;

    public static unsafe explicit operator VkDestroyDescriptorPool(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkAllocationCallbacks*, void>)func.Invoke);
}

public readonly unsafe struct VkResetDescriptorPool(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkFlags, VkResult> handle)
{
    /// <summary>
    /// The flags argument is plain VkFlags; core Vulkan reserves it and expects zero, so pass
    /// default unless an extension defines bits.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkFlags, VkResult> Invoke = handle;

    public static unsafe explicit operator VkResetDescriptorPool(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, VkFlags, VkResult>)func.Invoke);
}

/// <summary>
/// The output pointer must have room for as many handles as the allocate-info requests. For
/// example, a request for 3 sets needs a stackalloc of 3 VkDescriptorSet values, and all 3 are
/// filled on success.
/// </summary>
public readonly unsafe struct VkAllocateDescriptorSets(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetAllocateInfo*, VkDescriptorSet*, VkResult> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetAllocateInfo*, VkDescriptorSet*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkAllocateDescriptorSets(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorSetAllocateInfo*, VkDescriptorSet*, VkResult>)func.Invoke);
}

public readonly unsafe struct VkFreeDescriptorSets(
    delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, int, VkDescriptorSet*, VkResult> handle)
{
    /// <summary>
    /// The count is int where Vulkan declares an unsigned 32-bit value, so counts up to
    /// int.MaxValue pass unchanged. The handle array must hold at least that many entries.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, int, VkDescriptorSet*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkFreeDescriptorSets(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkDescriptorPool, int, VkDescriptorSet*, VkResult>)func.Invoke);
}

public readonly unsafe struct VkUpdateDescriptorSets(
    delegate* unmanaged[Cdecl]<VkDevice, int, VkWriteDescriptorSet*, int, VkCopyDescriptorSet*, void> handle)
{
    /// <summary>
    /// Takes two count-and-array pairs, the first for writes and the second for copies. Vulkan
    /// performs all writes before any copies, and either count may be 0 with a null array.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkWriteDescriptorSet*, int, VkCopyDescriptorSet*, void> Invoke = handle;

    public static unsafe explicit operator VkUpdateDescriptorSets(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, int, VkWriteDescriptorSet*, int, VkCopyDescriptorSet*, void>)func.Invoke);
}

/// <summary>
/// Like every Cmd command here, this only records into the command buffer; nothing runs on the
/// device until the buffer is submitted.
/// </summary>
public readonly unsafe struct VkCmdBindPipeline(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBindPipeline(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipeline, void>)func.Invoke);
}

public readonly unsafe struct VkCmdBindDescriptorSets(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkDescriptorSet*, int, int*, void> handle)
{
    /// <summary>
    /// Arguments run: bind point, layout, first set index, set count, set array, dynamic offset
    /// count, offset array. Binding 2 sets with a first index of 1 replaces slots 1 and 2 and
    /// leaves slot 0 as it was. The dynamic offsets must match, in order, the dynamic descriptors
    /// in those sets.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkDescriptorSet*, int, int*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBindDescriptorSets(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineBindPoint, VkPipelineLayout, int, int, VkDescriptorSet*, int, int*, void>)func.Invoke);
}

/// <summary>
/// The clear colour is passed by pointer, followed by a count-and-array of subresource ranges. The
/// layout argument must be the layout the image is actually in when the command executes.
/// </summary>
public readonly unsafe struct VkCmdClearColorImage(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearColorValue*, int, VkImageSubresourceRange*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearColorValue*, int, VkImageSubresourceRange*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdClearColorImage(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearColorValue*, int, VkImageSubresourceRange*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDispatch(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void> handle)
{
    /// <summary>
    /// The three ints are workgroup counts in x, y and z, not thread counts. A 1920×1080 image with
    /// 16×16 groups needs 120, 68 and 1, because 1080/16 is 67.5 and rounding down to 67 would
    /// leave the bottom rows unprocessed.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDispatch(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDispatchIndirect(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void> handle)
{
    /// <summary>
    /// The three group counts are read from the buffer at the given offset only when the command
    /// executes, so earlier GPU work in the same submission can write them.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDispatchIndirect(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetEvent(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void> handle)
{
    /// <summary>
    /// The set and reset event wrappers have identical signatures, so casting an address looked up
    /// under the wrong name still compiles and silently records the other command.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetEvent(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void>)func.Invoke);
}

public readonly unsafe struct VkCmdResetEvent(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void> Invoke = handle;

    public static unsafe explicit operator VkCmdResetEvent(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkEvent, VkPipelineStageFlags, void>)func.Invoke);
}

public readonly unsafe struct VkCmdWaitEvents(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkPipelineStageFlags, VkPipelineStageFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void> handle)
{
    /// <summary>
    /// Takes eleven arguments: the event count and array, the source and destination stage masks,
    /// then three count-and-array pairs for global, buffer and image barriers in that order. Unused
    /// pairs take 0 and null.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkPipelineStageFlags, VkPipelineStageFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdWaitEvents(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkEvent*, VkPipelineStageFlags, VkPipelineStageFlags, int, VkMemoryBarrier*, int, VkBufferMemoryBarrier*, int, VkImageMemoryBarrier*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdPushConstants(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineLayout, VkShaderStageFlags, int, int, void*, void> handle)
{
    /// <summary>
    /// The two ints are a byte offset and a byte size into the push constant range, and Vulkan
    /// requires both to be multiples of 4. An offset of 16 with a size of 64 writes bytes 16
    /// through 79 from the void pointer. The stage flags must cover every stage whose range
    /// overlaps those bytes.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineLayout, VkShaderStageFlags, int, int, void*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdPushConstants(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPipelineLayout, VkShaderStageFlags, int, int, void*, void>)func.Invoke);
}

public readonly unsafe struct VkCreateGraphicsPipelines(
    delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkGraphicsPipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult> handle)
{
    /// <summary>
    /// The output array needs one slot per create info. A count of 2 fills pipelines[0] and
    /// pipelines[1]. The cache argument may be a null handle when no pipeline cache is used.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkGraphicsPipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkCreateGraphicsPipelines(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCache, int, VkGraphicsPipelineCreateInfo*, VkAllocationCallbacks*, VkPipeline*, VkResult>)func.Invoke);
}

public readonly unsafe struct VkCreateFramebuffer(
    delegate* unmanaged[Cdecl]<VkDevice, VkFramebufferCreateInfo*, VkAllocationCallbacks*, VkFramebuffer*, VkResult> handle)
{
    /// <summary>
    /// The attachments named in the create info must be compatible with the render pass it
    /// references; the handle is written only on success.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkFramebufferCreateInfo*, VkAllocationCallbacks*, VkFramebuffer*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkCreateFramebuffer(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkFramebufferCreateInfo*, VkAllocationCallbacks*, VkFramebuffer*, VkResult>)func.Invoke);
}

public readonly unsafe struct VkDestroyFramebuffer(
    delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, VkAllocationCallbacks*, void> Invoke = handle;

    public static unsafe explicit operator VkDestroyFramebuffer(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkFramebuffer, VkAllocationCallbacks*, void>)func.Invoke);
}

public readonly unsafe struct VkCreateRenderPass(
    delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo*, VkAllocationCallbacks*, VkRenderPass*, VkResult> handle)
{
    /// <summary>
    /// Render pass creation follows the same pattern as the other create commands: the info is read
    /// during the call and the handle is returned through the last pointer.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo*, VkAllocationCallbacks*, VkRenderPass*, VkResult> Invoke = handle;

    public static unsafe explicit operator VkCreateRenderPass(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderPassCreateInfo*, VkAllocationCallbacks*, VkRenderPass*, VkResult>)func.Invoke);
}

public readonly unsafe struct VkDestroyRenderPass(
    delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkAllocationCallbacks*, void> handle)
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkAllocationCallbacks*, void> Invoke = handle;

    public static unsafe explicit operator VkDestroyRenderPass(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkAllocationCallbacks*, void>)func.Invoke);
}

public readonly unsafe struct VkGetRenderAreaGranularity(
    delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, void> handle)
{
    /// <summary>
    /// Writes the granularity into the extent pointer. With a granularity of 32×32, a render area
    /// at x 64 with width 128 is aligned, while x 70 is not and may run slower.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, void> Invoke = handle;

    public static unsafe explicit operator VkGetRenderAreaGranularity(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkDevice, VkRenderPass, VkExtent2D*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetViewport(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewport*, void> handle)
{
    /// <summary>
    /// Arguments are the first viewport index, a count, and an array of that many viewports.
    /// Passing first 0 and count 1 replaces only viewport 0.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewport*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetViewport(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkViewport*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetScissor(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void> handle)
{
    /// <summary>
    /// Uses the same first-index, count and array layout as the viewport command, with one
    /// rectangle per scissor slot.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetScissor(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkRect2D*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetLineWidth(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void> handle)
{
    /// <summary>
    /// This has an effect only when the bound pipeline declares line width as dynamic state. Widths
    /// other than 1.0 require the wideLines device feature.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetLineWidth(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, float, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetDepthBias(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, float, void> handle)
{
    /// <summary>
    /// The three floats are the constant factor, the clamp and the slope factor, in that order.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, float, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetDepthBias(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, float, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetBlendConstants(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, float*, void> handle)
{
    /// <summary>
    /// The pointer must address four consecutive floats holding R, G, B and A, for example a
    /// stackalloc float[4].
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, float*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetBlendConstants(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, float*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetDepthBounds(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, void> handle)
{
    /// <summary>
    /// The two floats are the minimum and maximum depth bounds and are used only when depth bounds
    /// testing is enabled in the pipeline.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetDepthBounds(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, float, float, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetStencilCompareMask(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> handle)
{
    /// <summary>
    /// The int stands in for an unsigned 32-bit mask, so -1 selects all 32 bits and 0xFF selects
    /// the low 8 bits used by an 8-bit stencil format.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetStencilCompareMask(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetStencilWriteMask(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> handle)
{
    /// <summary>
    /// The write mask uses the same face-flag and int encoding as the compare mask, and can be set
    /// separately for the front and back faces.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetStencilWriteMask(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdSetStencilReference(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> handle)
{
    /// <summary>
    /// The reference value is compared against stencil contents under the compare mask set above;
    /// the face flags choose which faces it applies to.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdSetStencilReference(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkStencilFaceFlags, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdBindIndexBuffer(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkIndexType, void> handle)
{
    /// <summary>
    /// The offset must be a multiple of the index size, for example 4 bytes for 32-bit indices.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkIndexType, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBindIndexBuffer(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, VkIndexType, void>)func.Invoke);
}

public readonly unsafe struct VkCmdBindVertexBuffers(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> handle)
{
    /// <summary>
    /// Arguments are the first binding, a count, then two arrays of that length holding buffers and
    /// byte offsets, matched element by element.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBindVertexBuffers(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDraw(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, void> handle)
{
    /// <summary>
    /// The four ints are vertex count, instance count, first vertex and first instance. Passing 3,
    /// 1, 0, 0 draws a single triangle.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDraw(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDrawIndexed(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, void> handle)
{
    /// <summary>
    /// The fourth int, vertexOffset, is signed and is added to every fetched index. With a
    /// vertexOffset of 100, index 5 reads vertex 105.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDrawIndexed(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, int, int, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDrawIndirect(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void> handle)
{
    /// <summary>
    /// The last two ints are draw count and byte stride. Each plain indirect record is 16 bytes, so
    /// 4 draws with a stride of 16 read 64 bytes starting at the offset.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDrawIndirect(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdDrawIndexedIndirect(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void> handle)
{
    /// <summary>
    /// Same layout as the plain indirect draw, but each indexed record is 20 bytes, so tightly
    /// packed draws use a stride of 20.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void> Invoke = handle;

    public static unsafe explicit operator VkCmdDrawIndexedIndirect(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, int, int, void>)func.Invoke);
}

public readonly unsafe struct VkCmdBlitImage(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageBlit*, VkFilter, void> handle)
{
    /// <summary>
    /// Arguments are the source image and layout, the destination image and layout, a region count
    /// and array, and the filter used when regions differ in size.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageBlit*, VkFilter, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBlitImage(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageBlit*, VkFilter, void>)func.Invoke);
}

public readonly unsafe struct VkCmdClearDepthStencilImage(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearDepthStencilValue*, int, VkImageSubresourceRange*, void> handle)
{
    /// <summary>
    /// This is the depth and stencil counterpart of the colour clear: a value pointer followed by a
    /// count-and-array of subresource ranges.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearDepthStencilValue*, int, VkImageSubresourceRange*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdClearDepthStencilImage(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkClearDepthStencilValue*, int, VkImageSubresourceRange*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdClearAttachments(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkClearAttachment*, int, VkClearRect*, void> handle)
{
    /// <summary>
    /// Unlike the image clears, this works on attachments inside an active render pass, using two
    /// count-and-array pairs for attachments and rectangles.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkClearAttachment*, int, VkClearRect*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdClearAttachments(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkClearAttachment*, int, VkClearRect*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdResolveImage(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageResolve*, void> handle)
{
    /// <summary>
    /// Resolves multisampled source regions into a single-sample destination, with the same image,
    /// layout and region-array order as the blit but no filter.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageResolve*, void> Invoke = handle;

    public static unsafe explicit operator VkCmdResolveImage(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImage, VkImageLayout, VkImage, VkImageLayout, int, VkImageResolve*, void>)func.Invoke);
}

public readonly unsafe struct VkCmdBeginRenderPass(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassContents, void> handle)
{
    /// <summary>
    /// The begin info carries the framebuffer, render area and clear values. The contents argument
    /// chooses between commands recorded inline and commands from secondary buffers for the first
    /// subpass.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassContents, void> Invoke = handle;

    public static unsafe explicit operator VkCmdBeginRenderPass(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderPassBeginInfo*, VkSubpassContents, void>)func.Invoke);
}

public readonly unsafe struct VkCmdNextSubpass(
    delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassContents, void> handle)
{
    /// <summary>
    /// Advances to the next subpass with the same contents choice. It must not be called more times
    /// than the render pass has subpasses minus one.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassContents, void> Invoke = handle;

    public static unsafe explicit operator VkCmdNextSubpass(PfnVkVoidFunction func) =>
        new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSubpassContents, void>)func.Invoke);
}
