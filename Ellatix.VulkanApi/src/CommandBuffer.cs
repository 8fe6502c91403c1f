/*
 * Wraps a VkCommandBuffer handle together with the Device it came from. PInvoke returns the
 * device's function table by reference, so the generated recording calls in VkDeviceExtensions
 * dispatch through that device. The overloads mostly adapt arguments. Single structs become
 * one-element spans over the caller's value, ByteSize values become ints, and omitted barrier
 * lists or counts get defaults. The implicit conversion lets a CommandBuffer stand wherever a raw
 * VkCommandBuffer is expected.
 */
namespace Ellatix.VulkanApi;

/// <summary>
/// A command buffer of a device. The recording commands are the wrappers of VkDeviceExtensions for
/// command buffer handles; they go through the device's function table.
/// </summary>
public class CommandBuffer : VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable>
{
    /// <summary>
    /// Neither argument is checked; a null handle shows up only through IsNull.
    /// </summary>
    public CommandBuffer(Device device, VkCommandBuffer handle)
    {
        Device = device;
        Handle = handle;
    }

    /// <summary>
    /// Device this command buffer belongs to.
    /// </summary>
    public Device Device { get; }

    public VkCommandBuffer Handle { get; init; }
    /// <summary>
    /// Returns by reference, so calls use the device's table itself and never a copy of it.
    /// </summary>
    public ref VkDevice.FunctionTable PInvoke => ref Device.PInvoke;

    public bool IsNull() => Handle.IsNull();

    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    /// <summary>
    /// The raw handle as an nint, together with VkObjectType, serves the IVulkanHandle contract.
    /// </summary>
    public nint VkHandle => Handle.VkHandle;

    /// <summary>
    /// Pushes the bytes of values at offset.
    /// </summary>
    public void PushConstants<T>(VkPipelineLayout layout, VkShaderStageFlags stageFlags, ByteSize offset, ReadOnlySpan<T> values)
        where T : unmanaged
        => this.PushConstants(layout, stageFlags, (int)offset, MemoryMarshal.AsBytes(values));

    /// <summary>
    /// The ByteSize32 span is reinterpreted as ints without copying. Vulkan consumes one offset per
    /// dynamic descriptor, in set and binding order.
    /// </summary>
    public void BindDescriptorSets(VkPipelineBindPoint pipelineBindPoint, VkPipelineLayout layout, int firstSet, ReadOnlySpan<VkDescriptorSet> descriptorSets, ReadOnlySpan<ByteSize32> dynamicOffsets)
        => this.BindDescriptorSets(pipelineBindPoint, layout, firstSet, descriptorSets, MemoryMarshal.Cast<ByteSize32, int>(dynamicOffsets));

    /// <summary>
    /// Passes an empty offset list, which fits only sets without dynamic uniform or storage buffer
    /// descriptors.
    /// </summary>
    public void BindDescriptorSets(VkPipelineBindPoint pipelineBindPoint, VkPipelineLayout layout, int firstSet, ReadOnlySpan<VkDescriptorSet> descriptorSets)
        => this.BindDescriptorSets(pipelineBindPoint, layout, firstSet, descriptorSets, ReadOnlySpan<int>.Empty);

    /// <summary>
    /// vkCmdPipelineBarrier with the barrier lists optional.
    /// </summary>
    public void PipelineBarrier(VkPipelineStageFlags srcStageMask, VkPipelineStageFlags dstStageMask, VkDependencyFlags dependencyFlags = 0,
        ReadOnlySpan<VkMemoryBarrier> memoryBarriers = default, ReadOnlySpan<VkBufferMemoryBarrier> bufferMemoryBarriers = default,
        ReadOnlySpan<VkImageMemoryBarrier> imageMemoryBarriers = default)
        => VkDeviceExtensions.PipelineBarrier(this, srcStageMask, dstStageMask, dependencyFlags, memoryBarriers, bufferMemoryBarriers, imageMemoryBarriers);

    /// <summary>
    /// vkCmdPipelineBarrier with a single image barrier.
    /// </summary>
    public void PipelineBarrier(VkPipelineStageFlags srcStageMask, VkPipelineStageFlags dstStageMask, in VkImageMemoryBarrier imageMemoryBarriers)
        => VkDeviceExtensions.PipelineBarrier(this, srcStageMask, dstStageMask, 0, default, default, new ReadOnlySpan<VkImageMemoryBarrier>(in imageMemoryBarriers));

    /// <summary>
    /// Takes full memory and buffer barrier lists plus exactly one image barrier, viewed in place
    /// as a one-element span.
    /// </summary>
    public void PipelineBarrier(VkPipelineStageFlags srcStageMask, VkPipelineStageFlags dstStageMask, VkDependencyFlags dependencyFlags,
        ReadOnlySpan<VkMemoryBarrier> memoryBarriers, ReadOnlySpan<VkBufferMemoryBarrier> bufferMemoryBarriers, in VkImageMemoryBarrier imageMemoryBarrier)
        => VkDeviceExtensions.PipelineBarrier(this, srcStageMask, dstStageMask, dependencyFlags, memoryBarriers, bufferMemoryBarriers, new ReadOnlySpan<VkImageMemoryBarrier>(in imageMemoryBarrier));

    /// <summary>
    /// The single region is referenced in place rather than copied; regions must already describe
    /// offsets inside srcBuffer.
    /// </summary>
    public void CopyBufferToImage(VkBuffer srcBuffer, VkImage dstImage, VkImageLayout layout, in VkBufferImageCopy region)
        => VkDeviceExtensions.CopyBufferToImage(this, srcBuffer, dstImage, layout, new ReadOnlySpan<VkBufferImageCopy>(in region));

    public void CopyBufferToImage(VkBuffer srcBuffer, VkImage dstImage, VkImageLayout layout, ReadOnlySpan<VkBufferImageCopy> regions)
        => VkDeviceExtensions.CopyBufferToImage(this, srcBuffer, dstImage, layout, regions);

    /// <summary>
    /// The filter matters when the source and destination regions differ in size, as when halving a
    /// mip level.
    /// </summary>
    public void BlitImage(VkImage srcImage, VkImageLayout srcImageLayout, VkImage dstImage, VkImageLayout dstImageLayout, in VkImageBlit region, VkFilter filter)
        => VkDeviceExtensions.BlitImage(this, srcImage, srcImageLayout, dstImage, dstImageLayout, new ReadOnlySpan<VkImageBlit>(in region), filter);

    /// <summary>
    /// Sets one viewport at firstViewport; the in parameter is wrapped as a one-element span.
    /// </summary>
    public void SetViewport(int firstViewport, in VkViewport viewport)
        => VkDeviceExtensions.SetViewport(this, firstViewport, new ReadOnlySpan<VkViewport>(in viewport));

    /// <summary>
    /// Sets one scissor rectangle at firstScissor, wrapped the same way.
    /// </summary>
    public void SetScissor(int firstScissor, in VkRect2D scissor)
        => VkDeviceExtensions.SetScissor(this, firstScissor, new ReadOnlySpan<VkRect2D>(in scissor));

    /// <summary>
    /// With the defaults, this draws one instance starting at vertex 0 and instance 0.
    /// </summary>
    public void Draw(int vertexCount, int instanceCount = 1, int firstVertex = 0, int firstInstance = 0)
        => VkDeviceExtensions.Draw(this, vertexCount, instanceCount, firstVertex, firstInstance);

    /// <summary>
    /// vertexOffset is added to every fetched index; for example, index 3 with vertexOffset 100
    /// reads vertex 103.
    /// </summary>
    public void DrawIndexed(int indexCount, int instanceCount = 1, int firstIndex = 0, int vertexOffset = 0, int firstInstance = 0)
        => VkDeviceExtensions.DrawIndexed(this, indexCount, instanceCount, firstIndex, vertexOffset, firstInstance);

    /// <summary>
    /// drawCount tightly packed VkDrawIndirectCommand records from offset.
    /// </summary>
    public unsafe void DrawIndirect(VkBuffer buffer, ByteSize64 offset, int drawCount)
        => VkDeviceExtensions.DrawIndirect(this, buffer, offset, drawCount, sizeof(VkDrawIndirectCommand));

    /// <summary>
    /// The stride is cast to int. Vulkan requires it to be a multiple of 4 and at least the size of
    /// VkDrawIndirectCommand when drawCount exceeds 1.
    /// </summary>
    public void DrawIndirect(VkBuffer buffer, ByteSize64 offset, int drawCount, ByteSize stride)
        => VkDeviceExtensions.DrawIndirect(this, buffer, offset, drawCount, (int)stride);

    /// <summary>
    /// Both pointers are dereferenced, so each must point to a valid struct.
    /// </summary>
    public unsafe void BeginRenderPass2(VkRenderPassBeginInfo* renderPassBegin, VkSubpassBeginInfo* subpassBeginInfo)
        => VkDeviceExtensions.BeginRenderPass2(this, in *renderPassBegin, in *subpassBeginInfo);

    /// <summary>
    /// Takes the render pass info by pointer and the subpass info by reference.
    /// </summary>
    public unsafe void BeginRenderPass2(VkRenderPassBeginInfo* renderPassBegin, in VkSubpassBeginInfo subpassBeginInfo)
        => VkDeviceExtensions.BeginRenderPass2(this, in *renderPassBegin, in subpassBeginInfo);

    /// <summary>
    /// A null CommandBuffer makes this conversion throw NullReferenceException.
    /// </summary>
    public static implicit operator VkCommandBuffer(CommandBuffer commandBuffer) => commandBuffer.Handle;
}
