/*
 * Draws a highlight effect as one triangle generated without vertex buffers, additively blended
 * into the first subpass of a given render pass. The constructor creates the pipeline layout with
 * a camera set, a G-buffer texture set and one float4 push constant. Build loads the shaders and
 * creates the pipeline, and it must run before Render. Clear destroys the pipeline and shaders so
 * that Build can run again, and Dispose also destroys the layout.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.Logging;
using Ellatix.Pointers;

namespace Valdetor.Rendering.VFX;

public class HighlightRenderer : IDisposable
{
    public DeviceEx Device => BVR.Device;
    public ShaderStages shaderstages;
    public VkPipelineLayout pipelineLayout;
    public VkPipeline pipeline;

    public HighlightRenderer(VkDescriptorSetLayout dslCamera, VkDescriptorSetLayout dslGbTextures)
    {
        // Set 0 is the camera and set 1 the G-buffer textures, matching the binding order in
        // Render. The 16-byte push constant is visible to both stages that Render pushes to.
        pipelineLayout = Device.CreatePipelineLayout(
            setLayouts: [dslCamera, dslGbTextures], 
            pushConstantRanges: [new VkPushConstantRange
            {
                StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment,
                Offset = ByteSize.Zero,
                Size = ByteSize.Of<float4>()
            }]);
    }

    public unsafe void Build(VkRenderPass renderPass, VkPipelineViewportStateCreateInfo viewport)
    {
        shaderstages = Device.CreateShaderStages("Content/Shaders/vfx/highlight.vert", "Content/Shaders/vfx/highlight.frag");
        // With no vertex bindings, the vertex shader has to derive positions from the vertex
        // index.
        VkPipelineVertexInputStateCreateInfo vertexInput = new VkPipelineVertexInputStateCreateInfo
        {
            VertexBindingDescriptions = null,
            VertexAttributeDescriptions = null
        };
        
        // The colour result is src * srcAlpha + dst, so the highlight only adds light; a source of
        // 0.5 with alpha 0.5 adds 0.25 to each channel.
        VkPipelineColorBlendAttachmentState colorBlendAttachment = new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.SrcAlpha,
            DstColorBlendFactor = VkBlendFactor.One,
            SrcAlphaBlendFactor = VkBlendFactor.SrcAlpha,
            DstAlphaBlendFactor = VkBlendFactor.One,
            ColorBlendOp = VkBlendOp.Add,
            AlphaBlendOp = VkBlendOp.Add,
            ColorWriteMask = VkColorComponentFlags.RGBA,
        };

        VkPipelineColorBlendStateCreateInfo colorBlending = new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = MemUtil.SPtr(new Span<VkPipelineColorBlendAttachmentState>(ref colorBlendAttachment))
        };

        VkGraphicsPipelineCreateInfo createInfo = new()
        {
            Layout = pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = shaderstages.Count,
            Stages = shaderstages,
            VertexInputState = &vertexInput,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            MultisampleState = Presets.Multisample.None,
            RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
            ColorBlendState = &colorBlending,
            DepthStencilState = RenderingPresets.ReverseZDepthStencil.NoDepthTest,
            ViewportState = &viewport,
            DynamicState = null,
            TessellationState = null, 
        };
        pipeline = Device.CreateGraphicsPipeline(pipelineCache: default, createInfo);
    }
    
    public void Clear()
    {
        // The guard makes Clear safe to call twice; the shader stages are disposed only when a
        // pipeline existed.
        if (pipeline.IsNotNull())
        {
            Device.DestroyPipeline(pipeline);
            pipeline = default;
            
            shaderstages?.Dispose();
        }
    }

    public void Dispose()
    {
        Clear();
        Device.DestroyPipelineLayout(pipelineLayout);
    }

    public void Render(CommandBuffer cmd, VkDescriptorSet dsCamera, VkDescriptorSet dsGbTextures, float4 gbRect)
    {
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, pipeline);
        
        cmd.BindDescriptorSets(
            VkPipelineBindPoint.Graphics,
            pipelineLayout, 0,
            [dsCamera, dsGbTextures]);
        
        cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Fragment | VkShaderStageFlags.Vertex, ByteSize.Zero, gbRect);

        // Three vertices and one instance, with no vertex buffer bound, drawn after the sets and
        // the push constant are in place.
        cmd.Draw(3, 1);
    }
}
