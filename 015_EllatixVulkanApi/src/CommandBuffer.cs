namespace Ellatix.VulkanApi;

/// <summary>
/// A command buffer of a device. The recording commands are the wrappers of VkDeviceExtensions for
/// command buffer handles; they go through the device's function table.
/// </summary>
public class CommandBuffer : VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable>
{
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
    public ref VkDevice.FunctionTable PInvoke => ref Device.PInvoke;

    public bool IsNull() => Handle.IsNull();

    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    public nint VkHandle => Handle.VkHandle;

    /// <summary>
    /// Pushes the bytes of values at offset.
    /// </summary>
    public void PushConstants<T>(VkPipelineLayout layout, VkShaderStageFlags stageFlags, ByteSize offset, ReadOnlySpan<T> values)
        where T : unmanaged
        => this.PushConstants(layout, stageFlags, (int)offset, MemoryMarshal.AsBytes(values));

    public void BindDescriptorSets(VkPipelineBindPoint pipelineBindPoint, VkPipelineLayout layout, int firstSet, ReadOnlySpan<VkDescriptorSet> descriptorSets, ReadOnlySpan<ByteSize32> dynamicOffsets)
        => this.BindDescriptorSets(pipelineBindPoint, layout, firstSet, descriptorSets, MemoryMarshal.Cast<ByteSize32, int>(dynamicOffsets));

    public void BindDescriptorSets(VkPipelineBindPoint pipelineBindPoint, VkPipelineLayout layout, int firstSet, ReadOnlySpan<VkDescriptorSet> descriptorSets)
        => this.BindDescriptorSets(pipelineBindPoint, layout, firstSet, descriptorSets, ReadOnlySpan<int>.Empty);

    public static implicit operator VkCommandBuffer(CommandBuffer commandBuffer) => commandBuffer.Handle;
}
