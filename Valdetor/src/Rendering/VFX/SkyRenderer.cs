/*
 * Draws a procedural sky background. The constructor builds a pipeline layout from the camera
 * descriptor set layout plus a fragment-only push-constant range sized to SkyParams. Build
 * compiles the sky shaders into a pipeline for a given render pass and viewport, and Render binds
 * that pipeline, pushes the current Params and issues a three-vertex draw. Clear releases the
 * pipeline and shader stages so Build can be called again, while the layout lives until Dispose.
 * DrawImGUI edits Params in place, and WaterRenderer also reads Params, so edits reach both
 * renderers.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.ImGuiApi;

namespace Valdetor.Rendering.VFX;

/// <summary>
/// Procedural sky drawn as a fullscreen triangle with a reverse-Z depth test and no depth write:
/// a gradient from ground through horizon to zenith plus a sun glow.
/// </summary>
public class SkyRenderer : IDisposable
{
    public DeviceEx Device => BVR.Device;

    /// <summary>
    /// Starts false, so the sky is not drawn until something sets it; Render checks it on every
    /// call.
    /// </summary>
    public bool Enabled;
    /// <summary>
    /// Copied whole into the push constants on each Render. The push range size comes from this
    /// struct: 5 float4s × 16 bytes = 80 bytes.
    /// </summary>
    public SkyParams Params = SkyParams.Default;

    private ShaderStages shaderstages;
    /// <summary>
    /// Created once in the constructor and destroyed only in Dispose, so it outlives any number of
    /// Build and Clear cycles.
    /// </summary>
    private readonly VkPipelineLayout pipelineLayout;
    /// <summary>
    /// Null until Build runs and again after Clear; Render and Clear test it to decide whether
    /// there is anything to draw or release.
    /// </summary>
    private VkPipeline pipeline;

    /// <summary>
    /// The pipeline layout uses the camera descriptor set layout plus the sky push constants.
    /// </summary>
    public SkyRenderer(VkDescriptorSetLayout dslCamera)
    {
        DeviceEx dev = Device;
        pipelineLayout = dev.CreatePipelineLayout([dslCamera],
            [new VkPushConstantRange { StageFlags = VkShaderStageFlags.Fragment, Offset = (ByteSize32)ByteSize.Zero, Size = (ByteSize32)ByteSize.Of<SkyParams>() }]);
    }

    public unsafe void Build(VkRenderPass renderPass, VkPipelineViewportStateCreateInfo viewport)
    {
        shaderstages = Device.CreateShaderStages(["Content/Shaders/sky/sky.vert", "Content/Shaders/sky/sky.frag"]);

        // No vertex bindings or attributes, so the three vertices drawn in Render need no vertex
        // buffer.
        VkPipelineVertexInputStateCreateInfo vertexInputState = new() { VertexBindingDescriptions = null, VertexAttributeDescriptions = null };
        // Depth test without depth write lets geometry already in the depth buffer hide the sky,
        // while leaving depth unchanged for whatever is drawn afterwards.
        pipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = shaderstages.Count,
            Stages = (VkPipelineShaderStageCreateInfo*)shaderstages,
            VertexInputState = &vertexInputState,
            InputAssemblyState = (VkPipelineInputAssemblyStateCreateInfo*)Presets.InputAssembly.TriangleList,
            MultisampleState = (VkPipelineMultisampleStateCreateInfo*)BVR.GetMainpassMultisampleState(),
            RasterizationState = (VkPipelineRasterizationStateCreateInfo*)Presets.Rasterization.Fill.CullBack.CW(),
            ColorBlendState = (VkPipelineColorBlendStateCreateInfo*)Presets.BlendState.BlendNone,
            DepthStencilState = (VkPipelineDepthStencilStateCreateInfo*)RenderingPresets.ReverseZDepthStencil.DepthTestNoWrite,
            ViewportState = &viewport,
        });
    }

    public void Clear()
    {
        // Makes Clear a no-op before Build or on a second call, so Dispose can always call it.
        if (!pipeline.IsNotNull())
            return;

        Device.DestroyPipeline(pipeline);
        pipeline = default;
        shaderstages?.Dispose();
    }

    public void Dispose()
    {
        Clear();
        // The layout is destroyed after Clear has destroyed the pipeline that was created from it.
        Device.DestroyPipelineLayout(pipelineLayout);
    }

    public void Render(CommandBuffer cmd, VkDescriptorSet dsCamera)
    {
        // Also skips drawing when Build has not run or Clear has removed the pipeline.
        if (!Enabled || !pipeline.IsNotNull())
            return;

        cmd.BindPipeline(VkPipelineBindPoint.Graphics, pipeline);
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 0, [dsCamera], default);
        SkyParams p = Params;
        // The whole struct goes at offset 0, matching the single fragment-only range in the
        // layout.
        cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Fragment, ByteSize.Zero, new ReadOnlySpan<SkyParams>(in p));
        cmd.Draw(3, 1, 0, 0);                                         // sky.vert synthesises a fullscreen triangle
    }

    public void DrawImGUI()
    {
        ImGui.Checkbox("Enabled"u8, ref Enabled);
        // ColorEdit3 edits only rgb, so each colour is copied out as xyz and written back with its
        // existing w, which holds a separate parameter edited by the sliders below.
        float3 zenith = Params.zenith.XYZ, horizon = Params.horizon.XYZ, ground = Params.ground.XYZ, sunColor = Params.sunColor.XYZ;
        if (ImGui.ColorEdit3("Zenith"u8, ref zenith)) Params.zenith = new float4(zenith, Params.zenith.W);
        if (ImGui.ColorEdit3("Horizon"u8, ref horizon)) Params.horizon = new float4(horizon, Params.horizon.W);
        if (ImGui.ColorEdit3("Ground"u8, ref ground)) Params.ground = new float4(ground, Params.ground.W);
        if (ImGui.ColorEdit3("Sun glow"u8, ref sunColor)) Params.sunColor = new float4(sunColor, Params.sunColor.W);
        // The w components are edited in place through refs; the ranges, such as 0 to 8 for
        // intensity, limit only this widget and not values set from code.
        ImGui.DragFloat("Intensity"u8, ref Params.zenith.W, 0.01f, 0.0f, 8.0f);
        ImGui.SliderFloat("Horizon band"u8, ref Params.horizon.W, 0.0f, 1.0f);
        ImGui.DragFloat("Ground fade"u8, ref Params.ground.W, 0.01f, 0.0f, 4.0f);
        // Only sunDir.W is edited here; the sun direction xyz keeps whatever Default or other code
        // assigns.
        ImGui.DragFloat("Sun glow size"u8, ref Params.sunDir.W, 0.01f, 0.0f, 4.0f);
        ImGui.DragFloat("Sun glow strength"u8, ref Params.sunColor.W, 0.01f, 0.0f, 8.0f);
    }

    // ---- push constants ------------------------------------------------------------------------

    /// <summary>
    /// Gradient colours with a per-colour parameter in .w. Must match sky.frag's push-constant layout.
    /// </summary>
    public struct SkyParams
    {
        /// <summary>rgb zenith colour, w = intensity multiplier.</summary>
        public float4 zenith;
        /// <summary>rgb horizon colour, w = horizon band width.</summary>
        public float4 horizon;
        /// <summary>rgb ground colour, w = ground-fade exponent.</summary>
        public float4 ground;
        /// <summary>xyz = direction to the sun, w = sun-glow size.</summary>
        public float4 sunDir;
        /// <summary>rgb sun-glow colour, w = glow strength.</summary>
        public float4 sunColor;
        /// <summary>
        /// Points the sun straight up (0, 1, 0) and uses multipliers of 1 for intensity, glow size
        /// and glow strength.
        /// </summary>
        public static SkyParams Default => new()
        {
            zenith = new float4(0.10f, 0.25f, 0.65f, 1.0f),
            horizon = new float4(0.70f, 0.80f, 0.95f, 0.5f),
            ground = new float4(0.25f, 0.25f, 0.28f, 0.5f),
            sunDir = new float4(0.0f, 1.0f, 0.0f, 1.0f),
            sunColor = new float4(1.0f, 0.95f, 0.85f, 1.0f),
        };
    }
}
