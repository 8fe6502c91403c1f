using System.Runtime.CompilerServices;
using System.Threading;
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.VFX;

public struct SDFLinePoint
{
    /// xyz = world position, w = point size (or <0 = blank/disconnect)
    public float4 xyzw0;
    /// rgba = color
    public float4 rgba0;

    /// A blank: sizeW < 0 skips capsule emission for this slot and breaks the line.
    public static readonly SDFLinePoint Blank = new()
    {
        xyzw0 = new float4(0f, 0f, 0f, -1f),
        rgba0 = new float4(0f, 0f, 0f, 0f),
    };
}

public partial class SdfLines(DeviceEx device, DescriptorSetLayoutEx dslCamera) : IDisposable
{
    public readonly DeviceEx Device = device;
    internal BufferEx lineBuffer; // point cloud for the sdflines line pipeline
    internal MappedMemory lineBufferMap;
    internal BufferEx indirectDraws;
    internal MappedMemory indirectDrawsMap;

    internal readonly ByteSize stride = ByteSize.Of<SDFLinePoint>();
    protected int nSegs = 0;

    private long writeCursor;
    private long readCursor; // consumption point, behind the writers until the frame renders
    bool overrunWarned;

    internal ShaderStages shaders;
    internal VkPipeline pipeline;
    internal VkPipelineLayout pipelineLayout = device.CreatePipelineLayout([dslCamera]);

    private bool built = false;

    public unsafe void Build(VkRenderPass renderPass, VkPipelineViewportStateCreateInfo viewportState, int lineBufferBitsSize = 16)
    {
        // With the default 16 bits this gives 65535 slots; every cursor is taken modulo this
        // count.
        nSegs = (1 << lineBufferBitsSize) - 1;
        ByteSize totalStorageSize = nSegs * stride;
        writeCursor = 0;
        readCursor = 0;

        lineBuffer = Device.CreateBuffer(new()
        {
            Name = "lineBuffer",
            BufferSize = totalStorageSize,
            BufferUsage = VkBufferUsageFlags.VertexBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal | VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        });
        lineBufferMap = lineBuffer.Map();

        // Two indirect draws, rewritten by Render: the live range and, where it wraps,
        // the start of the ring.
        indirectDraws = Device.CreateBuffer(new()
        {
            Name = "lineBufferIndirect",
            BufferSize = ByteSize.Of<VkDrawIndirectCommand>() * 2,
            BufferUsage = VkBufferUsageFlags.IndirectBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal | VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        });
        indirectDrawsMap = indirectDraws.Map();
        idw0 = idw1 = new()
        {
            VertexCount = 12,
            InstanceCount = 0,
            FirstVertex = 0,
            FirstInstance = 0,
        };

        var vertexInput = new VertexInput(
            bindingCount: 1, attributeCount: 3)
            .AddBinding(0, ByteSize.Of<SDFLinePoint>(), VkVertexInputRate.Instance)
            .AddAttributes<SDFLinePoint>(0, 0, ByteSize.Zero)
            .AddAttributes<SDFLinePoint>(2, 0, ByteSize.Of<SDFLinePoint>())
            .AddAttributes<SDFLinePoint>(4, 0, ByteSize.Of<SDFLinePoint>() * 2);

        shaders = device.CreateShaderStages([
            "Content/Shaders/sdflines/sdflines2.vert",
            "Content/Shaders/sdflines/sdflines.frag"]);

        VkPipelineColorBlendAttachmentState blendAttachment = new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.SrcAlpha,
            DstColorBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
            ColorBlendOp = VkBlendOp.Add,
            SrcAlphaBlendFactor = VkBlendFactor.SrcAlpha,
            DstAlphaBlendFactor = VkBlendFactor.One,
            AlphaBlendOp = VkBlendOp.Max,
            ColorWriteMask = VkColorComponentFlags.All,
        };
        var colorBlendState = new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = &blendAttachment,
        };

        // Dynamic depth-test state: the pipeline is built once, but the line pass
        // runs twice (free-space indirect buffer depth-off, depth-occluded one on).
        var dynamicState = new VkPipelineDynamicStateCreateInfo
        {
            DynamicStateCount = 2,
            DynamicStates = MemUtil.SPtr<VkDynamicState>([VkDynamicState.DepthTestEnable, VkDynamicState.DepthWriteEnable]),
        };

        pipeline = device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = shaders.Count,
            Stages = shaders,
            VertexInputState = vertexInput,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            ViewportState = &viewportState,
            DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
            RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
            ColorBlendState = &colorBlendState,
            MultisampleState = BVR.GetMainpassMultisampleState(),
            DynamicState = &dynamicState,
        });

        built = true;
    }

    public void Clear()
    {
        device.DestroyPipeline(pipeline);
        lineBufferMap.Dispose();
        lineBuffer.Dispose();
        indirectDrawsMap.Dispose();
        indirectDraws.Dispose();
        shaders.Dispose();
        built = false;
    }

    public void Dispose()
    {
        if (built) Clear();
        device.DestroyPipelineLayout(pipelineLayout);
    }

    /// Reserve count consecutive slots for a spline: its own builder and write position, so
    /// building or replacing one never has to know what any other spline is doing.
    public SdfSpline StartSpline(int count)
    {
        // The atomic add lets several threads reserve separate ranges without locking; the return
        // value minus count is where this range begins.
        long start = Interlocked.Add(ref writeCursor, count) - count;
        // The range is blanked before any point is written, so a slot the caller never fills
        // breaks the line rather than drawing old data.
        BlankSlots(start, count);
        return new SdfSpline(this, start, count);
    }

    internal unsafe void WriteSlot(long cursor, in SDFLinePoint pt) =>
        ((SDFLinePoint*)lineBufferMap.MapPtr)[cursor % nSegs] = pt;

    // A slot never written - in this spline's own reserved range, or behind a gap - draws as
    // the capsule from the origin to the origin, and that capsule ruins everything across it.
    unsafe void BlankSlots(long cursor, int count)
    {
        var buf = (SDFLinePoint*)lineBufferMap.MapPtr;
        int at = (int)(cursor % nSegs);
        // A range that crosses the end of the ring is split in two; at 65530 with count 10, 5
        // slots are filled at the end and 5 at the start.
        int head = Math.Min(count, nSegs - at);
        new Span<SDFLinePoint>(buf + at, head).Fill(SDFLinePoint.Blank);
        if (count > head) new Span<SDFLinePoint>(buf, count - head).Fill(SDFLinePoint.Blank);
    }

    /// Emit a disconnect break: a blank point at the end of a polyline.
    public void AddBlank() => AddPoint(SDFLinePoint.Blank);

    public void AddPoint(SDFLinePoint pt, float4x4? w2f = default)
    {
        // Transform point from world space to local space.
        if (w2f != null)
        {
            float3 localPos = w2f.Value.MultiplyPoint(pt.xyzw0.XYZ);
            pt.xyzw0 = new float4(localPos, pt.xyzw0.W);
        }
        // Every lone point takes a one-slot spline of its own, so concurrent callers never share a
        // write position.
        StartSpline(1).Add(pt);
    }

    // One indirect buffer, rewritten per draw: the live range, split in two where it
    // crosses the end of the ring.
    public void Render(CommandBuffer cb, VkDescriptorSet dsCamera, bool depthTest)
    {
        long cursor = Volatile.Read(ref writeCursor);
        // Everything reserved since the last Render counts as live, including ranges whose points
        // may not be written yet.
        long live = cursor - readCursor;
        if (live <= 0) return;
        if (live > nSegs)
        {
            if (!overrunWarned)
            {
                overrunWarned = true;
                Log.Warning($"SdfLines: {live} points added in one frame, buffer holds {nSegs}; oldest dropped.");
            }
            // Only the newest nSegs points are still in the ring, since older ones have been
            // overwritten by the wrap.
            readCursor = cursor - nSegs; // skip what the loop overwrote. mid-frame the capsules are torn anyway
            live = nSegs;
        }

        int first = (int)(readCursor % nSegs);
        int num = (int)live;
        // Within the ring a single draw is enough and the second draw is issued with zero
        // instances.
        if (first + num <= nSegs)
        {
            idw0.FirstInstance = first;
            idw0.InstanceCount = num;
            idw1.InstanceCount = 0;
        }
        else
        {
            // Split example: first 65530 and num 10 give 5 instances at the end of the ring and 5
            // from slot 0.
            int head = nSegs - first; // tail of the ring
            int wrapped = num - head; // the ring's start, where the cursor has since wrapped
            idw0.FirstInstance = first; idw0.InstanceCount = head;
            idw1.FirstInstance = 0; idw1.InstanceCount = wrapped;
        }

        cb.BindPipeline(VkPipelineBindPoint.Graphics, pipeline);
        cb.BindDescriptorSet(VkPipelineBindPoint.Graphics, pipelineLayout, 0, dsCamera);
        cb.BindVertexBuffer(0, lineBuffer);
        cb.SetDepthTestEnable(depthTest);
        cb.SetDepthWriteEnable(depthTest);
        // Both commands are always issued; a zero InstanceCount makes the second one draw nothing.
        cb.DrawIndirect(indirectDraws.VkBuffer, ByteSize.Zero, drawCount: 2);

        // Moving readCursor forward here means a second Render in the same frame draws nothing
        // unless points were added in between.
        readCursor = cursor;
    }
}

/// A contiguous run of write-buffer slots owned by one spline. Points are appended in order;
/// the whole run starts out blank, so slots left unwritten break the line instead of drawing
/// stale points.
public struct SdfSpline
{
    readonly SdfLines lines;
    readonly long start;
    int written;
    public readonly int Count;

    internal SdfSpline(SdfLines lines, long start, int count)
    {
        this.lines = lines;
        this.start = start;
        Count = count;
        written = 0;
    }

    /// <summary>
    /// Nothing limits written to Count, so adding more than Count points writes into slots reserved
    /// by later splines.
    /// </summary>
    public void Add(in SDFLinePoint pt) => lines.WriteSlot(start + written++, pt);
    public void Add(float4 xyzw, float4 rgba) => Add(new SDFLinePoint { xyzw0 = xyzw, rgba0 = rgba });
    public void AddBlank() => Add(SDFLinePoint.Blank);

    public SDFLinePoint this[int i] { set => lines.WriteSlot(start + i, value); }
}
