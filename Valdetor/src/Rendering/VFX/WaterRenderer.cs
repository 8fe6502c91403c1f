/*
 * Draws a list of box-shaped water volumes and, when the camera is inside one, an underwater
 * overlay. The constructor builds a layout with the camera set and one push-constant range shared
 * by the vertex and fragment stages. Build creates two pipelines on that layout: a depth-tested
 * wave-grid surface pipeline and a fullscreen overlay pipeline without a depth test, both using
 * the same premultiplied-alpha blend state. Render packs each volume together with the current sky
 * colours into WaterParams, issues one attribute-less draw per volume with a vertex count derived
 * from its cell grid, and tests the camera against each volume using Waves, a CPU sum of three
 * sine components.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.VFX;

/// <summary>
/// Water volumes drawn as a per-cell wave grid with optional sloped sides, blended over the scene.
/// When the camera is inside a volume and below its wave height, a fullscreen underwater overlay is drawn.
/// </summary>
public class WaterRenderer : IDisposable
{
    public DeviceEx Device => BVR.Device;

    /// <summary>
    /// Drawn in list order; when the camera is inside more than one volume, the last match in the
    /// list supplies the underwater overlay.
    /// </summary>
    public readonly List<WaterSurface> Surfaces = [];
    public bool Enabled = true;
    /// <summary>
    /// World-space edge length of a grid cell; Render divides each volume's X and Z extent by it to
    /// get the cell counts.
    /// </summary>
    public float CellSize = 0.5f;
    /// <summary>
    /// Written into minTime.w and used by Waves; nothing here advances it, so the waves move only
    /// when the caller changes it.
    /// </summary>
    public float Time;

    /// <summary>
    /// Caps the cell count per axis, so a single surface draws at most 160 × 160 × 6 = 153,600 grid
    /// vertices plus 3,840 side vertices.
    /// </summary>
    public const int MaxCells = 160;

    private readonly VkPipelineLayout pipelineLayout;
    private ShaderStages shaderstages;
    private ShaderStages overlayStages;
    private VkPipeline surfacePipeline;
    /// <summary>
    /// Built and destroyed together with surfacePipeline; only surfacePipeline is tested for null.
    /// </summary>
    private VkPipeline overlayPipeline;

    public WaterRenderer(VkDescriptorSetLayout dslCamera)
    {
        DeviceEx dev = Device;
        pipelineLayout = dev.CreatePipelineLayout([dslCamera],
            [new VkPushConstantRange { StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, Offset = (ByteSize32)ByteSize.Zero, Size = (ByteSize32)ByteSize.Of<WaterParams>() }]);
    }

    public unsafe void Build(VkRenderPass renderPass, VkPipelineViewportStateCreateInfo viewport)
    {
        shaderstages = Device.CreateShaderStages(["Content/Shaders/water/water.vert", "Content/Shaders/water/water.frag"]);
        // The overlay reuses water.frag with a different vertex shader; the w of sunDirMode (0
        // surface, 1 overlay) distinguishes the two cases.
        overlayStages = Device.CreateShaderStages(["Content/Shaders/water/underwater.vert", "Content/Shaders/water/water.frag"]);

        VkPipelineVertexInputStateCreateInfo vertexInputState = new() { VertexBindingDescriptions = null, VertexAttributeDescriptions = null };
        // Colour uses premultiplied-alpha blending (src × 1 + dst × (1 − srcA)); the alpha factors
        // Zero and One keep the destination alpha unchanged.
        VkPipelineColorBlendAttachmentState blend = new()
        {
            BlendEnable = true, SrcColorBlendFactor = VkBlendFactor.One, DstColorBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
            ColorBlendOp = VkBlendOp.Add, SrcAlphaBlendFactor = VkBlendFactor.Zero, DstAlphaBlendFactor = VkBlendFactor.One,
            AlphaBlendOp = VkBlendOp.Add, ColorWriteMask = VkColorComponentFlags.R | VkColorComponentFlags.G | VkColorComponentFlags.B | VkColorComponentFlags.A,
        };
        // Points at the local blend struct, so both pipeline creations that use it must stay
        // inside this method while that local is alive.
        VkPipelineColorBlendStateCreateInfo colorBlendState = new()
        {
            AttachmentCount = 1,
            Attachments = MemUtil.SPtr(new Span<VkPipelineColorBlendAttachmentState>(ref blend)),
        };

        // No culling, so the surface and its side walls are visible from above and below. The
        // depth test without write lets the scene hide the water without the water hiding later
        // draws.
        surfacePipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = shaderstages.Count,
            Stages = (VkPipelineShaderStageCreateInfo*)shaderstages,
            VertexInputState = &vertexInputState,
            InputAssemblyState = (VkPipelineInputAssemblyStateCreateInfo*)Presets.InputAssembly.TriangleList,
            ViewportState = &viewport,
            DepthStencilState = (VkPipelineDepthStencilStateCreateInfo*)RenderingPresets.ReverseZDepthStencil.DepthTestNoWrite,
            RasterizationState = (VkPipelineRasterizationStateCreateInfo*)Presets.Rasterization.Fill.CullNone,
            ColorBlendState = &colorBlendState,
            MultisampleState = (VkPipelineMultisampleStateCreateInfo*)BVR.GetMainpassMultisampleState(),
        });

        // No depth test, so the overlay covers the whole screen regardless of scene depth.
        overlayPipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = overlayStages.Count,
            Stages = (VkPipelineShaderStageCreateInfo*)overlayStages,
            VertexInputState = &vertexInputState,
            InputAssemblyState = (VkPipelineInputAssemblyStateCreateInfo*)Presets.InputAssembly.TriangleList,
            ViewportState = &viewport,
            DepthStencilState = (VkPipelineDepthStencilStateCreateInfo*)RenderingPresets.ReverseZDepthStencil.NoDepthTest,
            RasterizationState = (VkPipelineRasterizationStateCreateInfo*)Presets.Rasterization.Fill.CullNone,
            ColorBlendState = &colorBlendState,
            MultisampleState = (VkPipelineMultisampleStateCreateInfo*)BVR.GetMainpassMultisampleState(),
        });
    }

    public void Clear()
    {
        if (!surfacePipeline.IsNotNull())
        {
            return;
        }

        Device.DestroyPipeline(surfacePipeline);
        Device.DestroyPipeline(overlayPipeline);
        surfacePipeline = overlayPipeline = default;
        shaderstages?.Dispose();
        overlayStages?.Dispose();
    }

    public void Dispose()
    {
        Clear();
        Device.DestroyPipelineLayout(pipelineLayout);
    }

    /// <summary>
    /// Three wave components with (near) unit-length (dirX, dirZ) directions, wavelength
    /// multipliers and amplitude weights summing to 0.5 + 0.3 + 0.2 = 1, so Waves stays within
    /// ±WaveHeight.
    /// </summary>
    static readonly (float dirX, float dirZ, float freqMul, float ampMul)[] Components =
    [
        (1, 0, 1, 0.5f),
        (0.6f, 0.8f, 0.61f, 0.3f),
        (-0.868f, 0.496f, 0.37f, 0.2f),
    ];

    public void Render(CommandBuffer cmd, Camera camera)
    {
        if (!Enabled || Surfaces.Count == 0 || !surfacePipeline.IsNotNull())
        {
            return;
        }

        // Sky colours and sun direction come from the sky renderer's live Params, so water shading
        // follows sky edits.
        SkyRenderer.SkyParams skyParams = App.Instance.Sky.Params;
        // The camera position is taken from the translation (W) part of its local-to-world matrix.
        float3 camPos = VectorMath.AsFloat3(camera.GetCameraState().l2w.W.XYZ);
        WaterSurface? underwaterSurface = null;

        cmd.BindPipeline(VkPipelineBindPoint.Graphics, surfacePipeline);
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 0, [camera.CameraUBODescriptorSet], default);
        foreach (WaterSurface water in Surfaces)
        {
            float3 size = water.Max - water.Min;
            // Between 2 and MaxCells cells per axis. A 3 × 1.2 volume at CellSize 0.5 gets ceil(6)
            // = 6 by ceil(2.4) = 3 cells, while a 100-unit side would need 200 cells and is capped
            // at 160, which stretches each cell.
            int cellsX = Math.Clamp((int)MathF.Ceiling(size.X / CellSize), 2, MaxCells);
            int cellsZ = Math.Clamp((int)MathF.Ceiling(size.Z / CellSize), 2, MaxCells);
            WaterParams p = BuildParams(water, skyParams, cellsX, cellsZ, mode: 0);
            cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, ByteSize.Zero, new ReadOnlySpan<WaterParams>(in p));
            // Six vertices (two triangles) per cell, plus 6 per perimeter segment when Sides is
            // set; the 6 × 3 example gives 108 + 2 × 9 × 6 = 216 vertices.
            cmd.Draw(cellsX * cellsZ * 6 + (water.Sides ? 2 * (cellsX + cellsZ) * 6 : 0), 1, 0, 0);

            // X, Z and the bottom use strict bounds, and the top is Max.Y plus the wave height at
            // the camera's XZ, so under a crest the camera counts as underwater even slightly
            // above Max.Y.
            if (camPos.X > water.Min.X && camPos.X < water.Max.X
                && camPos.Z > water.Min.Z && camPos.Z < water.Max.Z
                && camPos.Y > water.Min.Y && camPos.Y < water.Max.Y + Waves(camPos.X, camPos.Z, water))
            {
                underwaterSurface = water;
            }
        }

        if (underwaterSurface is { } uw)
        {
            // The camera set is bound again after the pipeline switch, at set 0 of the same
            // layout.
            cmd.BindPipeline(VkPipelineBindPoint.Graphics, overlayPipeline);
            cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 0, [camera.CameraUBODescriptorSet], default);
            // Cell counts of 1 and mode 1 are passed for the overlay, which is a single fullscreen
            // triangle rather than a grid.
            WaterParams p = BuildParams(uw, skyParams, 1, 1, mode: 1);
            cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, ByteSize.Zero, new ReadOnlySpan<WaterParams>(in p));
            cmd.Draw(3, 1, 0, 0); // underwater.vert synthesises a fullscreen triangle
        }
    }

    WaterParams BuildParams(in WaterSurface w, in SkyRenderer.SkyParams sky, int cellsX, int cellsZ, float mode)
    {
        // Each value is packed with a related scalar in a float4's w; the cell counts travel as
        // floats in waveGrid.zw.
        return new()
        {
            minTime = new(w.Min, Time),
            maxOpacity = new(w.Max, w.Opacity),
            colorWave = new(w.Color, w.WaveHeight),
            waveGrid = new(w.WaveLength, w.WaveSpeed, cellsX, cellsZ),
            sunDirMode = new(sky.sunDir.XYZ, mode),
            sunColor = sky.sunColor,
            skyZenith = sky.zenith,
            skyHorizon = sky.horizon,
        };
    }

    /// <summary>
    /// Returns the height offset above the volume's top at (x, z) for the current Time, summed over
    /// the Components table.
    /// </summary>
    float Waves(float x, float z, in WaterSurface w)
    {
        float y = 0.0f;
        foreach ((float dirX, float dirZ, float freqMul, float ampMul) in Components)
        {
            // Angular wavenumber 2π / L with L = WaveLength × freqMul; WaveLength 2 with the first
            // component gives L = 2 and frequency π.
            float frequency = MathF.Tau / (w.WaveLength * freqMul);
            // The phase moves along the component's direction at WaveSpeed × sqrt(L), so longer
            // components travel faster; with L = 2 and WaveSpeed 1 a crest moves about 1.41 units
            // per unit of Time.
            float phase = frequency * (dirX * x + dirZ * z) - frequency * w.WaveSpeed * MathF.Sqrt(w.WaveLength * freqMul) * Time;
            y += w.WaveHeight * ampMul * MathF.Sin(phase);
        }
        return y;
    }

    /// <summary>
    /// Eight float4s, 128 bytes, which is exactly the minimum push-constant size Vulkan guarantees;
    /// both stages read the same range.
    /// </summary>
    struct WaterParams
    {
        /// <summary>
        /// xyz = volume minimum corner, w = Time.
        /// </summary>
        public float4 minTime;
        /// <summary>
        /// xyz = volume maximum corner, w = opacity.
        /// </summary>
        public float4 maxOpacity;
        /// <summary>
        /// rgb = water colour, w = wave height.
        /// </summary>
        public float4 colorWave;
        /// <summary>
        /// x = wavelength, y = wave speed, zw = cell counts along X and Z.
        /// </summary>
        public float4 waveGrid;
        /// <summary>xyz = world-space direction TO the sun, w = mode (0 surface, 1 underwater overlay).</summary>
        public float4 sunDirMode;
        /// <summary>rgb = sun-glow colour, w = strength.</summary>
        public float4 sunColor;
        /// <summary>rgb = sky zenith colour, w = intensity — copied from <see cref="SkyRenderer.SkyParams"/>.</summary>
        public float4 skyZenith;
        /// <summary>
        /// rgb = sky horizon colour, w = horizon band width, copied from SkyParams.horizon.
        /// </summary>
        public float4 skyHorizon;
    }
}
