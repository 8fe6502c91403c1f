/*
 * Renders a ParticleSystem as instanced quads whose per-instance data lives in one persistently
 * mapped, host-visible vertex buffer split into Regions slices of Capacity instances each. The
 * constructor makes the pipeline layout, Build creates the buffer, shaders and pipeline, and Clear
 * destroys those again, so Build can run anew while the layout lives until Dispose. Each frame,
 * Upload moves to the next slice and has the system write instances into it, then Render draws six
 * vertices per instance starting at that slice. Upload and Render do nothing until Build has run.
 */
using System.Runtime.CompilerServices;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.VFX;

/// Draws a <see cref="ParticleSystem"/> as instanced camera-facing quads, z-buffer tested
/// so it composites with the scene. One vertex buffer, cycled in regions.
public class ParticleRenderer : IDisposable
{
    public readonly int Capacity;
    /// <summary>
    /// Number of slices in the instance buffer; Upload writes the slice after the one the previous
    /// frame drew from, returning to a slice only after five Uploads.
    /// </summary>
    const int Regions = 5;
    readonly VkPipelineLayout pipelineLayout;
    ShaderStages shaderstages;
    VkPipeline pipeline;
    BufferEx instances;
    MappedMemory instancesMap;
    /// <summary>
    /// region is the slice filled by the latest Upload and read by Render; drawCount is how many
    /// instances it holds, and 0 makes Render skip.
    /// </summary>
    int region, drawCount;

    public DeviceEx Device => BVR.Device;
    public bool Enabled = true;

    public ParticleRenderer(VkDescriptorSetLayout dslCamera, int capacity = 16384)
    {
        Capacity = capacity;
        pipelineLayout = Device.CreatePipelineLayout([dslCamera]);
    }

    public unsafe void Build(VkRenderPass renderPass, VkPipelineViewportStateCreateInfo viewport)
    {
        // Sized for every slice at once: with the default capacity of 16384 that is 81920
        // instances.
        instances = Device.CreateBuffer(new()
        {
            Name = "particleInstances",
            BufferSize = ByteSize.Of<ParticleInstance>() * Capacity * Regions,
            BufferUsage = VkBufferUsageFlags.VertexBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal | VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        });
        instancesMap = instances.Map();
        drawCount = 0;
        shaderstages = Device.CreateShaderStages(
            ["Content/Shaders/particles/particles.vert", "Content/Shaders/particles/particles.frag"]);

        var vertexInput = new VertexInput(bindingCount: 1, attributeCount: 4)
            .AddBindingWithAttributes<ParticleInstance>(0, 0, VkVertexInputRate.Instance);

        // Color becomes src*1 + dst*(1 - srcAlpha), while the Zero and One alpha factors leave
        // destination alpha unchanged.
        VkPipelineColorBlendAttachmentState blendAttachment = new()
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.One,            // additive RGB so flames/sparks glow
            DstColorBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
            ColorBlendOp = VkBlendOp.Add,
            SrcAlphaBlendFactor = VkBlendFactor.Zero,
            DstAlphaBlendFactor = VkBlendFactor.One,
            AlphaBlendOp = VkBlendOp.Add,
            ColorWriteMask = VkColorComponentFlags.All,
        };
        var colorBlendState = new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = &blendAttachment,
        };

        pipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = shaderstages.Count,
            Stages = shaderstages,
            VertexInputState = vertexInput,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            ViewportState = &viewport,
            DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestNoWrite,
            RasterizationState = Presets.Rasterization.Fill.CullNone,
            ColorBlendState = &colorBlendState,
            MultisampleState = BVR.GetMainpassMultisampleState(),
        });
    }

    public void Clear()
    {
        // A null pipeline means never built or already cleared, so a second Clear, or Dispose
        // after Clear, returns here without freeing twice.
        if (pipeline.IsNull()) return;
        Device.DestroyPipeline(pipeline);
        pipeline = default;
        shaderstages?.Dispose();
        instancesMap.Dispose();
        instances.Dispose();
        drawCount = 0;
    }

    public void Dispose()
    {
        Clear();
        Device.DestroyPipelineLayout(pipelineLayout);
    }

    /// Cycle to the next region and fill it with this frame's quads.
    public unsafe void Upload(ParticleSystem system, float3 eye)
    {
        if (pipeline.IsNull()) return;
        // Advance before writing: region 4 wraps to 0 and its slice starts at instance 0, while
        // region 2 with capacity 16384 starts at 32768.
        region = (region + 1) % Regions;
        var into = new Span<ParticleInstance>((ParticleInstance*)instancesMap.MapPtr + region * Capacity, Capacity);
        // Write clamps to the span length, so drawCount never exceeds Capacity and stays inside
        // this slice.
        drawCount = Enabled ? system.Write(into, eye) : 0;
    }

    public void Render(CommandBuffer cmd, VkDescriptorSet dsCamera)
    {
        if (drawCount == 0 || pipeline.IsNull()) return;
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, pipeline);
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, firstSet: 0, [dsCamera]);
        cmd.BindVertexBuffer(0, instances);
        // The first instance equals the offset Upload wrote at, so the draw reads exactly this
        // frame's slice.
        cmd.Draw(6, drawCount, 0, region * Capacity); // instanced quad, first instance at this frame's region
    }

    public int DrawCount => drawCount;
}
