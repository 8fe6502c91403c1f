/*
 * Runs a full-screen compositing pass that sends tonemapping parameters to a fragment shader
 * through a one-element uniform buffer, and shows those parameters in a debug panel. The
 * constructor creates the descriptor set layout, descriptor pool and pipeline layout once. Build
 * creates the pipeline, shader stages, buffer and descriptor set, and Clear destroys them, so
 * Rebuild can recreate them while the layouts stay. Each frame, Render writes the current
 * parameters to the buffer, binds the sets and draws three vertices. Dispose calls Clear, then
 * unregisters the panel and destroys what the constructor made.
 */
using Ellatix;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering;

public class ScreenSpaceCompositor : IDisposable {
	/// <summary>
	/// The order must match the Tonemapper enum, because the combo index is cast straight to that
	/// enum.
	/// </summary>
	private static readonly string[] TonemapperNames = ["Linear", "Reinhard", "Reinhard (extended)", "ACES", "Uncharted 2"];

	public ScreenSpaceCompositor (DescriptorSetLayoutEx dslCamera, DescriptorSetLayoutEx dslSrcTextures) {
		dslData = Device.CreateDescriptorSetLayout (new DescriptorSetLayoutEx.CreateInfo {
			Bindings = [
				new VkDescriptorSetLayoutBinding {
					Binding = 0,
					DescriptorCount = 1,
					DescriptorType = VkDescriptorType.UniformBuffer,
					StageFlags = VkShaderStageFlags.Fragment,
				},
			]
		});

		// The pool holds one uniform-buffer set, and the FreeDescriptorSet flag lets Clear return
		// it so that Build can allocate it again on Rebuild.
		dscPool = Device.CreateDescriptorPool (new DescriptorPoolEx.CreateInfo {
			MaxSets = 1,
			PoolSizes = [
				new VkDescriptorPoolSize {
					Type = VkDescriptorType.UniformBuffer,
					DescriptorCount = 1
				}
			],
			Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet
		});

		// This order fixes the set indices used in Render: camera is set 0, compositor data is set
		// 1 and source textures are set 2.
		VkDescriptorSetLayout[] dsLayouts = [dslCamera, dslData, dslSrcTextures];
		PipelineLayout = Device.CreatePipelineLayout (dsLayouts);
	}

	public CompositorParams Params = CompositorParams.Default;
	private CompositorParams appliedParams = CompositorParams.Default;

	public unsafe void Build () {

		shaderstages = Device.CreateShaderStages (["Content/Shaders/compositing/screenspace.vert", "Content/Shaders/compositing/compositor.frag"]);

		var vInput = new VertexInput (0, 0);

		Pipeline = Device.CreateGraphicsPipeline (default, new VkGraphicsPipelineCreateInfo {
			Layout = PipelineLayout,
			StageCount = shaderstages.Count,
			Stages = shaderstages,
			VertexInputState = vInput,
			RenderPass = BVR.CompositingPass,
			Subpass = 0,
			InputAssemblyState = Presets.InputAssembly.TriangleList,
			RasterizationState = Presets.Rasterization.Fill.CullBack.CW (),
			MultisampleState = Presets.Multisample.None,
			DepthStencilState = RenderingPresets.ReverseZDepthStencil.NoDepthTest,
			ColorBlendState = Presets.BlendState.BlendColorAlpha,
			ViewportState = BVR.RenderContext.GetViewportState (),
		});

		// The buffer holds exactly one CompositorParams. It must be host visible and coherent so
		// that Write can map it and assign to it directly.
		dsData.ubo = Device.CreateBuffer (new BufferEx.CreateInfo {
			Name = "UBO",
			BufferSize = ByteSize.Of<CompositorParams> (),
			BufferUsage = VkBufferUsageFlags.UniformBuffer,
			AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
			AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
		});

		dsData.dsData = Device.AllocateDescriptorSet (dscPool, dslData);

		VkDescriptorBufferInfo bufferInfo = new VkDescriptorBufferInfo {
			Offset = ByteSize.Zero,
			Buffer = dsData.ubo.VkBuffer,
			Range = dsData.ubo.BufferSize,
		};

		VkWriteDescriptorSet write = new VkWriteDescriptorSet {
			DescriptorType = VkDescriptorType.UniformBuffer,
			DstSet = dsData.dsData,
			DstBinding = 0,
			DescriptorCount = 1,
			BufferInfo = MemUtil.SPtr (new Span<VkDescriptorBufferInfo> (ref bufferInfo))
		};

		Device.UpdateDescriptorSets (stackalloc VkWriteDescriptorSet[] {
			write
		}, []);

		// This flag stops the panel from being registered again on every Rebuild.
		if (!panelRegistered) {
			App.Instance.gameUI.RegisterPanel (PanelPath, DrawImGUI);
			panelRegistered = true;
		}
	}

	public void Clear () {
		Device.DestroyPipeline (Pipeline);

		shaderstages?.Dispose ();

		// When Build never created the buffer, this skips freeing the descriptor set and disposing
		// the buffer.
		if (dsData.ubo.IsNotNull ()) {
			Device.FreeDescriptorSet (dscPool, dsData.dsData);
			dsData.ubo.Dispose ();
		}
	}

	public void Dispose () {
		Clear ();

		if (panelRegistered) {
			App.Instance.gameUI.UnregisterPanel (PanelPath);
			panelRegistered = false;
		}

		// The layouts and the pool come from the constructor, so only Dispose destroys them, not
		// Clear.
		Device.DestroyPipelineLayout (PipelineLayout);
		Device.DestroyDescriptorSetLayout (dslData);
		Device.DestroyDescriptorPool (dscPool);
	}

	public void Rebuild () {
		Clear ();
		Build ();
	}

	public void Render (CommandBuffer cmd,
		VkDescriptorSet dsCamera, VkDescriptorSet dsSrcTextures
	) {
		var final = Params;
		// This scales a copy, so Params keeps its value and the EV factor is applied only once per
		// frame. For example, exposure 1 with EV 2 sends 4, and EV -1 sends 0.5.
		final.exposure *= MathF.Pow (2, exposureEV);
		dsData.Write (final);

		cmd.BindPipeline (VkPipelineBindPoint.Graphics, Pipeline);
		cmd.BindDescriptorSets (VkPipelineBindPoint.Graphics, PipelineLayout, 0, [dsCamera, dsData.dsData, dsSrcTextures]);
		cmd.Draw (3, 1, 0, 0);
	}

	public DeviceEx Device => BVR.Device;

	public VkPipeline Pipeline;
	public VkPipelineLayout PipelineLayout;
	protected ShaderStages shaderstages;

	private const string PanelPath = "DebugPanel/Renderer/Compositor";
	private bool panelRegistered;

	// Exposure as a slider value in EV stops; multiplies the linear exposure as 2^EV.
	private float exposureEV;
	/// <summary>
	/// Together with appliedParams, this holds the last values passed to ApplySettings, and the
	/// Reset button restores them.
	/// </summary>
	private float appliedExposureEV;

	/// <summary>
	/// When this is set, the panel shows a Reload XML button that calls it.
	/// </summary>
	public Action? ReloadSettings;

	public void ApplySettings (CompositorParams settings, float settingsExposureEV) {
		Params = appliedParams = settings;
		exposureEV = appliedExposureEV = settingsExposureEV;
	}

	public void DrawImGUI () {
		int tonemapper = (int)Params.tonemapper;
		if (ImGui.Combo ("Tonemapper"u8, ref tonemapper, TonemapperNames, TonemapperNames.Length)) {
			Params.tonemapper = (Tonemapper)tonemapper;
		}
		ImGui.DragFloat ("Exposure"u8, ref Params.exposure, 0.01f, 0, 16);
		ImGui.SliderFloat ("Exposure (EV)"u8, ref exposureEV, -6, 6);
		// The white point control appears only for ReinhardExtended and Uncharted2, but its value
		// is written to the buffer for every tonemapper.
		switch (Params.tonemapper) {
			case Tonemapper.ReinhardExtended:
			case Tonemapper.Uncharted2:
				ImGui.DragFloat ("White point"u8, ref Params.whitePoint, 0.05f, 1, 64);
				break;
		}
		ImGui.DragFloat ("Gamma"u8, ref Params.gamma, 0.01f, 1, 4);
		ImGui.DragFloat ("Contrast"u8, ref Params.contrast, 0.01f, 0, 3);
		ImGui.DragFloat ("Saturation"u8, ref Params.saturation, 0.01f, 0, 3);
		if (ImGui.Button ("Reset"u8)) {
			Params = appliedParams;
			exposureEV = appliedExposureEV;
		}
		if (ReloadSettings is not null) {
			ImGui.SameLine ();
			if (ImGui.Button ("Reload XML"u8))
				ReloadSettings ();
		}
	}

	public struct CompositorParams {
		public float exposure;
		public float gamma;
		public float whitePoint;
		public float contrast;
		public float saturation;
		public Tonemapper tonemapper;
		/// <summary>
		/// These two padding floats make eight 4-byte fields, or 32 bytes, which is the size Build
		/// gives the uniform buffer.
		/// </summary>
		float _pad0;
		float _pad1;

		public static CompositorParams Default => new () {
			exposure = 1,
			gamma = 2.2f,
			whitePoint = 4,
			contrast = 1,
			saturation = 1,
			tonemapper = Tonemapper.Uncharted2
		};
	}

	public struct CompositorUBOData {
		public CompositorParams compParams;
		public BufferEx ubo;
		public VkDescriptorSet dsData;

		/// <summary>
		/// Throws if Build has not created the buffer. Otherwise it keeps a CPU-side copy of the
		/// value, maps the buffer, and writes the value at its start until the map is disposed.
		/// </summary>
		public void Write (CompositorParams value) {
			if (ubo.IsNull ())
				throw new InvalidOperationException ("UBO not initialized.");

			this.compParams = value;
			using var map = ubo.Map ();
			map.As<CompositorParams> () = value;
		}

	}

	public DescriptorPoolEx dscPool;
	public DescriptorSetLayoutEx dslData;

	public CompositorUBOData dsData;

	public enum Tonemapper {
		Linear,
		Reinhard,
		ReinhardExtended,
		Aces,
		Uncharted2,
	}
}
