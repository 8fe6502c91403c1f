/*
 * Records a deferred geometry frame into one reusable primary command buffer and submits it on a
 * single queue. The constructor creates the texture set, render pass, query pipelines, a command
 * pool and a fence that starts signaled. Build sizes the render pass and query pipes to the main
 * window and allocates the command buffer; Render, Clear and Sync return early until Build has
 * run. Each Render waits on the fence from the previous submission, then has every registered
 * renderer record a pre-pass, a first subpass and a highlight subpass, and finally appends query
 * dispatches. Clear releases the size-dependent parts, while the pool, fence and textures live
 * until Dispose.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.ImGuiApi;

namespace Valdetor.Rendering.GBuffer;

public class GBuffer : IDisposable
{
	public readonly DeviceEx Device;
	public readonly Queue    queue;

	public TextureSet    textures;
	public GBRenderPass  RenderPass;
	public GBQueryPipes  QueryPipes;

	public VkViewport Viewport { get; private set; }
	/// <summary>
	/// Sample count for the highlight subpass, fitted by the renderer from a request of 8;
	/// RenderPass.Build and GetHlPipelineInfo both use it, so the attachment and pipeline sample
	/// counts agree.
	/// </summary>
	public VkSampleCountFlags HlMsaa { get; private set; } = BVR.Renderer.FitSampleCount(VkSampleCountFlags.Count8);

	protected VkCommandPool cmdPool;
	protected CommandBuffer cmd;
	VkFence cmdFence;

	public bool built { get; private set; }

    public GBuffer(DeviceEx device, Queue queue, VkDescriptorSetLayout dslCamera)
	{
		Device = device;
		this.queue = queue;

		// The set's descriptor layout goes to QueryPipes here, and its descriptor set is bound
		// when queries are dispatched in Render.
		textures = new TextureSet(8, 6, "gbufferTextures").BindDefaultSamplers();
		RenderPass = new (Device);
		QueryPipes = new (Device, textures.dslTextures);

		// ResetCommandBuffer lets the single command buffer be begun again each frame without
		// resetting the whole pool, and the pool's queue family matches the queue that Render
		// submits to.
		VkCommandPoolCreateInfo poolInfo = new ()
		{
			Flags = VkCommandPoolCreateFlags.ResetCommandBuffer,
			QueueFamilyIndex = this.queue.Index
		};
		cmdPool = Device.CreateCommandPool(ref poolInfo);

		// Created signaled so that the first wait in Render returns at once instead of blocking on
		// a submission that never happened.
		cmdFence = Device.CreateFence(VkFenceCreateFlags.Signaled);

		App.Instance.gameUI.RegisterPanel("DebugPanel/GBuffer", DrawImGUI);
    }

	public List<IRenderGBuffer> renderers = new ();

	public void Build()
	{
		// Integer divisor of the window size; with 1 a 1920x1080 window gives a 1920x1080 extent,
		// and with 2 it would give 960x540.
		int e = 1;
		VkExtent2D extent = new ()
		{
			Width = BVR.MainWindowExtent.Width / e,
			Height = BVR.MainWindowExtent.Height / e
		};
		Viewport = new ()
		{
			Width = extent.Width,
			Height = extent.Height,
			MinDepth = 0,
			MaxDepth = 1,
		};
		// The render pass and query pipes get the same extent, which is also the viewport and
		// scissor size that the pipeline-info helpers use.
		RenderPass.Build(ref textures, extent, HlMsaa);
		QueryPipes.Build(extent);

		cmd = Device.AllocateCommandBuffer(new ()
		{
			CommandPool = cmdPool,
			Level = VkCommandBufferLevel.Primary
		});

		built = true;
    }

	/// <summary>
	/// The early return lets Clear run twice, or before any Build, without freeing anything twice;
	/// textures, pool and fence are kept so that Build can follow.
	/// </summary>
	public void Clear()
	{
		if (!built)
			return;

		QueryPipes.Clear();
		RenderPass.Clear();

		if (cmd.IsNotNull()) {
			Device.FreeCommandBuffers(cmdPool, cmd!);
			cmd = default;
		}

		built = false;
	}

	public void Rebuild()
	{
		Clear();
		Build();
	}

	/// <summary>
	/// The debug panel is unregistered before RenderPass is set to null, because DrawImGUI reads
	/// RenderPass.framebuffer without a null check.
	/// </summary>
	public void Dispose()
	{
		App.Instance.gameUI.UnregisterPanel("DebugPanel/GBuffer");
		RenderPass.Dispose();
		QueryPipes.Dispose();

		RenderPass = null;
		QueryPipes = null;

		textures.Dispose();
		textures = null;

        Device.DestroyFence(cmdFence);
		Device.DestroyCommandPool(cmdPool);
	}

	public void Sync()
	{
		if (!built)
			return;
    }

	public void AddRenderer(IRenderGBuffer renderer)
	{
		renderers.Add(renderer);
    }

	public void RemoveRenderer(IRenderGBuffer renderer)
	{
		renderers.Remove(renderer);
    }

	public unsafe void Render(IDscSet dsCamera, IDscSet dsShadowRcvr)
	{
		if (!built)
			return;

		// Waiting for the previous submission makes it safe to read pending query results and to
		// record into the same command buffer again.
		Device.WaitForFences(cmdFence, true, -1);
		QueryPipes.UpdatePendingQueries();

		cmd.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
		{
			for (int i = 0; i < renderers.Count; i++)
				renderers[i].OnPreRenderGB(cmd, dsCamera);

			RenderPass.Begin(cmd);
			{
				for (int i = 0; i < renderers.Count; i++)
					renderers[i].RenderGB(cmd, dsCamera, dsShadowRcvr);
                // Switches to subpass 1, the subpass that GetHlPipelineInfo targets.
                RenderPass.NextSubpass(cmd);
				for (int i = 0; i < renderers.Count; i++)
					renderers[i].RenderGBHl(cmd, dsCamera, dsShadowRcvr);
            }
            RenderPass.End(cmd);

			// Queries are recorded after the render pass ends, so they run on the finished
			// attachments.
			QueryPipes.DispatchQueries(cmd, textures.dscTextures, cmdFence);
		}
		cmd.End();

		// The fence is reset only just before submitting, so if recording throws, the fence stays
		// signaled and the next wait does not hang.
		Device.ResetFences(cmdFence);
		// A local copy gives the Span a variable it can reference by ref.
		VkCommandBuffer cmdHandle = cmd.Handle;
		queue.Submit([new VkSubmitInfo()
		{
			CommandBufferCount = 1,
			CommandBuffers = MemUtil.SPtr(new Span<VkCommandBuffer>(ref cmdHandle))
		}], cmdFence);
	}

	public void DrawImGUI()
	{
		{
			ImString str = $"{RenderPass.framebuffer.Extent.Width}x{RenderPass.framebuffer.Extent.Height}";
			ImGui.LabelText(str, "Framebuffer Size"u8);
		}
		QueryPipes?.OnImGui();
		RenderPass?.OnImGui();
	}

	/// <summary>
	/// Origin is zero; z and w carry the framebuffer width and height.
	/// </summary>
	public float4 GetFrameRect()
	{
		return new float4(0, 0,
			RenderPass.framebuffer.Extent.Width,
			RenderPass.framebuffer.Extent.Height);
	}

	/// <summary>
	/// Subpass 0 pipelines use no multisampling, reverse-Z depth test with depth write, and three
	/// color attachments with blending off.
	/// </summary>
	public unsafe VkGraphicsPipelineCreateInfo GetGBPipelineInfo()
	{
		return new VkGraphicsPipelineCreateInfo()
		{
			RenderPass = RenderPass.renderPass,
			Subpass = 0,
			InputAssemblyState = Presets.InputAssembly.TriangleList,
			RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
            ViewportState = new PtrOwner<VkPipelineViewportStateCreateInfo>(new VkPipelineViewportStateCreateInfo()
			{
				ViewportCount = 1,
				ScissorCount = 1,
				Viewports = new PtrOwner<VkViewport>(Viewport).Ptr,
				Scissors = new PtrOwner<VkRect2D>(new (
					(int)Viewport.Width,
					(int)Viewport.Height)).Ptr
			}).Ptr,
			MultisampleState = Presets.Multisample.None,
			DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
			ColorBlendState = new PtrOwner<VkPipelineColorBlendStateCreateInfo>(new VkPipelineColorBlendStateCreateInfo()
			{
				AttachmentCount = 3, // Gbuffer write three additional buffers to g-buffer render passes
				Attachments = PointerExtensions.AsPointer(new Span<VkPipelineColorBlendAttachmentState>(new VkPipelineColorBlendAttachmentState[] {
					Presets.BlendAttachment.BlendNone!.Value, // For frame render pass
					Presets.BlendAttachment.BlendNone!.Value, // For Gbuffer render pass
					Presets.BlendAttachment.BlendNone!.Value, // For Gbuffer render pass
				}))
			}).Ptr
		};
    }

	/// <summary>
	/// Subpass 1 pipelines draw at HlMsaa samples, with no depth test, into a single color
	/// attachment.
	/// </summary>
	public unsafe VkGraphicsPipelineCreateInfo GetHlPipelineInfo()
	{
		return new VkGraphicsPipelineCreateInfo()
		{
			RenderPass = RenderPass.renderPass,
			Subpass = 1,
			InputAssemblyState = Presets.InputAssembly.TriangleList,
			RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
            ViewportState = new PtrOwner<VkPipelineViewportStateCreateInfo>(new VkPipelineViewportStateCreateInfo()
			{
				ViewportCount = 1,
				ScissorCount = 1,
				Viewports = new PtrOwner<VkViewport>(Viewport).Ptr,
				Scissors = new PtrOwner<VkRect2D>(new (
					(int)Viewport.Width,
					(int)Viewport.Height)).Ptr
			}).Ptr,
			MultisampleState = new PtrOwner<VkPipelineMultisampleStateCreateInfo>(new VkPipelineMultisampleStateCreateInfo()
			{
				RasterizationSamples = HlMsaa
			}).Ptr,
			DepthStencilState = RenderingPresets.ReverseZDepthStencil.NoDepthTest,
			ColorBlendState = new PtrOwner<VkPipelineColorBlendStateCreateInfo>(new VkPipelineColorBlendStateCreateInfo()
			{
                AttachmentCount = 1,
                Attachments = PointerExtensions.AsPointer(new Span<VkPipelineColorBlendAttachmentState>(new VkPipelineColorBlendAttachmentState[] {
					new VkPipelineColorBlendAttachmentState()
                    {
                        // Additive blending in both color and alpha: source times one plus
                        // destination times one, so a source of 0.25 over a destination of 0.5
                        // gives 0.75.
                        BlendEnable = true,
                        SrcColorBlendFactor = VkBlendFactor.One,
                        DstColorBlendFactor = VkBlendFactor.One,
                        ColorBlendOp = VkBlendOp.Add,
                        SrcAlphaBlendFactor = VkBlendFactor.One,
                        DstAlphaBlendFactor = VkBlendFactor.One,
                        AlphaBlendOp = VkBlendOp.Add,
                        ColorWriteMask = VkColorComponentFlags.All
                    },
                }))
            }).Ptr
        };
    }
}
