/*
 * Holds array lengths and sentinel values from the Vulkan AV1 video codec headers, together with
 * the packed versions and names of the AV1 decode and encode standard headers.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    public const int STD_VIDEO_AV1_NUM_REF_FRAMES = 8;

    public const int STD_VIDEO_AV1_REFS_PER_FRAME = 7;

    public const int STD_VIDEO_AV1_TOTAL_REFS_PER_FRAME = 8;

    public const int STD_VIDEO_AV1_MAX_TILE_COLS = 64;

    public const int STD_VIDEO_AV1_MAX_TILE_ROWS = 64;

    public const int STD_VIDEO_AV1_MAX_SEGMENTS = 8;

    public const int STD_VIDEO_AV1_SEG_LVL_MAX = 8;

    /// <summary>
    /// 7 is one past the last valid index of a REFS_PER_FRAME array, whose indices run from 0 to 6.
    /// That lets it mark the absence of a primary reference frame without clashing with a real
    /// slot.
    /// </summary>
    public const int STD_VIDEO_AV1_PRIMARY_REF_NONE = 7;

    public const int STD_VIDEO_AV1_SELECT_INTEGER_MV = 2;

    public const int STD_VIDEO_AV1_SELECT_SCREEN_CONTENT_TOOLS = 2;

    public const int STD_VIDEO_AV1_SKIP_MODE_FRAMES = 2;

    public const int STD_VIDEO_AV1_MAX_LOOP_FILTER_STRENGTHS = 4;

    public const int STD_VIDEO_AV1_LOOP_FILTER_ADJUSTMENTS = 2;

    public const int STD_VIDEO_AV1_MAX_CDEF_FILTER_STRENGTHS = 8;

    public const int STD_VIDEO_AV1_MAX_NUM_PLANES = 3;

    public const int STD_VIDEO_AV1_GLOBAL_MOTION_PARAMS = 6;

    public const int STD_VIDEO_AV1_MAX_NUM_Y_POINTS = 14;

    public const int STD_VIDEO_AV1_MAX_NUM_CB_POINTS = 10;

    public const int STD_VIDEO_AV1_MAX_NUM_CR_POINTS = 10;

    public const int STD_VIDEO_AV1_MAX_NUM_POS_LUMA = 24;

    public const int STD_VIDEO_AV1_MAX_NUM_POS_CHROMA = 25;

    /// <summary>
    /// Packed as major &lt;&lt; 22 | minor &lt;&lt; 12 | patch, the layout of API_VERSION_1_x: 1
    /// &lt;&lt; 22 = 4194304, with minor and patch zero, decodes to 1.0.0. Unlike the extension
    /// SPEC_VERSION integers, this value must be unpacked with shifts before its parts are
    /// compared.
    /// </summary>
    public const int STD_VULKAN_VIDEO_CODEC_AV1_DECODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_AV1_DECODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_av1_decode";

    public const int STD_VULKAN_VIDEO_CODEC_AV1_ENCODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_AV1_ENCODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_av1_encode";

    #endregion  
}
