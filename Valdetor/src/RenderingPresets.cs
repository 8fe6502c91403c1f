/*
 * Shared, read-only Vulkan create-info presets held as static PtrOwner fields and grouped into
 * nested structs, so pipelines and samplers can reuse one prepared description instead of each
 * building its own. Depth-stencil presets come in a reverse-Z set and a standard-Z set that differ
 * in compare direction. Blend states each reference one attachment state, taken either from the
 * library presets or from the local BlendAttachment struct. Sampler presets cover linear repeat
 * filtering at several anisotropy levels plus a clamped and a nearest variant, and
 * GetLinearRepeatSampler maps a numeric anisotropy level onto one of them.
 */
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Presets = Ellatix.VulkanApi.Abstractions.Presets;

namespace Valdetor;

public static class RenderingPresets
{
    /// <summary>
    /// Reverse-Z presets: GreaterOrEqual lets a fragment pass when its depth is at least the stored
    /// value, so nearer surfaces have larger depth and the depth buffer must be cleared to 0 for
    /// the first fragment at each pixel to pass.
    /// </summary>
    public struct ReverseZDepthStencil
    {
        /// <summary>
        /// Tests and updates depth: with 0.3 stored, a fragment at 0.5 passes and writes 0.5, while
        /// one at 0.2 is discarded.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            DepthTestWrite = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = true,
                DepthWriteEnable = true,
                DepthCompareOp = VkCompareOp.GreaterOrEqual,
                DepthBoundsTestEnable = false,
                StencilTestEnable = false
            });

        /// <summary>
        /// Tests depth but never writes it, so geometry drawn with it can be hidden by earlier
        /// writes yet never hides later draws.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            DepthTestNoWrite = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = true,
                DepthWriteEnable = false,
                DepthCompareOp = VkCompareOp.GreaterOrEqual,
                DepthBoundsTestEnable = false,
                StencilTestEnable = false
            });

        /// <summary>
        /// Same depth behaviour as DepthTestWrite plus the stencil test; Front and Back keep
        /// VkStencilOpState's default field values, so the stencil compare, ops, masks and
        /// reference all come from those defaults.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            DepthTestWriteStencil = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = true,
                DepthWriteEnable = true,
                DepthCompareOp = VkCompareOp.GreaterOrEqual,
                DepthBoundsTestEnable = false,
                StencilTestEnable = true,
                Front = new VkStencilOpState(),
                Back = new VkStencilOpState()
            });

        /// <summary>
        /// Depth is neither tested nor written, so DepthCompareOp has no effect and only the
        /// stencil test can reject fragments.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            DepthNoTestNoWriteStencil = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = false,
                DepthWriteEnable = false,
                DepthCompareOp = VkCompareOp.GreaterOrEqual,
                DepthBoundsTestEnable = false,
                StencilTestEnable = true,
                Front = new VkStencilOpState(),
                Back = new VkStencilOpState()
            });

        /// <summary>
        /// No initializer is given, so none of the enable flags is set here.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            NoDepthTest = new(new VkPipelineDepthStencilStateCreateInfo());

        /// <summary>
        /// Sets every enable flag to false explicitly; DepthCompareOp is left unset because no
        /// depth test runs.
        /// </summary>
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            NoDepthTestNoWrite = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = false,
                DepthWriteEnable = false,
                DepthBoundsTestEnable = false,
                StencilTestEnable = false
            });
    }

    /// <summary>
    /// Conventional direction: LessOrEqual makes smaller depth nearer, so the depth buffer must be
    /// cleared to 1.
    /// </summary>
    public struct StandardZDepthStencil
    {
        public static readonly PtrOwner<VkPipelineDepthStencilStateCreateInfo>
            DepthTestWrite = new(new VkPipelineDepthStencilStateCreateInfo
            {
                DepthTestEnable = true,
                DepthWriteEnable = true,
                DepthCompareOp = VkCompareOp.LessOrEqual,
                DepthBoundsTestEnable = false,
                StencilTestEnable = false
            });
    }

    /// <summary>
    /// Each state has AttachmentCount 1, so Vulkan reads exactly one attachment state through
    /// Attachments.
    /// </summary>
    public struct BlendState
    {
        /// <summary>
        /// Goes through the Presets alias because the bare name BlendAttachment here resolves to
        /// the local struct, which has no additive entry.
        /// </summary>
        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo>
            BlendAdditive = new(new VkPipelineColorBlendStateCreateInfo
            {
                AttachmentCount = 1,
                Attachments = Presets.BlendAttachment.BlendColorAdditive
            });

        /// <summary>
        /// Reading BlendAttachment.BlendColorSoftAdditive triggers that struct's static
        /// initialization first, so the attachment already exists when this field is built.
        /// </summary>
        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo>
            BlendSoftAdditive = new(new VkPipelineColorBlendStateCreateInfo
            {
                AttachmentCount = 1,
                Attachments = BlendAttachment.BlendColorSoftAdditive
            });

        public static readonly unsafe PtrOwner<VkPipelineColorBlendStateCreateInfo>
            BlendMultiplicative = new(new VkPipelineColorBlendStateCreateInfo
            {
                AttachmentCount = 1,
                Attachments = BlendAttachment.BlendColorMultiplicative
            });
    }

    /// <summary>
    /// With ColorBlendOp Add, the colour result is source times SrcColorBlendFactor plus
    /// destination times DstColorBlendFactor; both presets write all four channels.
    /// </summary>
    public struct BlendAttachment
    {
        /// <summary>
        /// Colour is src*(1-dst) + dst*dstAlpha: src 0.5, dst 0.4 and destination alpha 1 give
        /// 0.5*0.6 + 0.4 = 0.7, which stays within [0,1] for inputs in that range. Alpha is src*1 +
        /// dst*0, so the source alpha is kept.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState>
            BlendColorSoftAdditive = new(
            new VkPipelineColorBlendAttachmentState
            {
                BlendEnable = true,
                SrcColorBlendFactor = VkBlendFactor.OneMinusDstColor,
                DstColorBlendFactor = VkBlendFactor.DstAlpha,
                ColorBlendOp = VkBlendOp.Add,
                SrcAlphaBlendFactor = VkBlendFactor.One,
                DstAlphaBlendFactor = VkBlendFactor.Zero,
                AlphaBlendOp = VkBlendOp.Add,
                ColorWriteMask = VkColorComponentFlags.R | VkColorComponentFlags.G |
                                 VkColorComponentFlags.B | VkColorComponentFlags.A
            });

        /// <summary>
        /// Colour is src*dst + dst*0, a per-channel product: 0.5 over 0.4 gives 0.2, and a white
        /// source leaves the destination unchanged. Alpha again takes the source alpha.
        /// </summary>
        public static readonly PtrOwner<VkPipelineColorBlendAttachmentState>
            BlendColorMultiplicative = new(
            new VkPipelineColorBlendAttachmentState
            {
                BlendEnable = true,
                SrcColorBlendFactor = VkBlendFactor.DstColor,
                DstColorBlendFactor = VkBlendFactor.Zero,
                ColorBlendOp = VkBlendOp.Add,
                SrcAlphaBlendFactor = VkBlendFactor.One,
                DstAlphaBlendFactor = VkBlendFactor.Zero,
                AlphaBlendOp = VkBlendOp.Add,
                ColorWriteMask = VkColorComponentFlags.R | VkColorComponentFlags.G |
                                 VkColorComponentFlags.B | VkColorComponentFlags.A
            });
    }

    /// <summary>
    /// All these samplers share zero mip bias, no compare, MinLod 0 and MaxLod 1000, which is above
    /// any real mip count, so the image's own mip levels set the limit.
    /// </summary>
    public struct Sampler
    {
        /// <summary>
        /// 0 and 1 both give LinearRepeat with anisotropy off, while 2, 4, 8 and 16 give the
        /// matching MaxAnisotropy. Any other value, such as 3 or 32, throws instead of rounding.
        /// Nothing here checks that the device supports the chosen level.
        /// </summary>
        public static PtrOwner<VkSamplerCreateInfo> GetLinearRepeatSampler(int anisotropyLevel)
        {
            return anisotropyLevel switch
            {
                0 => LinearRepeat,
                1 => LinearRepeat,
                2 => LinearRepeatAniso2,
                4 => LinearRepeatAniso4,
                8 => LinearRepeatAniso8,
                16 => LinearRepeatAniso16,
                _ => throw new ArgumentOutOfRangeException(nameof(anisotropyLevel),
                    "Invalid anisotropy level. Valid values are 0, 2, 4, 8, or 16.")
            };
        }

        /// <summary>
        /// Vulkan ignores MaxAnisotropy while AnisotropyEnable is false. Coordinates wrap, so u =
        /// 1.25 samples like 0.25.
        /// </summary>
        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearRepeat = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.Repeat,
                AddressModeW = VkSamplerAddressMode.Repeat,
                MipLodBias = 0.0f,
                AnisotropyEnable = false,
                MaxAnisotropy = 0.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        /// <summary>
        /// The anisotropic variants copy LinearRepeat except for AnisotropyEnable and
        /// MaxAnisotropy, so a change to a shared setting must be made in all of them.
        /// </summary>
        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearRepeatAniso2 = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.Repeat,
                AddressModeW = VkSamplerAddressMode.Repeat,
                MipLodBias = 0.0f,
                AnisotropyEnable = true,
                MaxAnisotropy = 2.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearRepeatAniso4 = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.Repeat,
                AddressModeW = VkSamplerAddressMode.Repeat,
                MipLodBias = 0.0f,
                AnisotropyEnable = true,
                MaxAnisotropy = 4.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearRepeatAniso8 = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.Repeat,
                AddressModeW = VkSamplerAddressMode.Repeat,
                MipLodBias = 0.0f,
                AnisotropyEnable = true,
                MaxAnisotropy = 8.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearRepeatAniso16 = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.Repeat,
                AddressModeW = VkSamplerAddressMode.Repeat,
                MipLodBias = 0.0f,
                AnisotropyEnable = true,
                MaxAnisotropy = 16.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        /// <summary>
        /// Coordinates outside 0..1 reuse the edge texels instead of wrapping, and BorderColor is
        /// not used with ClampToEdge.
        /// </summary>
        public static readonly PtrOwner<VkSamplerCreateInfo>
            LinearClampSampler = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Linear,
                MinFilter = VkFilter.Linear,
                MipmapMode = VkSamplerMipmapMode.Linear,
                AddressModeU = VkSamplerAddressMode.ClampToEdge,
                AddressModeV = VkSamplerAddressMode.ClampToEdge,
                AddressModeW = VkSamplerAddressMode.ClampToEdge,
                MipLodBias = 0.0f,
                AnisotropyEnable = false,
                MaxAnisotropy = 0.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });

        /// <summary>
        /// Nearest filtering with no mip blending, and wrapping only along U: u = 1.25 reads like
        /// 0.25 while v = 1.25 reads the last row.
        /// </summary>
        public static readonly PtrOwner<VkSamplerCreateInfo>
            PlanetPoint = new(new VkSamplerCreateInfo
            {
                MagFilter = VkFilter.Nearest,
                MinFilter = VkFilter.Nearest,
                MipmapMode = VkSamplerMipmapMode.Nearest,
                AddressModeU = VkSamplerAddressMode.Repeat,
                AddressModeV = VkSamplerAddressMode.ClampToEdge,
                AddressModeW = VkSamplerAddressMode.ClampToEdge,
                MipLodBias = 0.0f,
                AnisotropyEnable = false,
                MaxAnisotropy = 0.0f,
                CompareEnable = false,
                CompareOp = VkCompareOp.Never,
                MinLod = 0.0f,
                MaxLod = 1000.0f,
                BorderColor = VkBorderColor.FloatOpaqueBlack,
                UnnormalizedCoordinates = false
            });
    }
}
