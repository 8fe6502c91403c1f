/*
 * Mirrors the Vulkan output structure that reports whether a format supports texture gather with a
 * level-of-detail bias, filled when chained into an image format query.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTextureLodGatherFormatPropertiesAMD</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkTextureLodGatherFormatPropertiesAMD
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TextureLodGatherFormatPropertiesAMD;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Starts as zero, so it reads as unsupported until the implementation fills it.
    /// </summary>
    [FieldOffset(16)] public Bool32 SupportsTextureGatherLODBiasAMD = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTextureLodGatherFormatPropertiesAMD" />. </summary>
    public unsafe VkTextureLodGatherFormatPropertiesAMD()
    {
    }
    #pragma warning restore CS8618
}
