/*
 * Holds array sizes from the Vulkan VP9 video codec header and the packed version and name of the
 * VP9 decode standard header. Only decode is listed, and REFS_PER_FRAME here equals
 * MAX_VIDEO_VP9_REFERENCES_PER_FRAME_KHR in VkConstants at 3.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    public const int STD_VIDEO_VP9_NUM_REF_FRAMES = 8;

    public const int STD_VIDEO_VP9_REFS_PER_FRAME = 3;

    public const int STD_VIDEO_VP9_MAX_REF_FRAMES = 4;

    public const int STD_VIDEO_VP9_LOOP_FILTER_ADJUSTMENTS = 2;

    public const int STD_VIDEO_VP9_MAX_SEGMENTS = 8;

    public const int STD_VIDEO_VP9_SEG_LVL_MAX = 4;

    public const int STD_VIDEO_VP9_MAX_SEGMENTATION_TREE_PROBS = 7;

    public const int STD_VIDEO_VP9_MAX_SEGMENTATION_PRED_PROB = 3;

    public const int STD_VULKAN_VIDEO_CODEC_VP9_DECODE_SPEC_VERSION = (1 << 22) | (0 << 12) | (0);
    public const string STD_VULKAN_VIDEO_CODEC_VP9_DECODE_EXTENSION_NAME = "VK_STD_vulkan_video_codec_vp9_decode";

    #endregion
}
