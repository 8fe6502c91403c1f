/*
 * Bump allocator over one host-visible, host-coherent buffer that stays mapped for its lifetime.
 * Allocate rounds each request to Alignment, advances a cursor and returns a pointer into the
 * mapping along with the byte offset. Reset rewinds to zero, and ResetForSwapchain rewinds to the
 * start of one image's slice. The extension class adds typed allocation, copying writes and a
 * descriptor-info helper on top of IFixedAllocator.
 */
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.util;

public class TransientVkBuffer : IDisposable, ITransientBuffer, IFixedAllocator
{
    public BufferEx AllocatedBuffer;
    public MappedMemory MappedMemory;

    public ByteSize CurrentOffset;
    public ByteSize TotalSize => AllocatedBuffer.BufferSize;
    public ByteSize Alignment { get; private set; }
    public VkBuffer Buffer => AllocatedBuffer.VkBuffer;


    public TransientVkBuffer(ByteSize size, ByteSize alignment, IBufferAllocator customAllocator, VkBufferUsageFlags usage = VkBufferUsageFlags.UniformBuffer)
    {
        AllocatedBuffer =
            customAllocator.CreateBuffer(new BufferEx.CreateInfo()
            {
                BufferSize = size,
                BufferUsage = usage,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
                Name = "TransientBuffer"
            });

        MappedMemory = AllocatedBuffer.Map();
        CurrentOffset = ByteSize.Zero;
        Alignment = alignment;
    }

    public Ptr Allocate(ByteSize size, out ByteSize offset)
    {
        // The request is rounded to Alignment before the cursor moves, so offsets stay on
        // Alignment boundaries as long as the cursor started on one.
        var alignedSize = size.AlignTo(Alignment);
        offset = CurrentOffset;
        CurrentOffset += alignedSize;

        // The cursor has already advanced when this check throws, so later calls keep failing
        // until Reset or ResetForSwapchain moves it back.
        if (CurrentOffset > AllocatedBuffer.BufferSize)
        {
            throw new Exception("Transient UBO buffer overflow");
        }
        // The same offset is returned so the caller can locate this region inside the VkBuffer as
        // well as through the pointer.
        return MappedMemory.MapPtr.Offset(offset);
    }

    public void Reset() => CurrentOffset = ByteSize.Zero;

    /// <summary>
    /// Splits TotalSize into imageCount equal slices. For example, 3000 bytes over 3 images gives
    /// 1000 per image, and image 2 starts at 2000. Allocate still checks only the buffer end, not
    /// the slice end.
    /// </summary>
    public void ResetForSwapchain(int currentImage, int imageCount)
    {
        var imageAllocation = TotalSize / imageCount;
        CurrentOffset = imageAllocation * currentImage;
    }

    public void Dispose()
    {
        // The mapping is released before the buffer that owns it.
        MappedMemory.Dispose();
        AllocatedBuffer.Dispose();
    }

}

public static class TransientBufferEx
{
    // Per-type aligned size — this is what you should multiply by imageCount
    // to size a whole transient buffer.
    public static ByteSize GetAlignedSize(this IFixedAllocator buffer, ByteSize size)  => size.AlignTo(buffer.Alignment);
    public static ByteSize GetAlignedSize<T>(this IFixedAllocator buffer) where T : unmanaged => buffer.GetAlignedSize(ByteSize.Of<T>());
    public static unsafe T* Allocate<T> (this IFixedAllocator buffer, out ByteSize offset) where T : unmanaged => (T*)(void*)buffer.Allocate(size: ByteSize.Of<T>(), offset: out offset);
    /// <summary>
    /// Allocates Of&lt;T&gt;(count) bytes and views them as count elements.
    /// </summary>
    public static unsafe Span<T> AllocateSpan<T>(this IFixedAllocator buffer, ElementCount count, out ByteSize offset) where T : unmanaged => new Span<T>((void*)buffer.Allocate(ByteSize.Of<T>(count), out offset), (int)count);
    public static unsafe void Write<T>(this IFixedAllocator buffer, in T data, out ByteSize offset) where T : unmanaged => *buffer.Allocate<T>(out offset) = data;
    public static unsafe void Write<T>(this IFixedAllocator buffer, in ReadOnlySpan<T> data, out ByteSize offset) where T : unmanaged
    {
        var ptr = buffer.AllocateSpan<T>((ElementCount)data.Length, out offset);

        fixed (T* p = &data.GetPinnableReference())
            Mem.Copy(p, ptr.AsPtr(), (ElementCount)data.Length);
    }


    /// <summary>
    /// The descriptor starts at offset zero and spans one aligned T.
    /// </summary>
    public static VkDescriptorBufferInfo GetDescriptorBufferInfo<T>(this ITransientBuffer buffer) where T : unmanaged => new ()
    {
        Buffer = buffer.Buffer,
        Offset = (ByteSize64)ByteSize.Zero,
        Range = (ByteSize64)buffer.GetAlignedSize<T>()
    };
}
