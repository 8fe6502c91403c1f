/*
 * Builds and drives an extra Vulkan render pass that writes a depth attachment and an RGBA8
 * "section" colour attachment, with single-sample resolve targets when multisampling, and exposes
 * the readable results through a two-binding descriptor set. The constructor creates the sampler,
 * descriptor layout, pool and set and registers a debug panel. BuildRenderPass must run before
 * BuildTarget, because it captures the sample count and depth format that BuildTarget checks and
 * uses. Render wraps the registered renderers, in order, between Begin and End. Clear releases the
 * framebuffer and render pass so both can be rebuilt, and Dispose also frees the descriptor
 * objects, sampler and textures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Collections;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using DescriptorSetLayoutEx = Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx;
using DeviceEx = Ellatix.VulkanApi.Abstractions.DeviceEx;

namespace Valdetor.Rendering.MBuffer;

public class MBuffer : IDisposable, IDscSet {
	private const string PanelPath = "DebugPanel/MBuffer";

	public readonly DeviceEx Device;

	public Framebuffer? framebuffer;
	public VkRenderPass renderPass;
	public TextureSet? textures;
	public DescriptorSetLayoutEx dslMBuffer;
	public VkDescriptorSet dsMBuffer;
	private DescriptorPoolEx dscpool;

	private VkSampler sampler;

	/// <summary>
	/// Attachment indices shared by the framebuffer, attachment descriptions, references and clear
	/// values: the rendered attachments are 0 and 1, and the resolve targets 2 and 3 exist only
	/// when multisampling.
	/// </summary>
	const int DepthMsAtt = 0;
	const int SectionMsAtt = 1;
	const int DepthResolveAtt = 2;
	const int SectionResolveAtt = 3;

	private VkFormat depthFormat;
	private const VkFormat SectionFormat = VkFormat.R8G8B8A8Unorm;


    DescriptorSetLayoutEx IDscSet.Dsl => dslMBuffer;
    VkDescriptorSet IDscSet.Ds => dsMBuffer;

    public VkSampleCountFlags SampleCount { get; private set; }
	public bool IsMultisampling => SampleCount != VkSampleCountFlags.X1;
	public bool built { get; private set; }

	/// <summary>
	/// Slot of the single-sample image that shaders read: for example, SampleCount X4 gives
	/// DepthSlot 2 (resolve), and X1 gives 0, since the rendered attachment is then single-sample
	/// itself.
	/// </summary>
	public int DepthSlot => IsMultisampling ? DepthResolveAtt : DepthMsAtt;
	public int SectionSlot => IsMultisampling ? SectionResolveAtt : SectionMsAtt;

	/// <summary>
	/// Drives the framebuffer size, the render pass attachment count and the clear value count, so
	/// the resolve entries beyond index 1 are ignored when not multisampling.
	/// </summary>
	private int AttachmentCount => IsMultisampling ? 4 : 2;

	public MBuffer(DeviceEx device) {
		Device = device;
		textures = new TextureSet(4, 6, "mbufferTextures").BindDefaultSamplers();
		framebuffer = new Framebuffer(device);

		sampler = Device.CreateSampler(Presets.Sampler.SamplerPointClamped);

		// Binding 0 holds depth and binding 1 section, both visible to fragment and compute
		// shaders; the set is allocated here but only written in BuildTarget, once image views
		// exist.
		Span<VkDescriptorSetLayoutBinding> dslBindings = stackalloc VkDescriptorSetLayoutBinding[2] {
			new() { Binding = 0, DescriptorType = VkDescriptorType.CombinedImageSampler, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute },
			new() { Binding = 1, DescriptorType = VkDescriptorType.CombinedImageSampler, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute }
		};
		dslMBuffer = Device.CreateDescriptorSetLayout(new() { Bindings = dslBindings });

		Span<VkDescriptorPoolSize> poolSizes = stackalloc VkDescriptorPoolSize[1] {
			new() { Type = VkDescriptorType.CombinedImageSampler, DescriptorCount = 2 }
		};
		// The pool holds exactly one set with two combined image samplers, enough for dsMBuffer
		// and nothing more.
		dscpool = Device.CreateDescriptorPool(new() { MaxSets = 1, PoolSizes = poolSizes });
		dsMBuffer = Device.AllocateDescriptorSet(dscpool, dslMBuffer);

		// Paired with UnregisterPanel in Dispose.
		App.Instance.gameUI.RegisterPanel(PanelPath, OnImGui);
	}

	/// <summary>
	/// Kept sorted by ascending order through AddRenderer; adding entries directly to this public
	/// list bypasses that ordering.
	/// </summary>
	public List<(IRenderMBuffer, int)> renderers = new();

	public void BuildRenderPass() {
		// These values come from global render state; they must be captured again (after Clear)
		// whenever they change, since the render pass and BuildTarget's format check depend on
		// them.
		SampleCount = BVR.MainPassSampleCount;
		depthFormat = BVR.RenderContext.DepthFormat;
		renderPass = CreateRenderPass();
	}

	public void BuildTarget(in FramebufferAttachment mainDepth) {
		// The main depth is taken in as attachment 0 rather than created here, so its format must
		// match the one the render pass was built with; a mismatch throws before any attachment is
		// created.
		if (mainDepth.Format != depthFormat) {
			throw new InvalidOperationException($"MBuffer: main depth is {mainDepth.Format}, the render pass expects {depthFormat}.");
		}

		VkExtent2D extent = BVR.MainWindowExtent;
		framebuffer.Init(AttachmentCount, new(extent.Width, extent.Height, 1));

		framebuffer.Adopt(DepthMsAtt, mainDepth);
		framebuffer.CreateAttachment(SectionMsAtt, SectionFormat, VkImageUsageFlags.ColorAttachment, SampleCount, 1, "mbuffer_section");

		// Resolve targets are single-sample and take the same formats as the attachments they
		// resolve.
		if (IsMultisampling) {
			framebuffer.CreateAttachment(DepthResolveAtt, depthFormat, VkImageUsageFlags.DepthStencilAttachment, VkSampleCountFlags.X1, 1, "mbuffer_depthResolve");
			framebuffer.CreateAttachment(SectionResolveAtt, SectionFormat, VkImageUsageFlags.ColorAttachment, VkSampleCountFlags.X1, 1, "mbuffer_sectionResolve");
		}

		// The descriptor set is written only after the framebuffer exists, and built is set last
		// so OnImGui never reads missing attachments.
		framebuffer.CreateForRenderpass(renderPass, ref textures);
		WriteDescriptorSet();
		built = true;
	}

	/// <summary>
	/// Uses the render pass 2 structures so a depth resolve can be chained onto the subpass.
	/// </summary>
	private unsafe VkRenderPass CreateRenderPass() {

		Span<VkAttachmentDescription2> attachments = stackalloc VkAttachmentDescription2[4];
		attachments[DepthMsAtt] = new VkAttachmentDescription2 {
			Format = depthFormat,
			Samples = SampleCount,
			LoadOp = VkAttachmentLoadOp.Clear,
			StoreOp = VkAttachmentStoreOp.Store,
			StencilLoadOp = VkAttachmentLoadOp.DontCare,
			StencilStoreOp = VkAttachmentStoreOp.DontCare,
			InitialLayout = VkImageLayout.Undefined,
			FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal
		};
		attachments[SectionMsAtt] = new VkAttachmentDescription2 {
			Format = SectionFormat,
			Samples = SampleCount,
			LoadOp = VkAttachmentLoadOp.Clear,
			StoreOp = VkAttachmentStoreOp.Store,
			StencilLoadOp = VkAttachmentLoadOp.DontCare,
			StencilStoreOp = VkAttachmentStoreOp.DontCare,
			InitialLayout = VkImageLayout.Undefined,
			FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
		};
		// The resolve descriptions copy the rendered ones but are single-sample with DontCare
		// load, since the resolve overwrites every pixel; their inherited final layouts match the
		// layouts WriteDescriptorSet declares.
		if (IsMultisampling) {
			attachments[DepthResolveAtt] = attachments[DepthMsAtt];
			attachments[DepthResolveAtt].Samples = VkSampleCountFlags.X1;
			attachments[DepthResolveAtt].LoadOp = VkAttachmentLoadOp.DontCare;

			attachments[SectionResolveAtt] = attachments[SectionMsAtt];
			attachments[SectionResolveAtt].Samples = VkSampleCountFlags.X1;
			attachments[SectionResolveAtt].LoadOp = VkAttachmentLoadOp.DontCare;
		}

		// ---- Subpass attachment references ----
		Span<VkAttachmentReference2> attachmentRefs = stackalloc VkAttachmentReference2[4];
		// All four references are filled even without multisampling; the resolve ones are only
		// linked into the subpass when IsMultisampling is true.
		attachmentRefs[DepthMsAtt] = new VkAttachmentReference2 {
			Attachment = DepthMsAtt,
			Layout = VkImageLayout.DepthStencilAttachmentOptimal,
			AspectMask = VkImageAspectFlags.Depth
		};
		attachmentRefs[SectionMsAtt] = new VkAttachmentReference2 {
			Attachment = SectionMsAtt,
			Layout = VkImageLayout.ColorAttachmentOptimal,
			AspectMask = VkImageAspectFlags.Color,
		};
		attachmentRefs[DepthResolveAtt] = new VkAttachmentReference2 {
			Attachment = DepthResolveAtt,
			Layout = VkImageLayout.DepthStencilAttachmentOptimal,
			AspectMask = VkImageAspectFlags.Depth,
		};
		attachmentRefs[SectionResolveAtt] = new VkAttachmentReference2 {
			Attachment = SectionResolveAtt,
			Layout = VkImageLayout.ColorAttachmentOptimal,
			AspectMask = VkImageAspectFlags.Color,
		};


		// The depth reference is the first entry of attachmentRefs and the single colour reference
		// is entry 1.
		var subpass = new VkSubpassDescription2 {
			PipelineBindPoint = VkPipelineBindPoint.Graphics,
			DepthStencilAttachment = attachmentRefs.AsPointer(),
			ColorAttachmentCount = 1,
			ColorAttachments = attachmentRefs.AsPointer(SectionMsAtt),
		};
		// Max keeps the largest sample depth per pixel; under the reverse-Z setup the pipelines
		// use, where depth clears to 0 and larger values are nearer, that is the nearest sample.
		var resolve = new VkSubpassDescriptionDepthStencilResolve {
			DepthResolveMode = VkResolveModeFlags.Max,
			StencilResolveMode = VkResolveModeFlags.None,
			DepthStencilResolveAttachment = attachmentRefs.AsPointer(DepthResolveAtt),
		};
		if (IsMultisampling) {
			subpass.ResolveAttachments = attachmentRefs.AsPointer(SectionResolveAtt);
			// Points at a local struct, which stays valid only because CreateRenderPass2 is called
			// before this method returns.
			subpass.Next = &resolve;
		}

		// The first dependency waits for earlier attachment and shader use of these images before
		// this pass writes them; the second makes this pass's writes visible to later fragment and
		// compute shader reads and depth tests.
		Span<VkSubpassDependency2> dependencies = stackalloc VkSubpassDependency2[2] {
			new VkSubpassDependency2 {
				SrcSubpass = VulkanConst.SubpassExternal,
				DstSubpass = 0,
				SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutput | VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests | VkPipelineStageFlags.FragmentShader,
				DstStageMask = VkPipelineStageFlags.ColorAttachmentOutput | VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests,
				SrcAccessMask = VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.DepthStencilAttachmentWrite | VkAccessFlags.ColorAttachmentWrite | VkAccessFlags.ShaderRead,
				DstAccessMask = VkAccessFlags.ColorAttachmentWrite | VkAccessFlags.DepthStencilAttachmentWrite

			},
			new VkSubpassDependency2 {
				SrcSubpass = 0,
				DstSubpass = VulkanConst.SubpassExternal,
				SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutput | VkPipelineStageFlags.LateFragmentTests,
				DstStageMask = VkPipelineStageFlags.FragmentShader | VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests | VkPipelineStageFlags.ComputeShader,
				SrcAccessMask = VkAccessFlags.ColorAttachmentWrite | VkAccessFlags.DepthStencilAttachmentWrite,
				DstAccessMask = VkAccessFlags.ShaderRead | VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.DepthStencilAttachmentWrite,
			}
		};

		var rpInfo = new VkRenderPassCreateInfo2 {
			AttachmentCount = AttachmentCount,
			Attachments = attachments.AsPointer(),
			SubpassCount = 1,
			Subpasses = &subpass,
			DependencyCount = 2,
			Dependencies = dependencies.AsPointer(),
		};

		return Device.CreateRenderPass2(rpInfo);
	}

	private unsafe void WriteDescriptorSet() {
		// Image layouts must equal the render pass final layouts so the images are in the declared
		// layout when sampled.
		Span<VkDescriptorImageInfo> imgInfo = [
			new() { ImageLayout = VkImageLayout.DepthStencilReadOnlyOptimal, ImageView = framebuffer.Attachments[DepthSlot].ImageView, Sampler = sampler },
			new() { ImageLayout = VkImageLayout.ShaderReadOnlyOptimal, ImageView = framebuffer.Attachments[SectionSlot].ImageView, Sampler = sampler }
		];

		Span<VkWriteDescriptorSet> writes = stackalloc VkWriteDescriptorSet[2] {
			new() {
				DescriptorType = VkDescriptorType.CombinedImageSampler,
				DstSet = dsMBuffer,
				DstBinding = DepthMsAtt,
				DescriptorCount = 1,
				ImageInfo = imgInfo[..1].AsPointer()
			},
			new() {
				DescriptorType = VkDescriptorType.CombinedImageSampler,
				DstSet = dsMBuffer,
				DstBinding = 1,
				DescriptorCount = 1,
				ImageInfo = imgInfo[1..].AsPointer()
			}
		};
		Device.UpdateDescriptorSets(writes, []);
	}

	/// <summary>
	/// Keeps the sampler and descriptor objects, so BuildRenderPass and BuildTarget can follow to
	/// rebuild; the descriptor set refers to the old views until BuildTarget rewrites it.
	/// </summary>
	public void Clear() {
		framebuffer.Dispose();
		if (renderPass.IsNotNull()) {
			Device.DestroyRenderPass(renderPass);
			renderPass = default;
		}
		built = false;
	}

	/// <summary>
	/// The panel is unregistered first, then the framebuffer and render pass are released before
	/// the descriptor pool, layout and sampler.
	/// </summary>
	public void Dispose() {
		App.Instance.gameUI.UnregisterPanel(PanelPath);
		Clear();
		Device.DestroyDescriptorPool(dscpool);
        Device.DestroyDescriptorSetLayout(dslMBuffer);
		Device.DestroySampler(sampler);
		textures.Dispose();
		textures = null;
	}

	public unsafe void Begin(CommandBuffer cmd) {
		// All four clear values are filled, but ClearValueCount passes only the first
		// AttachmentCount; depth clears to 0, the far value under reverse-Z.
		Span<VkClearValue> clearValues = stackalloc VkClearValue[4];
		clearValues[0] = new VkClearValue { DepthStencil = new VkClearDepthStencilValue { Depth = 0, Stencil = 0 } };
		clearValues[1] = new VkClearValue { Color = new VkClearColorValue { Float32 = float4.Zero } };
		clearValues[2] = clearValues[0];
		clearValues[3] = clearValues[1];

		var beginInfo = new VkRenderPassBeginInfo {
			RenderPass = renderPass,
			Framebuffer = framebuffer.FrameBuffer,
			RenderArea = new VkRect2D(framebuffer.Extent.Width, framebuffer.Extent.Height),
			ClearValueCount = AttachmentCount,
			ClearValues = clearValues.AsPointer()
		};

		var subpassBeginInfo = new VkSubpassBeginInfo { Contents = VkSubpassContents.Inline };
		cmd.BeginRenderPass2(&beginInfo, &subpassBeginInfo);
	}

	public void End(CommandBuffer cmd) {
		var subpassEndInfo = new VkSubpassEndInfo();
		cmd.EndRenderPass2(in subpassEndInfo);
	}

    /// <summary>
    /// Inserts after every entry whose order is less than or equal, so equal orders keep insertion
    /// order: with orders [0, 0, 5], adding order 0 stops at i = 2 and lands before the 5.
    /// </summary>
    public void AddRenderer(IRenderMBuffer renderer, int order = 0) {
        int i = 0;
        while (i < renderers.Count && renderers[i].Item2 <= order) i++;
        renderers.Insert(i, (renderer, order));
    }

    /// <summary>
    /// Removes every entry for this renderer, including duplicates added more than once.
    /// </summary>
    public void RemoveRenderer(IRenderMBuffer renderer) => renderers.RemoveAll(r => r.Item1 == renderer);

    /// <summary>
    /// All renderers draw inside the single subpass, in the list order set by AddRenderer.
    /// </summary>
    public void Render(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr) {
        Begin(cmd);
        for (int i = 0; i < renderers.Count; i++) {
            renderers[i].Item1.RenderMB(cmd, dsCamera, dsShadowRcvr);
        }
        End(cmd);
    }

    /// <summary>
    /// Pipelines built from this target subpass 0 of this render pass; when written lacks Section,
    /// the colour write mask is 0, so only depth is written.
    /// </summary>
    public unsafe VkGraphicsPipelineCreateInfo GetMBPipelineInfo(MBufferChannels written) => new() {
		RenderPass = renderPass,
		Subpass = 0,
		InputAssemblyState = Presets.InputAssembly.TriangleList.Ptr,
		RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
		ViewportState = BVR.RenderContext.GetViewportState(),
		DynamicState = BVR.RenderContext.GetDynamicStateInfo(),
		MultisampleState = BVR.GetMainpassMultisampleState(),
		DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
		ColorBlendState = new PtrOwner<VkPipelineColorBlendStateCreateInfo>(new() {
			AttachmentCount = 1,
			Attachments = new PtrOwner<VkPipelineColorBlendAttachmentState>(
				written.HasFlag(MBufferChannels.Section) ? Presets.BlendAttachment.BlendNone.Value : new VkPipelineColorBlendAttachmentState {
					BlendEnable = false,
					ColorWriteMask = 0
				}
			).Ptr
		}).Ptr
	};


	private void OnImGui() {
		// Before BuildTarget the framebuffer has no attachments to describe or show.
		if (!built) return;
		ImString sizeText = new(3, 3);
		sizeText.AppendFormatted(framebuffer.Extent.Width);
		sizeText.AppendLiteral("x"u8);
		sizeText.AppendFormatted(framebuffer.Extent.Height);
		sizeText.AppendLiteral(", "u8);
		sizeText.AppendFormatted(SampleCount);
		ImGui.Text(sizeText);
		if(ImGui.BeginCombo("Layer display"u8, layerNames[iDisplayLayer])) {
			for (var i = 0; i < layerNames.Length; i++) {
				if (ImGui.Selectable(layerNames[i], i == iDisplayLayer)) {
					iDisplayLayer = i;
				}
				if(iDisplayLayer == i) ImGui.SetItemDefaultFocus();
            }
			ImGui.EndCombo();
        }

		if(iDisplayLayer > 0) {
			// Maps the combo index to the readable slot; index 0 ("Off") is excluded by the
			// condition above.
			int binding = iDisplayLayer switch { 1 => DepthSlot, 2 => SectionSlot, _ => throw new UnreachableException()};
            ImGui.Image(framebuffer.Attachments[binding].imGuiPtr, ImGui.GetContentRegionAvail());
        }
    }

    /// <summary>
    /// Order must match the switch in OnImGui.
    /// </summary>
    private static readonly string[] layerNames = ["Off", "Depth", "Section"];
    int iDisplayLayer;
}
