/*
 * Holds array sizes, limits and a sentinel from the Vulkan H.265 video codec headers, plus the
 * packed versions and names of the H.265 decode and encode standard headers.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    public const int STD_VIDEO_H265_CPB_CNT_LIST_SIZE = 32;

    public const int STD_VIDEO_H265_SUBLAYERS_LIST_SIZE = 7;

    public const int STD_VIDEO_H265_SCALING_LIST_4X4_NUM_LISTS = 6;

    public const int STD_VIDEO_H265_SCALING_LIST_4X4_NUM_ELEMENTS = 16;

    public const int STD_VIDEO_H265_SCALING_LIST_8X8_NUM_LISTS = 6;

    public const int STD_VIDEO_H265_SCALING_LIST_8X8_NUM_ELEMENTS = 64;

    public const int STD_VIDEO_H265_SCALING_LIST_16X16_NUM_LISTS = 6;

    /// <summary>
    /// The 16x16 and 32x32 scaling lists keep 64 elements each, the same as 8x8, rather than 256 or
    /// 1024. Sizing these arrays from the block side squared would give the wrong length. The 32x32
    /// kind also has only 2 lists, against 6 for the other sizes.
    /// </summary>
    public const int STD_VIDEO_H265_SCALING_LIST_16X16_NUM_ELEMENTS = 64;

    public const int STD_VIDEO_H265_SCALING_LIST_32X32_NUM_LISTS = 2;

    public const int STD_VIDEO_H265_SCALING_LIST_32X32_NUM_ELEMENTS = 64;

    public const int STD_VIDEO_H265_CHROMA_QP_OFFSET_LIST_SIZE = 6;

    public const int STD_VIDEO_H265_CHROMA_QP_OFFSET_TILE_COLS_LIST_SIZE = 19;

    public const int STD_VIDEO_H265_CHROMA_QP_OFFSET_TILE_ROWS_LIST_SIZE = 21;

    public const int STD_VIDEO_H265_PREDICTOR_PALETTE_COMPONENTS_LIST_SIZE = 3;

    public const int STD_VIDEO_H265_PREDICTOR_PALETTE_COMP_ENTRIES_LIST_SIZE = 128;

    /// <summary>
    /// H.265 reference lists hold up to 15 entries, against 32 for H.264, so the two codecs' list
    /// arrays cannot share one size constant.
    /// </summary>
    public const int STD_VIDEO_H265_MAX_NUM_LIST_REF = 15;

    public const int STD_VIDEO_H265_MAX_CHROMA_PLANES = 2;

    public const int STD_VIDEO_H265_MAX_SHORT_TERM_REF_PIC_SETS = 64;

    public const int STD_VIDEO_H265_MAX_DPB_SIZE = 16;

    public const int STD_VIDEO_H265_MAX_LONG_TERM_REF_PICS_SPS = 32;

    public const int STD_VIDEO_H265_MAX_LONG_TERM_PICS = 16;

    public const int STD_VIDEO_H265_MAX_DELTA_POC = 48;

    public const int STD_VIDEO_H265_NO_REFERENCE_PICTURE = 255;

    public const int STD_VULKAN_VIDEO_CODEC_H265_DECODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_H265_DECODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_h265_decode";

    public const int STD_VIDEO_DECODE_H265_REF_PIC_SET_LIST_SIZE = 8;

    public const int STD_VULKAN_VIDEO_CODEC_H265_ENCODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_H265_ENCODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_h265_encode";

    #endregion  
}
