/*
 * Wraps a buffer allocation as a small value type that can be mapped, bound and null-checked,
 * either borrowing the allocation or owning the BufferEx it came from. All size, offset and handle
 * properties read from the stored allocation info, and only an owning view disposes anything. The
 * extensions build views, create a host-visible storage buffer, and bind several views as vertex
 * buffers in one call.
 */
using Ellatix;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public readonly struct BufferView : IDisposable, IMappable, IBindBuffer, INullable
{
    public readonly BufferAllocationInfo baInfo;
    /// <summary>
    /// Null for views built from allocation info. When it is set, Dispose releases this buffer.
    /// </summary>
    readonly BufferEx? _owner;

    public BufferView(BufferAllocationInfo allocInfo)
    {
        baInfo = allocInfo;
        _owner = null;
    }

    public BufferView(BufferEx ownedBuffer)
    {
        _owner = ownedBuffer;
        baInfo = ownedBuffer.BufferAllocationInfo;
    }

    /// <summary>
    /// True exactly when the view holds no owner, meaning it was built from a BufferAllocationInfo.
    /// </summary>
    public bool IsPartition => _owner == null;
    public ByteSize MapSize => baInfo.BufferSize;
    /// <summary>
    /// MapOffset and BindOffset both come from BufferOffset, so mapping and binding address the
    /// same region.
    /// </summary>
    public ByteSize MapOffset => baInfo.BufferOffset;
    public AllocationInfo AllocationInfo => baInfo.AllocationInfo;
    public VkBuffer VkBuffer => baInfo.VkBuffer;
    public ByteSize BindOffset => baInfo.BufferOffset;
    public ByteSize BufferSize => baInfo.BufferSize;
    public VkBufferUsageFlags BufferUsage => baInfo.Usage;

    public bool IsNull() => baInfo.VkBuffer.IsNull();

    /// <summary>
    /// Does nothing for borrowed views. Copies of an owning view share the same owner reference, so
    /// each copy's Dispose calls the owner's Dispose.
    /// </summary>
    public void Dispose() => _owner?.Dispose();

    public static explicit operator BufferView(BufferAllocationInfo alloc)
        => new(alloc);
    public static explicit operator BufferView(BufferEx ownBuffer)
        => new(ownBuffer);
}

public static class BufferViewExtensions
{
    public static BufferView AsBufferView(this BufferEx buffer)
        => new(buffer);

    public static BufferView AsBufferView(this BufferAllocationInfo alloc)
        => new(alloc);

    public static BufferView CreateBufferView(
        this DeviceEx device,
        BufferEx.CreateInfo createinfo)
            => device.CreateBuffer(createinfo).AsBufferView();

    /// <summary>
    /// A host-visible, coherent storage buffer, for results the CPU reads back.
    /// </summary>
    public static BufferEx CreateHostVisibleUavBuffer(this DeviceEx device, string name, ByteSize size)
        => device.CreateBuffer(new()
        {
            Name = name, BufferSize = size,
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
        });

    /// <summary>
    /// Binds the views to consecutive bindings from index, each at its own bind offset.
    /// </summary>
    public static void BindVertexBuffers(this CommandBuffer commandBuffer, int index, params ReadOnlySpan<BufferView> buffers)
    {
        // The two spans are parallel: entry i holds view i's handle and its offset. For example,
        // three views produce three handles and three offsets, bound from index onward.
        Span<VkBuffer> vkBuffers = stackalloc VkBuffer[buffers.Length];
        Span<ByteSize64> offsets = stackalloc ByteSize64[buffers.Length];
        for (int i = 0; i < buffers.Length; i++)
        {
            vkBuffers[i] = buffers[i].VkBuffer;
            offsets[i] = buffers[i].BindOffset;
        }
        commandBuffer.BindVertexBuffers(index, vkBuffers, offsets);
    }
}
