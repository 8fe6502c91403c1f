/*
 * Describes one per-vertex attribute stream as a channel flag, a byte stride and a GPU buffer
 * view, with helpers to create, clone and copy such streams. GetStride gives one float4 per vertex
 * for each listed channel and zero for anything else. Copies go through mapped host pointers and
 * move only as many bytes as the smaller buffer holds, so a size mismatch truncates the copy
 * instead of overrunning a buffer.
 */
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Pointers;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace Valdetor;

public struct VertexChannel : IDisposable
{
    public VertexChannels Channel;
    public ByteSize stride;
    public BufferView buffer;

    /// <summary>
    /// Only single flags match; Mesh.WithBuffersFor calls this for each of 32 bits, so unlisted
    /// bits and combined flags get stride zero.
    /// </summary>
    public static ByteSize GetStride(VertexChannels channel) => channel switch
    {
        VertexChannels.Position     => ByteSize.Of<float4>(),
        VertexChannels.Normal       => ByteSize.Of<float4>(),
        VertexChannels.Tangent      => ByteSize.Of<float4>(),
        VertexChannels.Bitangent    => ByteSize.Of<float4>(),
        VertexChannels.TexCoord01   => ByteSize.Of<float4>(),
        VertexChannels.TexCoord23   => ByteSize.Of<float4>(),
        VertexChannels.TexCoord45   => ByteSize.Of<float4>(),
        VertexChannels.TexCoord67   => ByteSize.Of<float4>(),
        VertexChannels.Color        => ByteSize.Of<float4>(),
        VertexChannels.Color1       => ByteSize.Of<float4>(),
        VertexChannels.Color2       => ByteSize.Of<float4>(),
        VertexChannels.Color3       => ByteSize.Of<float4>(),
        _                           => ByteSize.Zero,
    };

    public void Dispose()
    {
        // Null views are skipped, so default channels, such as those zeroed by
        // Mesh.AdoptBuffersFrom, are left untouched.
        if (!buffer.IsNull())
            buffer.Dispose();
    }

    public void CopyBufferFrom(VertexChannel src)
    {
        if (src.stride != stride)
            throw new ArgumentException("Vertex channel stride must be the same", nameof(src));

        // Strides must match but sizes need not: a 100-byte source into a 64-byte destination
        // copies 64 bytes, and the rest of the source is ignored.
        var size        = ByteSize.Min(src.buffer.BufferSize, this.buffer.BufferSize);
        using var src2  = src.buffer.Map();
        using var dst   = this.buffer.Map();
        Mem.Copy(src2.MapPtr, dst.MapPtr, size);
    }

    public void CopyBuffer(Ptr srcPtr, ByteSize srcBufferSize)
    {
        // srcPtr must have at least srcBufferSize readable bytes; only the smaller of that and
        // this buffer's size is written.
        var size = ByteSize.Min(srcBufferSize, this.buffer.BufferSize);
        using var dst = this.buffer.Map();
        Mem.Copy(srcPtr, dst.MapPtr, size);
    }
}

public static class VertexChannelsExtensions
{
    // CreateInfo.BufferSize must be set to the size of the channel buffer.
    public static VertexChannel CreateVertexChannelBfEx(this DeviceEx device, VertexChannels channel, BufferEx.CreateInfo createInfo)
    {
        return new VertexChannel
        {
            Channel     = channel,
            stride      = VertexChannel.GetStride(channel),
            buffer      = device.CreateBufferView(createInfo)
        };
    }

    // CreateInfo.BufferSize must be set to the size of the channel buffer.
    public static VertexChannel CloneVertexChannelBfEx(this DeviceEx device, VertexChannel src, BufferEx.CreateInfo createInfo)
    {
        // Unlike CopyBufferFrom, cloning requires equal sizes because it copies the full source
        // size into the new buffer.
        if (createInfo.BufferSize != src.buffer.BufferSize)
            throw new ArgumentException("New Buffer size must be the same as the original buffer", nameof(createInfo));
            
        var vertexChannel = new VertexChannel
        {
            Channel     = src.Channel,
            stride      = src.stride,
            buffer      = device.CreateBufferView(createInfo)
        };

        using var src2 = src.buffer.Map();
        using var dst = vertexChannel.buffer.Map();
        Mem.Copy(src2.MapPtr, dst.MapPtr, src.buffer.BufferSize);

        return vertexChannel;
    }
}
