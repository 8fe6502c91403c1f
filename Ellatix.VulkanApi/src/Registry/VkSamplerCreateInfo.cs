/*
 * An 80-byte sampler description, stored as consecutive 4-byte fields from byte 16 to 79. It holds
 * filters, a mip mode, three address modes, a level-of-detail bias and range, anisotropy and
 * comparison settings, a border color and a coordinate mode.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 80)]
public partial struct VkSamplerCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSamplerCreateFlags Flags;
    [FieldOffset(20)] public VkFilter MagFilter;
    [FieldOffset(24)] public VkFilter MinFilter;
    [FieldOffset(28)] public VkSamplerMipmapMode MipmapMode;
    [FieldOffset(32)] public VkSamplerAddressMode AddressModeU;
    [FieldOffset(36)] public VkSamplerAddressMode AddressModeV;
    [FieldOffset(40)] public VkSamplerAddressMode AddressModeW;
    [FieldOffset(44)] public float MipLodBias;
    /// <summary>
    /// Bool32 takes 4 bytes here, as the next field at byte 52 shows, rather than the 1-byte C#
    /// bool.
    /// </summary>
    [FieldOffset(48)] public Bool32 AnisotropyEnable;
    [FieldOffset(52)] public float MaxAnisotropy;
    [FieldOffset(56)] public Bool32 CompareEnable;
    [FieldOffset(60)] public VkCompareOp CompareOp;
    /// <summary>
    /// MinLod and MaxLod bound the level-of-detail range that sampling clamps to.
    /// </summary>
    [FieldOffset(64)] public float MinLod;
    [FieldOffset(68)] public float MaxLod;
    [FieldOffset(72)] public VkBorderColor BorderColor;
    [FieldOffset(76)] public Bool32 UnnormalizedCoordinates;

    public VkSamplerCreateInfo()
    {
        sType = VkStructureType.SamplerCreateInfo;
    }
}
