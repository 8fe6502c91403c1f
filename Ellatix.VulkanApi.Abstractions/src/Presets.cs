/*
 * Ready-made Vulkan descriptions for building pipelines and samplers, grouped by the create-info
 * they fill. Shader stages and samplers come back as fresh values on each access, so callers can
 * adjust their own copies. The pipeline state presets are static readonly PtrOwner fields, built
 * once at type initialization and converted to pointers where a create-info needs one, as
 * BlendState does with BlendAttachment. Entrypoint keeps a raw pointer to a UTF-8 literal so it
 * can fill byte* name fields.
 */
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using Ellatix.Strings;
using Ellatix.Collections;

namespace Ellatix.VulkanApi.Abstractions;

public static class Presets
{
    // --- unsafe, pin-by-convention ---
    public struct Entrypoint
    {
        /// <summary>
        /// Raw pointer to the entry-point bytes. It stays valid only while those bytes keep a fixed
        /// address, which holds for u8 literals because their data sits in the assembly's constant
        /// data, not on the managed heap.
        /// </summary>
        private Ptr<byte> Name;

        /// <summary>
        /// Takes the span's address without copying and drops its length. Native readers therefore
        /// need a null terminator after the last byte, which u8 literals supply.
        /// </summary>
        internal unsafe Entrypoint(ReadOnlySpan<byte> name)
        {
            Name = (Ptr<byte>)name.AsPointer();
        }

        /// <summary>
        /// Each access builds a new Entrypoint, but every one points at the same literal bytes
        /// spelling main.
        /// </summary>
        public static Entrypoint Main => new("main"u8);
        /// <summary>
        /// Lets an Entrypoint be assigned straight to byte* fields such as
        /// VkPipelineShaderStageCreateInfo.Name, as Make does.
        /// </summary>
        public static unsafe implicit operator byte*(Entrypoint entrypoint) => (byte*)entrypoint.Name;
    }

    public struct ShaderStage
    {
        /// <summary>
        /// Always uses the main entry point, so the shader module must export main. Other fields,
        /// such as specialization info, keep their default values.
        /// </summary>
        public static unsafe VkPipelineShaderStageCreateInfo Make(VkShaderStageFlags stage, VkShaderModule shaderModule)
        => new VkPipelineShaderStageCreateInfo { Name = Presets.Entrypoint.Main, Stage = stage, Module = shaderModule };
        /// <summary>
        /// The named helpers only pick the stage flag passed to Make; Evaluation and Control map to
        /// the two tessellation stages.
        /// </summary>
        public static VkPipelineShaderStageCreateInfo Vertex(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.VERTEX_BIT, shaderModule);
        public static VkPipelineShaderStageCreateInfo Fragment(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.FRAGMENT_BIT, shaderModule);
        public static VkPipelineShaderStageCreateInfo Geometry(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.GEOMETRY_BIT, shaderModule);
        public static VkPipelineShaderStageCreateInfo Evaluation(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.TESSELLATION_EVALUATION_BIT, shaderModule);
        public static VkPipelineShaderStageCreateInfo Control(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.TESSELLATION_CONTROL_BIT, shaderModule);
        public static VkPipelineShaderStageCreateInfo Compute(VkShaderModule shaderModule)
        => Make(VkShaderStageFlags.COMPUTE_BIT, shaderModule);
    }

    public struct VertexInput
    {
        /// <summary>
        /// Holds a single default-constructed vertex input state. No binding or attribute
        /// descriptions are attached, so a pipeline using it reads no vertex buffer data.
        /// </summary>
        public static readonly NativeList<VkPipelineVertexInputStateCreateInfo> None = new() { new VkPipelineVertexInputStateCreateInfo() };
    }

    public struct Sampler
    {
        /// <summary>
        /// Every read returns a fresh copy that callers may edit. Filtering is linear within and
        /// between mip levels, and coordinates clamp to the edge texel. BorderColor is only used by
        /// CLAMP_TO_BORDER modes, and LOD_CLAMP_NONE leaves the top of the mip range unclamped.
        /// </summary>
        public static VkSamplerCreateInfo SamplerLinearClamped => new VkSamplerCreateInfo
        {
            MagFilter = VkFilter.LINEAR,
            MinFilter = VkFilter.LINEAR,
            MipmapMode = VkSamplerMipmapMode.LINEAR,
            AddressModeU = VkSamplerAddressMode.CLAMP_TO_EDGE,
            AddressModeV = VkSamplerAddressMode.CLAMP_TO_EDGE,
            AddressModeW = VkSamplerAddressMode.CLAMP_TO_EDGE,
            MipLodBias = 0f,
            AnisotropyEnable = false,
            MaxAnisotropy = 0f,
            CompareEnable = false,
            CompareOp = VkCompareOp.NEVER,
            MinLod = 0f,
            MaxLod = VK.LOD_CLAMP_NONE,
            BorderColor = VkBorderColor.FLOAT_OPAQUE_BLACK,
            UnnormalizedCoordinates = false,
        };

        /// <summary>
        /// Same as SamplerLinearClamped except coordinates wrap, so u = 1.25 samples like u = 0.25.
        /// </summary>
        public static VkSamplerCreateInfo SamplerLinearRepeat => new VkSamplerCreateInfo
        {
            MagFilter = VkFilter.LINEAR,
            MinFilter = VkFilter.LINEAR,
            MipmapMode = VkSamplerMipmapMode.LINEAR,
            AddressModeU = VkSamplerAddressMode.REPEAT,
            AddressModeV = VkSamplerAddressMode.REPEAT,
            AddressModeW = VkSamplerAddressMode.REPEAT,
            MipLodBias = 0f,
            AnisotropyEnable = false,
            MaxAnisotropy = 0f,
            CompareEnable = false,
            CompareOp = VkCompareOp.NEVER,
            MinLod = 0f,
            MaxLod = VK.LOD_CLAMP_NONE,
            BorderColor = VkBorderColor.FLOAT_OPAQUE_BLACK,
            UnnormalizedCoordinates = false,
        };

        /// <summary>
        /// Copies SamplerLinearClamped and turns on 16x anisotropy. The device must have the
        /// samplerAnisotropy feature enabled, and 16 must not exceed its maxSamplerAnisotropy
        /// limit.
        /// </summary>
        public static VkSamplerCreateInfo SamplerAnisotropicClamped
        {
            get
            {
                var sampler = SamplerLinearClamped;
                sampler.AnisotropyEnable = true;
                sampler.MaxAnisotropy = 16;
                return sampler;
            }
        }

        /// <summary>
        /// Repeat-addressing counterpart of SamplerAnisotropicClamped, with the same feature and
        /// limit requirements.
        /// </summary>
        public static VkSamplerCreateInfo SamplerAnisotropicRepeat
        {
            get
            {
                var sampler = SamplerLinearRepeat;
                sampler.AnisotropyEnable = true;
                sampler.MaxAnisotropy = 16;
                return sampler;
            }
        }

        /// <summary>
        /// Nearest filtering for texels and mip levels, clamped to the edge, with anisotropy off.
        /// </summary>
        public static VkSamplerCreateInfo SamplerPointClamped => new VkSamplerCreateInfo
        {
            MagFilter = VkFilter.NEAREST,
            MinFilter = VkFilter.NEAREST,
            MipmapMode = VkSamplerMipmapMode.NEAREST,
            AddressModeU = VkSamplerAddressMode.CLAMP_TO_EDGE,
            AddressModeV = VkSamplerAddressMode.CLAMP_TO_EDGE,
            AddressModeW = VkSamplerAddressMode.CLAMP_TO_EDGE,
            MipLodBias = 0f,
            AnisotropyEnable = false,
            MaxAnisotropy = 0f,
            CompareEnable = false,
            CompareOp = VkCompareOp.NEVER,
            MinLod = 0f,
            MaxLod = VK.LOD_CLAMP_NONE,
            BorderColor = VkBorderColor.FLOAT_OPAQUE_BLACK,
            UnnormalizedCoordinates = false,
        };
    }

    public struct Components
    {
        /// <summary>
        /// Identity swizzle: each output channel reads the same input channel. Like every PtrOwner
        /// preset here, it is built once, when its nested type is first initialized.
        /// </summary>
        public static readonly PtrOwner<VkComponentMapping> Default = new(new VkComponentMapping
        {
            R = VkComponentSwizzle.R,
            G = VkComponentSwizzle.G,
            B = VkComponentSwizzle.B,
            A = VkComponentSwizzle.A,
        });
    }

    public struct Rasterization
    {
        public static class Fill
        {
            /// <summary>
            /// PolygonMode is left at its zero value, FILL, and FrontFace at zero,
            /// COUNTER_CLOCKWISE, which decides which triangles count as back faces. LineWidth must
            /// be 1.0 unless the wideLines feature is on, so it is set rather than left at 0.
            /// </summary>
            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullBack = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.BACK_BIT,
                LineWidth = 1.0f,
            });

            /// <summary>
            /// Discards front faces, so only back faces are drawn.
            /// </summary>
            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullFront = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.FRONT_BIT,
                LineWidth = 1.0f,
            });

            /// <summary>
            /// No culling: both faces of every triangle are rasterized.
            /// </summary>
            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullNone = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.NONE,
                LineWidth = 1.0f,
            });
        }
        public static class Line
        {
            /// <summary>
            /// These presets draw only the triangle edges. PolygonMode LINE requires the
            /// fillModeNonSolid device feature.
            /// </summary>
            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullBack = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.BACK_BIT,
                PolygonMode = VkPolygonMode.LINE,
                LineWidth = 1.0f,
            });

            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullFront = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.FRONT_BIT,
                PolygonMode = VkPolygonMode.LINE,
                LineWidth = 1.0f,
            });

            public static readonly PtrOwner<VkPipelineRasterizationStateCreateInfo> CullNone = new(new VkPipelineRasterizationStateCreateInfo
            {
                CullMode = VkCullModeFlags.NONE,
                PolygonMode = VkPolygonMode.LINE,
                LineWidth = 1.0f,
            });
        }
    }

    public struct BlendState
    {
        /// <summary>
        /// Each state points at one BlendAttachment preset with AttachmentCount 1, so it fits only
        /// subpasses with exactly one color attachment. Reading the BlendAttachment field first
        /// triggers that type's static initialization, so the pointer refers to data that has
        /// already been built.
        /// </summary>
        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo> BlendColorAlpha = new(new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = (VkPipelineColorBlendAttachmentState*)Presets.BlendAttachment.BlendColorAlpha,
        });

        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo> BlendNone = new(new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = (VkPipelineColorBlendAttachmentState*)Presets.BlendAttachment.BlendNone,
        });

        /// <summary>
        /// Uses BlendColorAdditive; the BlendState names drop the Color part.
        /// </summary>
        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo> BlendAdditive = new(new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = (VkPipelineColorBlendAttachmentState*)Presets.BlendAttachment.BlendColorAdditive,
        });

        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo> BlendSoftAdditive = new(new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = (VkPipelineColorBlendAttachmentState*)Presets.BlendAttachment.BlendColorSoftAdditive,
        });

        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo> BlendMultiplicative = new(new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = (VkPipelineColorBlendAttachmentState*)Presets.BlendAttachment.BlendColorMultiplicative,
        });
    }

    public struct BlendAttachment
    {
        /// <summary>
        /// Blending is off, so the source color and alpha overwrite the attachment on all four
        /// channels.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState> BlendNone = new(new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = false,
            ColorWriteMask = VkColorComponentFlags.R_BIT | VkColorComponentFlags.G_BIT | VkColorComponentFlags.B_BIT | VkColorComponentFlags.A_BIT,
        });

        /// <summary>
        /// Over blending: color = src * srcAlpha + dst * (1 - srcAlpha), and alpha = source alpha.
        /// A red source (1,0,0) at alpha 0.25 over blue (0,0,1) gives (0.25, 0, 0.75).
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState> BlendColorAlpha = new(new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.SRC_ALPHA,
            DstColorBlendFactor = VkBlendFactor.ONE_MINUS_SRC_ALPHA,
            ColorBlendOp = VkBlendOp.ADD,
            SrcAlphaBlendFactor = VkBlendFactor.ONE,
            DstAlphaBlendFactor = VkBlendFactor.ZERO,
            AlphaBlendOp = VkBlendOp.ADD,
            ColorWriteMask = VkColorComponentFlags.R_BIT | VkColorComponentFlags.G_BIT | VkColorComponentFlags.B_BIT | VkColorComponentFlags.A_BIT,
        });

        /// <summary>
        /// color = src + dst * dstAlpha. With src 0.5, dst 0.4 and dst alpha 1 the result is 0.9;
        /// sums above 1 clamp for normalized formats. Alpha takes the source value, as in every
        /// enabled preset here.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState> BlendColorAdditive = new(new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.ONE,
            DstColorBlendFactor = VkBlendFactor.DST_ALPHA,
            ColorBlendOp = VkBlendOp.ADD,
            SrcAlphaBlendFactor = VkBlendFactor.ONE,
            DstAlphaBlendFactor = VkBlendFactor.ZERO,
            AlphaBlendOp = VkBlendOp.ADD,
            ColorWriteMask = VkColorComponentFlags.R_BIT | VkColorComponentFlags.G_BIT | VkColorComponentFlags.B_BIT | VkColorComponentFlags.A_BIT,
        });

        /// <summary>
        /// color = src * (1 - dst) + dst * dstAlpha, which brightens less as dst grows. For
        /// example, src 0.5 over dst 0.4 with dst alpha 1 gives 0.5 * 0.6 + 0.4 = 0.7.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState> BlendColorSoftAdditive = new(new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.ONE_MINUS_DST_COLOR,
            DstColorBlendFactor = VkBlendFactor.DST_ALPHA,
            ColorBlendOp = VkBlendOp.ADD,
            SrcAlphaBlendFactor = VkBlendFactor.ONE,
            DstAlphaBlendFactor = VkBlendFactor.ZERO,
            AlphaBlendOp = VkBlendOp.ADD,
            ColorWriteMask = VkColorComponentFlags.R_BIT | VkColorComponentFlags.G_BIT | VkColorComponentFlags.B_BIT | VkColorComponentFlags.A_BIT,
        });

        /// <summary>
        /// color = src * dst, so the output is never brighter than the darker input: 0.5 over 0.4
        /// gives 0.2.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState> BlendColorMultiplicative = new(new VkPipelineColorBlendAttachmentState
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.DST_COLOR,
            DstColorBlendFactor = VkBlendFactor.ZERO,
            ColorBlendOp = VkBlendOp.ADD,
            SrcAlphaBlendFactor = VkBlendFactor.ONE,
            DstAlphaBlendFactor = VkBlendFactor.ZERO,
            AlphaBlendOp = VkBlendOp.ADD,
            ColorWriteMask = VkColorComponentFlags.R_BIT | VkColorComponentFlags.G_BIT | VkColorComponentFlags.B_BIT | VkColorComponentFlags.A_BIT,
        });
    }

    public struct DepthStencil
    {
        /// <summary>
        /// LESS_OR_EQUAL lets a fragment at the stored depth pass, so stored 0.5 and incoming 0.5
        /// draws. Depth bounds and stencil are off.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo> DepthTestWrite = new(new VkPipelineDepthStencilStateCreateInfo
        {
            DepthTestEnable = true,
            DepthWriteEnable = true,
            DepthCompareOp = VkCompareOp.LESS_OR_EQUAL,
            DepthBoundsTestEnable = false,
            StencilTestEnable = false,
        });

        /// <summary>
        /// Tests against the depth buffer but leaves it unchanged, so later draws still compare
        /// against earlier depths.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo> DepthTestNoWrite = new(new VkPipelineDepthStencilStateCreateInfo
        {
            DepthTestEnable = true,
            DepthWriteEnable = false,
            DepthCompareOp = VkCompareOp.LESS_OR_EQUAL,
            DepthBoundsTestEnable = false,
            StencilTestEnable = false,
        });

        /// <summary>
        /// Enables stencil with Front and Back set to default-constructed VkStencilOpState values.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo> DepthTestWriteStencil = new(new VkPipelineDepthStencilStateCreateInfo
        {
            DepthTestEnable = true,
            DepthWriteEnable = true,
            DepthCompareOp = VkCompareOp.LESS_OR_EQUAL,
            DepthBoundsTestEnable = false,
            StencilTestEnable = true,
            Front = new VkStencilOpState(),
            Back = new VkStencilOpState(),
        });

        /// <summary>
        /// With depth test off, DepthCompareOp has no effect and only the stencil test runs, using
        /// the same default face states.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo> DepthNoTestNoWriteStencil = new(new VkPipelineDepthStencilStateCreateInfo
        {
            DepthTestEnable = false,
            DepthWriteEnable = false,
            DepthCompareOp = VkCompareOp.LESS_OR_EQUAL,
            DepthBoundsTestEnable = false,
            StencilTestEnable = true,
            Front = new VkStencilOpState(),
            Back = new VkStencilOpState(),
        });

        /// <summary>
        /// Default-constructed, so depth, bounds and stencil tests are all disabled.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo> NoDepthTest = new(new VkPipelineDepthStencilStateCreateInfo());
    }

    public struct InputAssembly
    {
        /// <summary>
        /// Only Topology is set in these presets; PrimitiveRestartEnable stays false.
        /// </summary>
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> PointList = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.POINT_LIST,
        });
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> TriangleList = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.TRIANGLE_LIST,
        });
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> TriangleStrip = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.TRIANGLE_STRIP,
        });
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> LineList = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.LINE_LIST,
        });
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> LineStrip = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.LINE_STRIP,
        });
        /// <summary>
        /// PATCH_LIST needs tessellation stages, such as those built by ShaderStage.Control and
        /// Evaluation, plus a tessellation state that gives the patch size.
        /// </summary>
        public static readonly PtrOwner<VkPipelineInputAssemblyStateCreateInfo> PatchList = new(new VkPipelineInputAssemblyStateCreateInfo
        {
            Topology = VkPrimitiveTopology.PATCH_LIST,
        });
    }

    public struct Multisample
    {
        /// <summary>
        /// Rasterizes one sample per pixel; every other field keeps its default.
        /// </summary>
        public static readonly PtrOwner<VkPipelineMultisampleStateCreateInfo> None = new(new VkPipelineMultisampleStateCreateInfo
        {
            RasterizationSamples = VkSampleCountFlags.COUNT_1_BIT,
        });
    }
}
#pragma warning restore CA1031 // Do not catch general exception types
