/*
 * Holds API and header version numbers packed in Vulkan's major << 22 | minor << 12 | patch
 * layout, used both to request an API version and to give the codec standard header versions.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    public const int API_VERSION_1_0 = (1 << 22) | (0 << 12);
    public const int API_VERSION_1_1 = (1 << 22) | (1 << 12);
    public const int API_VERSION_1_2 = (1 << 22) | (2 << 12);
    public const int API_VERSION_1_3 = (1 << 22) | (3 << 12);
    public const int API_VERSION_1_4 = (1 << 22) | (4 << 12);

    public const int HEADER_VERSION = (357);
    /// <summary>
    /// With HEADER_VERSION as the patch field, this is 4194304 + 4 × 4096 + 357 = 4211045. Decoding
    /// gives major v &gt;&gt; 22 = 1, minor (v &gt;&gt; 12) &amp; 0x3FF = 4 and patch v &amp; 0xFFF
    /// = 357.
    /// </summary>
    public const int HEADER_VERSION_COMPLETE = ((1 << 22) | (4 << 12) | (HEADER_VERSION));

    public const int STD_VULKAN_VIDEO_CODEC_H264_DECODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_H264_ENCODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_H265_DECODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_H265_ENCODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_VP9_DECODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_AV1_DECODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);
    public const int STD_VULKAN_VIDEO_CODEC_AV1_ENCODE_API_VERSION_1_0_0 = (1 << 22) | (0 << 12);

    #endregion
}
