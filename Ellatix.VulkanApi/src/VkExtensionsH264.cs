/*
 * Holds array sizes and a sentinel from the Vulkan H.264 video codec headers, plus the packed
 * versions and names of the H.264 decode and encode standard headers.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    public const int STD_VIDEO_H264_CPB_CNT_LIST_SIZE = 32;

    public const int STD_VIDEO_H264_SCALING_LIST_4X4_NUM_LISTS = 6;

    public const int STD_VIDEO_H264_SCALING_LIST_4X4_NUM_ELEMENTS = 16;

    public const int STD_VIDEO_H264_SCALING_LIST_8X8_NUM_LISTS = 6;

    public const int STD_VIDEO_H264_SCALING_LIST_8X8_NUM_ELEMENTS = 64;

    public const int STD_VIDEO_H264_MAX_NUM_LIST_REF = 32;

    public const int STD_VIDEO_H264_MAX_CHROMA_PLANES = 2;

    /// <summary>
    /// 255 is the largest value an 8-bit unsigned field can hold, far above the 32 entries
    /// STD_VIDEO_H264_MAX_NUM_LIST_REF allows, so it cannot be mistaken for a list position.
    /// </summary>
    public const int STD_VIDEO_H264_NO_REFERENCE_PICTURE = 255;

    public const int STD_VULKAN_VIDEO_CODEC_H264_DECODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_H264_DECODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_h264_decode";

    public const int STD_VIDEO_DECODE_H264_FIELD_ORDER_COUNT_LIST_SIZE = 2;

    public const int STD_VULKAN_VIDEO_CODEC_H264_ENCODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_H264_ENCODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_h264_encode";

    #endregion
}
