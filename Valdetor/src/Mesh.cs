using System.Numerics;
using Ellatix;
using Ellatix.Collections;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;
using float2 = Ellatix.Numerics.float2;
using float4 = Ellatix.Numerics.float4;

namespace Valdetor;

/// <remarks>
/// Mesh data is stored per channel: one buffer per vertex channel, indexed by <see cref="vertexChannels"/>.
/// </remarks>
public class Mesh: IDisposable, ImRenderableInFlObjPipeline
{
    /// <summary>
    /// Mesh-to-world transform; SkinnedModel.Node writes it and bumps fUpdated so consumers pick up
    /// the change.
    /// </summary>
    public double4x4 l2w;
    public VertexChannels channels;
    public VertexChannel[] vertexChannels;
    public int nchannels;
    public int nverts;
    public int nindices;
    public VkIndexType indexType;
    public BufferView indexBuffer;
    public int capverts;
    public int capindices;
    public int material;
    public string name { get; set; }
    public bool enable { get; set; }
    public ulong fUpdated { get; set; }

    /// <summary>
    /// Clamped to at least 1 so a bump made on frame 0 still reads as updated, since 0 is the
    /// "never updated" value instance nodes start with.
    /// </summary>
    public void Bump() { fUpdated = Mathflow.LBound(BVR.frameCount, 1ul); }

    public float4 basecolor = float4.One;

    /// <summary>
    /// All 32 channel slots exist up front, so the channel indexer can address any single-bit
    /// VertexChannels value without a bounds check against nchannels.
    /// </summary>
    public Mesh()
    {
        name            = null;
        enable          = false;
        vertexChannels  = new VertexChannel[32];
    }

    public Mesh(string name)
    {
        this.name       = name;
        enable          = false;
        vertexChannels  = new VertexChannel[32];
    }

    public Mesh Enabled(bool enabled)
    {
        enable = enabled;
        return this;
    }

    /// <summary>
    /// Adds channels to the existing set, so nchannels counts every channel ever requested. Only
    /// the channels in c get new buffers, and nverts and capverts are overwritten for the whole
    /// mesh. Calling it again for a channel that already has a buffer replaces that buffer without
    /// disposing it.
    /// </summary>
    public Mesh WithBuffersFor(VertexChannels c, int nverts)
    {
        this.channels |= c;
        // nchannels is the number of set bits, e.g. Position|Normal|Color gives 3.
        this.nchannels = BitOperations.PopCount((uint)this.channels);
        this.nverts = nverts;
        this.capverts = nverts;

        // Initialize each channel with correct stride and optional buffer
        for (var i = 0; i < 32; i++)
        {
            ref var ch = ref vertexChannels[i];
            // Slot i always holds the channel for bit i, which is the same mapping the indexer
            // uses through TrailingZeroCount.
            ch.Channel = (VertexChannels)(1u << i);
            ch.stride = VertexChannel.GetStride(ch.Channel);
            if ((c & ch.Channel) != 0)
            {
                // Host-visible and coherent memory lets the CPU write through Map without an
                // explicit flush. Byte size is nverts times the stride, e.g. 100 verts × 16 bytes
                // = 1600.
                ch.buffer = BVR.Device.CreateBufferView(new BufferEx.CreateInfo
                {
                    Name                    = $"{this.name}_{c}",
                    BufferSize              = nverts * ch.stride,
                    BufferUsage             = VkBufferUsageFlags.VertexBuffer,
                    AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
                });
            }
        }
        return this;
    }

    /// <summary>
    /// Throws for any index type other than Uint16 or Uint32. Byte size is nindices times the
    /// element size, e.g. 300 Uint16 indices = 600 bytes.
    /// </summary>
    public Mesh WithIndexBuffer(VkIndexType indexType, int nindices)
    {
        this.nindices = nindices;
        this.capindices = nindices;
        this.indexType = indexType;
        var s = indexType switch
        {
            VkIndexType.Uint16  => ByteSize.Of<ushort>(),
            VkIndexType.Uint32  => ByteSize.Of<uint>(),
            _                   => throw new ArgumentOutOfRangeException(nameof(indexType), indexType, null)
        };
        this.indexBuffer = BVR.Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name                    = this.name + "_index",
            BufferSize              = nindices * s,
            BufferUsage             = VkBufferUsageFlags.IndexBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        });
        return this;
    }

    /// <summary>
    /// Resets every slot's Channel and stride, so WithBuffersFor must run again before the mesh is
    /// reused. The index buffer is left in place as a handle after disposal.
    /// </summary>
    public void Dispose()
    {
        for (var i = 0; i < vertexChannels.Length; i++)
        {
            vertexChannels[i].Dispose();
            vertexChannels[i].Channel   = VertexChannels.None;
            vertexChannels[i].stride    = ByteSize.Zero;
        }
        if (indexBuffer.IsNull())
            return;
        indexBuffer.Dispose();
    }

    /// <summary>
    /// Adopt all buffers from another instance and reset the source to null.
    /// After this call, this instance owns the underlying VRAM handles, and the <paramref name="src"/> becomes empty
    /// (so disposing it will not free anything). fUpdated is bumped for immediate pipeline refresh.
    /// </summary>
    public void AdoptBuffersFrom(Mesh src)
    {
        // Dispose our current resources first
        Dispose();

        // Copy metadata
        channels    = src.channels;
        nchannels   = src.nchannels;
        nverts      = src.nverts;
        capverts    = src.capverts;
        nindices    = src.nindices;
        capindices  = src.capindices;
        indexType   = src.indexType;

        // Move index buffer
        indexBuffer = src.indexBuffer;

        // Move per-channel buffers
        for (var i = 0; i < vertexChannels.Length; i++)
        {
            // Copies the whole struct, buffer handle included, so ownership moves without any GPU
            // copy. Both arrays must have the same length, which is 32 from either constructor.
            vertexChannels[i] = src.vertexChannels[i];
        }

        // Null out source so it no longer owns/frees these buffers
        src.indexBuffer = default;
        for (var i = 0; i < src.vertexChannels.Length; i++)
        {
            // Zero out to "null" state
            src.vertexChannels[i] = default;
        }

        // Trigger refresh of GPU-facing state (if renderable pipeline watches fUpdated)
        Bump();
    }

    /// <summary>
    /// Expects exactly one bit set. For a multi-bit value, only the lowest channel is addressed.
    /// </summary>
    public VertexChannel this[VertexChannels channel]
    {
        get => vertexChannels[BitOperations.TrailingZeroCount((uint)channel)];
        set => vertexChannels[BitOperations.TrailingZeroCount((uint)channel)] = value;
    }

    /// <summary>
    /// Copies min(source, destination) bytes, so a larger source is truncated and a smaller one
    /// leaves the tail of this buffer untouched.
    /// </summary>
    public Mesh CopyIndexBufferFrom(BufferView indexBuffer)
    {
        var size = ByteSize.Min(indexBuffer.BufferSize, this.indexBuffer.BufferSize);
        using var src = indexBuffer.Map();
        using var dst = this.indexBuffer.Map();
        Ellatix.Memory.Mem.Copy(src.MapPtr, dst.MapPtr, size);
        return this;
    }
        
    /// <summary>
    /// Same truncation rule as CopyIndexBufferFrom. srcPtr must be readable for srcBufferSize
    /// bytes.
    /// </summary>
    public Mesh CopyIndexBuffer(Ptr srcPtr, ByteSize srcBufferSize)
    {
        var size = ByteSize.Min(srcBufferSize, this.indexBuffer.BufferSize);
        using var dst = this.indexBuffer.Map();
        Ellatix.Memory.Mem.Copy(srcPtr, dst.MapPtr, size);
        return this;
    }

    public void UpdateCoords()
    {
    }

    /// <summary>
    /// Averages the XYZ of positions stored as float4 and returns W = 1. An empty mesh or a mesh
    /// without positions gives Zero, which has W = 0.
    /// </summary>
    public float4 ComputeCentroid()
    {
        if (nverts == 0)
            return float4.Zero;

        if ((channels & VertexChannels.Position) == 0)
            return float4.Zero;
            
        float4 c = float4.Zero;
        
        using var buffer = this[VertexChannels.Position].buffer.Map();
        var span = buffer.AsSpan<float4>();
        for (int i = 0; i < nverts; i++)
        {
            c += span[i];
        }
        c = new(c.XYZ / nverts, 1);
        return c;
    }

}

/// <summary>
/// 2D convex footprint of a mesh projected onto the ground plane (x, z).
/// Ignores Y: used for horizontal blending and placement decisions.
/// The footprint is the convex hull of all model-space vertex positions; query basics like
/// signed distance, or if a point is within a certain margin of the footprint.
/// </summary>
public sealed class MeshFootprint
{
    /// <summary>Convex hull vertices in (x, z), counter-clockwise.</summary>
    public readonly float2[] Hull;

    /// <summary>Centroid of the hull vertices.</summary>
    public readonly float2 CircleCenter;

    /// <summary>Radius of the circle around <see cref="CircleCenter"/> that encloses the hull.</summary>
    public readonly float  CircleRadius;

    /// <summary>Lower Y bound of the slice, clamped to the lowest model-space Y of the geometry.</summary>
    public readonly float  BandMinY;

    /// <summary>Upper Y bound of the slice, clamped to the highest model-space Y of the geometry.</summary>
    public readonly float  BandMaxY;

    /// <summary>
    /// Fewer than three vertices encloses no area, so signed distance is undefined.
    /// </summary>
    public bool IsEmpty => Hull == null || Hull.Length < 3;

    private MeshFootprint(float2[] hull, float2 circleCenter, float circleRadius, float bandMinY, float bandMaxY)
    {
        Hull         = hull;
        CircleCenter = circleCenter;
        CircleRadius = circleRadius;
        BandMinY     = bandMinY;
        BandMaxY     = bandMaxY;
    }

    /// <summary>
    /// Builds the footprint from all vertices of <paramref name="model"/> (node space → model space via each node's l2w)
    /// whose model-space Y lies within [<paramref name="sliceMinY"/>, <paramref name="sliceMaxY"/>].
    /// Returns null if no geometry is found in the slice.
    /// </summary>
    public static MeshFootprint? FromModel(Model? model, float sliceMinY = float.NegativeInfinity, float sliceMaxY = float.PositiveInfinity)
    {
        if (model == null)
            return null;
            
        // Node l2w maps to world space, and multiplying by the inverse of the model's own l2w
        // brings points back to model space. The footprint is therefore independent of where the
        // model is placed.
        var inv = VectorMath.Inverse(model.trf.l2w);
        var pts = new List<float2>(capacity: 1024);

        float yMin = float.PositiveInfinity, yMax = float.NegativeInfinity;
        foreach (var node in model.nodes.Values)
        {
            var m = node.mesh;
            if (m == null || m.nverts == 0 || (m.channels & VertexChannels.Position) == 0)
                continue;
            var l2w = node.l2w;
            using var buf = m[VertexChannels.Position].buffer.Map();
            var span = buf.AsSpan<float4>();
            for (var i = 0; i < m.nverts; i++)
            {
                var local  = span[i];
                var world  = VectorMath.MultiplyPoint(inv, VectorMath.MultiplyPoint(l2w, new double3(local.X, local.Y, local.Z)));
                var elevY  = (float)world.Y;
                // The Y range is tracked over every vertex, including those outside the slice, so
                // BandMinY and BandMaxY can be clamped to the real geometry extent.
                if (elevY < yMin) yMin = elevY;
                if (elevY > yMax) yMax = elevY;
                if (elevY < sliceMinY || elevY > sliceMaxY)
                    continue;
                pts.Add(new((float)world.X, (float)world.Z));
            }
        }

        // Fewer than three points cannot form a hull. Collinear points can still collapse below
        // three, which the check after the hull build catches.
        if (pts.Count < 3)
            return null;

        var hull = ConvexHull2D(pts);
        if (hull == null || hull.Length < 3)
            return null;

        // Centroid
        var c = new float2(0, 0);
        for (var i = 0; i < hull.Length; i++) 
            c += hull[i];
        // This is the vertex average, not the area centroid, so a cluster of hull vertices on one
        // side pulls it toward that side.
        c *= 1f / hull.Length;

        // Bounding radius around the centroid
        var r2 = 0f;
        for (var i = 0; i < hull.Length; i++)
        {
            var d2 = float2.DistanceSquared(c, hull[i]);
            if (d2 > r2) 
                r2 = d2;
        }
        // An infinite slice bound falls back to the geometry extent, so the band is always finite.
        // For example, a slice of [-inf, 2] over geometry spanning [0, 5] gives a band of [0, 2].
        var min = float.IsNegativeInfinity(sliceMinY) ? yMin : MathF.Max(sliceMinY, yMin);
        var max = float.IsPositiveInfinity(sliceMaxY) ? yMax : MathF.Min(sliceMaxY, yMax);
        return new(hull, c, MathF.Sqrt(r2), min, max);
    }

    /// <summary>
    /// Signed distance from <paramref name="p"/> to the hull boundary in (x, z).
    /// Negative inside, positive outside. Returns +∞ when the footprint is empty.
    /// </summary>
    public float SignedDistance(float2 p)
    {
        if (IsEmpty) return float.PositiveInfinity;
        int n = Hull.Length;

        float best = float.PositiveInfinity;
        // A point counts as inside only if it lies left of or on every edge, which holds only for
        // a CCW hull. Points on an edge count as inside.
        bool inside = true; // assumes CCW hull

        for (var i = 0; i < n; i++)
        {
            var a = Hull[i];
            var b = Hull[(i + 1) % n];
            var e = b - a;
            var q = p - a;
            var cross = e.X * q.Y - e.Y * q.X;
            if (cross < 0) inside = false;

            // distance to segment ab
            float t = Math.Clamp(float2.Dot(q, e) / MathF.Max(float2.Dot(e, e), 1e-12f), 0f, 1f);
            float d = float2.Distance(p, a + e * t);
            if (d < best) best = d;
        }

        return inside ? -best : best;
    }

    /// <summary>Point-in-convex-hull test including a blend margin in (x, z). Margin is negative to shrink.</summary>
    public bool IsWithin(float2 p, float margin)
    {
        // A positive margin accepts points up to that distance outside the hull, for example a
        // margin of 0.5 accepts a point 0.3 outside.
        return SignedDistance(p) <= margin;
    }

    /// <summary>Andrew monotone-chain convex hull, returns CCW.</summary>
    private static float2[]? ConvexHull2D(List<float2> pts)
    {
        // Sorts by X, then by Y. The sort order is required by the monotone chain, and it reorders
        // the caller's list in place.
        pts.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
        int n = pts.Count;
        // 2n slots is the upper bound for lower plus upper chain lengths.
        var h = new float2[2 * n];
        int k = 0;

        // Lower
        for (var i = 0; i < n; i++)
        {
            while (k >= 2 && Cross(h[k - 2], h[k - 1], pts[i]) <= 0f) k--;
            h[k++] = pts[i];
        }
        // Upper
        for (int i = n - 2, t = k + 1; i >= 0; i--)
        {
            while (k >= t && Cross(h[k - 2], h[k - 1], pts[i]) <= 0f) k--;
            h[k++] = pts[i];
        }

        // The last point pushed equals the first one, so it is dropped.
        var outp = new float2[k - 1];
        Array.Copy(h, outp, k - 1);
        return outp;
    }

    private static float Cross(float2 o, float2 a, float2 b) =>
        (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
}
