/*
 * Copies the main pass's single-sample colour image into its multisample colour image by drawing a
 * full-screen triangle whose fragment shader samples the single-sample image. All state is static.
 * Build creates the descriptor set layout, pool, sets, sampler, pipeline layout and pipeline, and
 * must run before Run or Rebuild. Rebuild replaces only the pipeline and rewrites the descriptors,
 * and Dispose destroys what Build created. Run records a barrier, a dynamic-rendering pass that
 * clears and fills the multisample image, and a transition of the source image back to a
 * colour-attachment layout.
 */
using Ellatix.Numerics;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using KSA;
using RenderCore;
using static RenderCore.Extensions;
using VkBufferUsageFlags = Ellatix.VulkanApi.VkBufferUsageFlags;

namespace Valdetor.Rendering;

public static partial class SingleToMultisamplePass
{
    /// <summary>
    /// Sizes both the descriptor pool and the DescriptorSets array, so any viewport index used with
    /// DescriptorSets must stay below it; with one set, only index 0 is valid.
    /// </summary>
    static int ViewportCount = 1;

    /// <summary>
    /// Yields a single viewport, matching ViewportCount.
    /// </summary>
    static IEnumerable<Viewport> Viewports()
    {
        yield return View.Instance.Viewport;
    }

    public static VkPipelineLayout PipelineLayout;
    public static VkPipeline Pipeline;
    public static DescriptorSetLayoutEx DescriptorSetLayout;
    public static DescriptorPoolEx DescriptorPool;
    public static VkDescriptorSet[] DescriptorSets;
    public static VkSampler Sampler;

    /// <summary>
    /// The index is not consulted: every viewport maps to the same main pass render target.
    /// </summary>
    private static RenderTargetMS GetViewportRT(int viewportIndex)
    {
        return App.Instance.mainPassRenderTarget;
    }

    /// <summary>
    /// Order matters here: the sampler must exist before UpdateDescriptorSets writes it into the
    /// sets, and the pipeline layout must exist before BuildPipeline references it.
    /// </summary>
    public static void Build()
    {
        var renderer = BVR.Renderer;
        var device = renderer.Device;

        // Create descriptor set layout for the single color image
        VkDescriptorSetLayoutBinding binding = new()
        {
            Binding = 0, // Matches uniform binding=0
            DescriptorCount = 1,
            DescriptorType = VkDescriptorType.CombinedImageSampler,
            StageFlags = VkShaderStageFlags.Fragment
        };

        DescriptorSetLayoutEx.CreateInfo setLayout = new()
        {
            Bindings = [binding]
        };

        DescriptorSetLayout = device.CreateDescriptorSetLayout(setLayout);

        // Create descriptor pool
        DescriptorPoolEx.CreateInfo poolInfo = new()
        {
            MaxSets = ViewportCount,
            PoolSizes =
            [
                new VkDescriptorPoolSize
                {
                    // One combined image sampler descriptor per set, since each set has a single
                    // binding.
                    DescriptorCount = ViewportCount,
                    Type = VkDescriptorType.CombinedImageSampler
                }
            ]
        };

        DescriptorPool = BVR.Renderer.Device.CreateDescriptorPool(poolInfo);
        DescriptorSets = new VkDescriptorSet[ViewportCount];
        for (int i = 0; i < ViewportCount; i++)
        {
            DescriptorSets[i] = BVR.Renderer.Device.AllocateDescriptorSet(DescriptorPool, DescriptorSetLayout);
        }

        Sampler = device.CreateSampler(Presets.Sampler.SamplerPointClamped);
        UpdateDescriptorSets();

        var dSetLayout = (VkDescriptorSetLayout)DescriptorSetLayout;
        PipelineLayout = renderer.Device.CreatePipelineLayout([dSetLayout], pushConstantRanges: []);
        BuildPipeline();
    }

    /// <summary>
    /// A full-screen triangle sampling binding 0, drawn with dynamic rendering into the
    /// multisampled colour image of the main pass target at the main pass sample count.
    /// </summary>
    private static unsafe void BuildPipeline()
    {
        var device = BVR.Renderer.Device;
        // The stages are disposed at the end of the method, after the pipeline has been created
        // from them.
        using var stages = device.CreateShaderStages("Content/Shaders/compositing/screenspace.vert", "Content/Shaders/compositing/singletomultisample.frag");
        // No vertex bindings or attributes are declared; Run draws three vertices without binding
        // any vertex buffer.
        var vertexInput = new VertexInput(0, 0);
        // Its address is stored in renderingInfo, which is read only during CreateGraphicsPipeline
        // while this local is still alive.
        VkFormat colorFormat = GetViewportRT(0).ColorFormat;
        var renderingInfo = new VkPipelineRenderingCreateInfo
        {
            ColorAttachmentCount = 1,
            ColorAttachmentFormats = &colorFormat,
        };

        // Viewport and other dynamic state come from the render context, so Run must set the
        // viewport size each time it records.
        Pipeline = device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Next = &renderingInfo,
            Layout = PipelineLayout,
            StageCount = stages.Count,
            Stages = stages,
            VertexInputState = vertexInput,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            RasterizationState = Presets.Rasterization.Fill.CullNone,
            MultisampleState = BVR.GetMainpassMultisampleState(),
            DepthStencilState = RenderingPresets.ReverseZDepthStencil.NoDepthTest,
            ColorBlendState = Presets.BlendState.BlendColorAlpha,
            ViewportState = BVR.RenderContext.GetViewportState(),
            DynamicState = BVR.RenderContext.GetDynamicStateInfo(),
        });
    }

    /// <summary>
    /// Must run again whenever the target's colour image view is replaced, because each set stores
    /// the view itself; the General layout written here matches the layout Run keeps the image in
    /// while sampling.
    /// </summary>
    public static unsafe void UpdateDescriptorSets()
    {
        foreach (var vp in Viewports())
        {
            // Point descriptor at original single-sample image view
            var imageInfo = new VkDescriptorImageInfo
            {
                ImageLayout = VkImageLayout.General,
                ImageView = GetViewportRT(vp.Index).ColorImage.ImageView,
                Sampler = Sampler
            };
            VkWriteDescriptorSet writeSet = new()
            {
                DescriptorType = VkDescriptorType.CombinedImageSampler,
                DstBinding = 0,
                DescriptorCount = 1,
                DstSet = DescriptorSets[vp.Index],
                ImageInfo = &imageInfo
            };
            BVR.Renderer.Device.UpdateDescriptorSets([writeSet]);
        }
    }

    /// <summary>
    /// The descriptor set layout, pool, sets, sampler and pipeline layout are kept; only the
    /// pipeline is recreated and the sets rewritten.
    /// </summary>
    public static void Rebuild()
    {
        BVR.Renderer.Device.DestroyPipeline(Pipeline);
        BuildPipeline();
        UpdateDescriptorSets();
    }

    /// <summary>
    /// Destroying the pool also frees the sets allocated from it, and the pipeline is destroyed
    /// before the layout it was created with.
    /// </summary>
    public static void Dispose()
    {
        var renderer = BVR.Renderer;
        renderer.Device.DestroyPipeline(Pipeline);
        renderer.Device.DestroyPipelineLayout(PipelineLayout);
        renderer.Device.DestroyDescriptorSetLayout(DescriptorSetLayout);
        renderer.Device.DestroyDescriptorPool(DescriptorPool);
        renderer.Device.DestroySampler(Sampler);
    }

    public static unsafe void Run(CommandBuffer commandBuffer, Viewport viewport, int frameIndex)
    {
        // The viewport supplies only the render extent and the descriptor set index; the images
        // always come from the main pass target.
        RenderTargetMS target = App.Instance.mainPassRenderTarget;

        // transition source single-sample image to general layout for shader reads
        // and target multisample image to attachment-optimal
        commandBuffer.PipelineBarrier(
            VkPipelineStageFlags.ColorAttachmentOutput | VkPipelineStageFlags.LateFragmentTests | VkPipelineStageFlags.ComputeShader,
            VkPipelineStageFlags.FragmentShader | VkPipelineStageFlags.EarlyFragmentTests,
            VkDependencyFlags.None,
            [],
            [],
            [
                new VkImageMemoryBarrier
                {
                    // The layout stays General, so this barrier only makes earlier
                    // colour-attachment and shader writes to the single-sample image visible to
                    // fragment-shader reads. The second barrier has no access masks and keeps
                    // ColorAttachmentOptimal, so it orders execution only.
                    SrcAccessMask = VkAccessFlags.ColorAttachmentWrite | VkAccessFlags.ShaderWrite,
                    DstAccessMask = VkAccessFlags.ShaderRead,
                    OldLayout = VkImageLayout.General,
                    NewLayout = VkImageLayout.General,
                    SrcQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                    DstQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                    Image = target.ColorImage.Image,
                    SubresourceRange = target.ColorImage.SubresourceRange,
                },
                new VkImageMemoryBarrier
                {
                    SrcAccessMask = VkAccessFlags.None,
                    DstAccessMask = VkAccessFlags.None,
                    OldLayout = VkImageLayout.ColorAttachmentOptimal,
                    NewLayout = VkImageLayout.ColorAttachmentOptimal,
                    SrcQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                    DstQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                    Image = target.MultisampleColorImage.Image,
                    SubresourceRange = target.MultisampleColorImage.SubresourceRange
                }
            ]
        );

        // blit from single-sample to multisample image using custom shader
        commandBuffer.BeginRendering(new VkRenderingInfo
        {
            Flags = VkRenderingFlags.None,
            RenderArea = new VkRect2D
            {
                Extent = new VkExtent2D(viewport.Size.X, viewport.Size.Y)
            },
            LayerCount = 1,
            ViewMask = 0,
            ColorAttachmentCount = 1,
            ColorAttachments = (stackalloc VkRenderingAttachmentInfo[]
            {
                new VkRenderingAttachmentInfo
                {
                    // Earlier contents are discarded: all samples start at zero, and the triangle
                    // is blended over them with the pipeline's colour-alpha blend state; the
                    // render area's offset is left at 0, 0.
                    ImageLayout = VkImageLayout.ColorAttachmentOptimal,
                    ImageView = target.MultisampleColorImage.ImageView,
                    ClearValue = new VkClearValue
                    {
                        Color = new VkClearColorValue
                        {
                            Float32 = new float4()
                        }
                    },
                    LoadOp = VkAttachmentLoadOp.Clear,
                    StoreOp = VkAttachmentStoreOp.Store,
                    ResolveMode = VkResolveModeFlags.None
                }
            }).AsPointer(),
            DepthAttachment = null
        });
        commandBuffer.BindPipeline(VkPipelineBindPoint.Graphics, Pipeline);
        commandBuffer.BindDescriptorSets(VkPipelineBindPoint.Graphics, PipelineLayout, 0, [DescriptorSets[viewport.Index]]);
        // The viewport is dynamic state in this pipeline, so it must be set before the draw.
        commandBuffer.SetViewportSize(viewport.Size);
        // Three vertices and one instance form the full-screen triangle.
        commandBuffer.Draw(3, 1, 0, 0);
        // Rendering ends before the source image is moved from its fragment-read state back to the
        // colour-attachment preset, ready to be written again.
        commandBuffer.EndRendering();

        // Reset source image layout
        commandBuffer.TransitionImages2([
            new ImageTransition(
                target.ColorImage,
                ImageBarrierInfo.Presets.GeneralReadFragment,
                ImageBarrierInfo.Presets.ColorAttachment)
        ]);

    }

}
