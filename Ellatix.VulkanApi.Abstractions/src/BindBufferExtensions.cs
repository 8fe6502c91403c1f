/*
 * Extension methods on CommandBuffer that turn any IBindBuffer into the raw buffer handle and byte
 * offset that the CommandBuffer's own bind and draw calls take. Each helper reads VkBuffer and
 * BindOffset from the wrapper, adds an optional extra offset, and forwards the call. The
 * multi-buffer overloads gather handles and offsets into two stack spans, one entry per buffer in
 * input order, and then make a single bind call.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions;

public static class BindBufferExtensions
{
    /// <summary>
    /// The extra offset is added on top of the wrapper's own BindOffset, so the default binds
    /// exactly at BindOffset; for example, BindOffset 256 with an extra 64 binds at byte 320.
    /// </summary>
    public static void BindVertexBuffer<T>(this CommandBuffer inCommandBuffer, int inBinding, T inBuffer, ByteSize inAdditionalOffset = default) where T : IBindBuffer
    {
        inCommandBuffer.BindVertexBuffer(inBinding, inBuffer.VkBuffer, inBuffer.BindOffset + inAdditionalOffset);
    }

    public static void BindVertexBuffers<T>(this CommandBuffer inCommandBuffer, int inFirstBinding, Span<T> inBuffers) where T : IBindBuffer
    {
        // Both spans are filled in step, so the handle and offset at index i always describe
        // inBuffers[i].
        Span<VkBuffer> buffers = stackalloc VkBuffer[inBuffers.Length];
        Span<ByteSize64> offsets = stackalloc ByteSize64[inBuffers.Length];

        for (int i = 0; i < inBuffers.Length; i++)
        {
            buffers[i] = inBuffers[i].VkBuffer;
            offsets[i] = inBuffers[i].BindOffset;
        }
        
        inCommandBuffer.BindVertexBuffers(inFirstBinding, buffers, offsets);
    }

    public static void BindVertexBuffers<T>(this CommandBuffer inCommandBuffer, int inFirstBinding, Span<T> inBuffers, Span<ByteSize> inAdditionalOffsets) where T : IBindBuffer
    {
        // Each buffer needs exactly one extra offset, so mismatched lengths throw before any
        // command is recorded.
        if (inBuffers.Length != inAdditionalOffsets.Length)
        {
            throw new ArgumentException($"{nameof(inBuffers)} and {nameof(inAdditionalOffsets)} must be the same length");
        }

        Span<VkBuffer> buffers = stackalloc VkBuffer[inBuffers.Length];
        Span<ByteSize64> offsets = stackalloc ByteSize64[inBuffers.Length];

        for (int i = 0; i < inBuffers.Length; i++)
        {
            buffers[i] = inBuffers[i].VkBuffer;
            offsets[i] = inBuffers[i].BindOffset + inAdditionalOffsets[i];
        }
        
        inCommandBuffer.BindVertexBuffers(inFirstBinding, buffers, offsets);
    }

    /// <summary>
    /// The index buffer is bound at the wrapper's BindOffset with no extra offset; use the other
    /// overload to shift it.
    /// </summary>
    public static void BindIndexBuffer<T>(this CommandBuffer inCommandBuffer, T inBuffer, VkIndexType inIndexType) where T : IBindBuffer
    {
        inCommandBuffer.BindIndexBuffer(inBuffer.VkBuffer, inBuffer.BindOffset, inIndexType);
    }

    public static void BindIndexBuffer<T>(this CommandBuffer inCommandBuffer, T inBuffer, ByteSize inAdditionalOffset, VkIndexType inIndexType) where T : IBindBuffer
    {
        inCommandBuffer.BindIndexBuffer(inBuffer.VkBuffer, inBuffer.BindOffset + inAdditionalOffset, inIndexType);
    }

    public static void DrawIndirect<T>(this CommandBuffer inCommandBuffer, T inBuffer, ElementCount inDrawCount, ByteSize inStride) where T : IBindBuffer
    {
        // The draw count and stride are narrowed with explicit casts to the int count and 32-bit
        // stride that the underlying call takes.
        inCommandBuffer.DrawIndirect(inBuffer.VkBuffer, inBuffer.BindOffset, (int)inDrawCount, (ByteSize32)inStride);
    }
    
    public static void DrawIndirect<T>(this CommandBuffer inCommandBuffer, T inBuffer, ByteSize inAdditionalOffset, ElementCount inDrawCount, ByteSize inStride) where T : IBindBuffer
    {
        inCommandBuffer.DrawIndirect(inBuffer.VkBuffer, inBuffer.BindOffset + inAdditionalOffset, (int)inDrawCount, (ByteSize32)inStride);
    }
}
