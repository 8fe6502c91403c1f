/*
 * Pairs of constants describe each Vulkan extension these bindings know: an integer SPEC_VERSION
 * holding the revision of that extension's specification, and a string EXTENSION_NAME holding the
 * exact name used to enable it on an instance or device and to find it among the extensions a
 * driver or layer reports. The name constants drop the VK_ prefix that the strings keep. Several
 * extensions appear under two spellings whose values are identical. A few entries are limits or
 * sentinels that repeat values already present in VkConstants under an extension suffix, and every
 * member is a compile-time constant.
 */
namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants
    /// <summary>
    /// SPEC_VERSION values are plain revision counters, not packed with shifts like the
    /// API_VERSION_1_x values, so compare one directly with the specVersion a driver reports for
    /// the same name. For VK_KHR_surface, a reported 25 or more means the driver covers at least
    /// the revision described here. A smaller number means additions made after that revision may
    /// be absent even though the name matches.
    /// </summary>
    public const int KHR_SURFACE_SPEC_VERSION = 25;
    /// <summary>
    /// Vulkan reads enabled extension names as null-terminated UTF-8, so this UTF-16 string must be
    /// encoded and given a trailing zero byte before it reaches native code. Every name in this
    /// file is ASCII, so each character becomes exactly one byte. Unlike LAYER_KHRONOS_VALIDATION
    /// in VkConstants, no ready-made u8 span exists for these names. Matching against enumerated
    /// names is exact and case-sensitive, so an ordinal comparison is the right one.
    /// </summary>
    public const string KHR_SURFACE_EXTENSION_NAME = "VK_KHR_surface";

    public const int KHR_SWAPCHAIN_SPEC_VERSION = 70;
    /// <summary>
    /// Swapchains belong to the logical device, so this name goes in the device's enabled extension
    /// list, while VK_KHR_surface and a platform surface extension go in the instance's. Swapchain
    /// creation takes a VkSurfaceKHR, which only those instance-side extensions can produce, so
    /// enabling this name alone is not enough to present images.
    /// </summary>
    public const string KHR_SWAPCHAIN_EXTENSION_NAME = "VK_KHR_swapchain";

    /// <summary>
    /// VK_KHR_display builds on VK_KHR_surface at instance level and creates surfaces directly on a
    /// display, without a window system. VK_KHR_display_swapchain, just below, is the device-level
    /// extension that adds creation of swapchains shared across several such displays.
    /// </summary>
    public const int KHR_DISPLAY_SPEC_VERSION = 23;
    public const string KHR_DISPLAY_EXTENSION_NAME = "VK_KHR_display";

    public const int KHR_DISPLAY_SWAPCHAIN_SPEC_VERSION = 10;
    public const string KHR_DISPLAY_SWAPCHAIN_EXTENSION_NAME = "VK_KHR_display_swapchain";

    /// <summary>
    /// The Xlib, XCB, Wayland, Android and Win32 surface extensions each wrap a different kind of
    /// native window in a VkSurfaceKHR. Only names the loader actually reports can be requested,
    /// and requesting any other one makes instance creation fail with
    /// VK_ERROR_EXTENSION_NOT_PRESENT. A portable caller therefore enables the one that matches its
    /// window system, not the whole group.
    /// </summary>
    public const int KHR_XLIB_SURFACE_SPEC_VERSION = 6;
    public const string KHR_XLIB_SURFACE_EXTENSION_NAME = "VK_KHR_xlib_surface";

    public const int KHR_XCB_SURFACE_SPEC_VERSION = 6;
    public const string KHR_XCB_SURFACE_EXTENSION_NAME = "VK_KHR_xcb_surface";

    public const int KHR_WAYLAND_SURFACE_SPEC_VERSION = 6;
    public const string KHR_WAYLAND_SURFACE_EXTENSION_NAME = "VK_KHR_wayland_surface";

    public const int KHR_ANDROID_SURFACE_SPEC_VERSION = 6;
    public const string KHR_ANDROID_SURFACE_EXTENSION_NAME = "VK_KHR_android_surface";

    public const int KHR_WIN32_SURFACE_SPEC_VERSION = 6;
    public const string KHR_WIN32_SURFACE_EXTENSION_NAME = "VK_KHR_win32_surface";

    /// <summary>
    /// VK_EXT_debug_report here and VK_EXT_debug_marker a little lower split debugging support into
    /// an instance-level message callback and device-level object naming and labels.
    /// VK_EXT_debug_utils, further down, replaces both with one instance extension, so code built
    /// around it needs neither of these names.
    /// </summary>
    public const int EXT_DEBUG_REPORT_SPEC_VERSION = 10;
    public const string EXT_DEBUG_REPORT_EXTENSION_NAME = "VK_EXT_debug_report";

    /// <summary>
    /// Constant names are the strings without the VK_ prefix, upper-cased:
    /// NV_GLSL_SHADER_EXTENSION_NAME holds VK_NV_glsl_shader. The mapping is not mechanical
    /// everywhere, because some strings leave out an underscore that the constant has, as in
    /// maintenance1, properties2 and colorspace. Code should reference these constants rather than
    /// rebuild names from identifiers.
    /// </summary>
    public const int NV_GLSL_SHADER_SPEC_VERSION = 1;
    public const string NV_GLSL_SHADER_EXTENSION_NAME = "VK_NV_glsl_shader";

    public const int EXT_DEPTH_RANGE_UNRESTRICTED_SPEC_VERSION = 1;
    public const string EXT_DEPTH_RANGE_UNRESTRICTED_EXTENSION_NAME = "VK_EXT_depth_range_unrestricted";

    public const int KHR_SAMPLER_MIRROR_CLAMP_TO_EDGE_SPEC_VERSION = 3;
    public const string KHR_SAMPLER_MIRROR_CLAMP_TO_EDGE_EXTENSION_NAME = "VK_KHR_sampler_mirror_clamp_to_edge";

    public const int IMG_FILTER_CUBIC_SPEC_VERSION = 1;
    public const string IMG_FILTER_CUBIC_EXTENSION_NAME = "VK_IMG_filter_cubic";

    public const int AMD_RASTERIZATION_ORDER_SPEC_VERSION = 1;
    public const string AMD_RASTERIZATION_ORDER_EXTENSION_NAME = "VK_AMD_rasterization_order";

    public const int AMD_SHADER_TRINARY_MINMAX_SPEC_VERSION = 1;
    public const string AMD_SHADER_TRINARY_MINMAX_EXTENSION_NAME = "VK_AMD_shader_trinary_minmax";

    public const int AMD_SHADER_EXPLICIT_VERTEX_PARAMETER_SPEC_VERSION = 1;
    public const string AMD_SHADER_EXPLICIT_VERTEX_PARAMETER_EXTENSION_NAME = "VK_AMD_shader_explicit_vertex_parameter";

    public const int EXT_DEBUG_MARKER_SPEC_VERSION = 4;
    public const string EXT_DEBUG_MARKER_EXTENSION_NAME = "VK_EXT_debug_marker";

    public const int KHR_VIDEO_QUEUE_SPEC_VERSION = 8;
    /// <summary>
    /// VK_KHR_video_queue is the base of the video group. The decode and encode queue extensions
    /// depend on it, and each codec extension (H.264, H.265, AV1, VP9) depends in turn on a decode
    /// or encode queue. The codec extensions line up with the STD_VULKAN_VIDEO_CODEC constants in
    /// the codec files, which name the standard headers those codecs use.
    /// </summary>
    public const string KHR_VIDEO_QUEUE_EXTENSION_NAME = "VK_KHR_video_queue";

    public const int KHR_VIDEO_DECODE_QUEUE_SPEC_VERSION = 8;
    public const string KHR_VIDEO_DECODE_QUEUE_EXTENSION_NAME = "VK_KHR_video_decode_queue";

    public const int AMD_GCN_SHADER_SPEC_VERSION = 1;
    public const string AMD_GCN_SHADER_EXTENSION_NAME = "VK_AMD_gcn_shader";

    public const int NV_DEDICATED_ALLOCATION_SPEC_VERSION = 1;
    /// <summary>
    /// The NV dedicated allocation extension is a separate, older name from
    /// VK_KHR_dedicated_allocation further down. The two use different structures, so support for
    /// or code written against one does not satisfy the other.
    /// </summary>
    public const string NV_DEDICATED_ALLOCATION_EXTENSION_NAME = "VK_NV_dedicated_allocation";

    public const int EXT_TRANSFORM_FEEDBACK_SPEC_VERSION = 1;
    public const string EXT_TRANSFORM_FEEDBACK_EXTENSION_NAME = "VK_EXT_transform_feedback";

    public const int NVX_BINARY_IMPORT_SPEC_VERSION = 2;
    public const string NVX_BINARY_IMPORT_EXTENSION_NAME = "VK_NVX_binary_import";

    public const int NVX_IMAGE_VIEW_HANDLE_SPEC_VERSION = 4;
    public const string NVX_IMAGE_VIEW_HANDLE_EXTENSION_NAME = "VK_NVX_image_view_handle";

    public const int AMD_DRAW_INDIRECT_COUNT_SPEC_VERSION = 2;
    public const string AMD_DRAW_INDIRECT_COUNT_EXTENSION_NAME = "VK_AMD_draw_indirect_count";

    public const int AMD_NEGATIVE_VIEWPORT_HEIGHT_SPEC_VERSION = 1;
    public const string AMD_NEGATIVE_VIEWPORT_HEIGHT_EXTENSION_NAME = "VK_AMD_negative_viewport_height";

    public const int AMD_GPU_SHADER_HALF_FLOAT_SPEC_VERSION = 2;
    public const string AMD_GPU_SHADER_HALF_FLOAT_EXTENSION_NAME = "VK_AMD_gpu_shader_half_float";

    public const int AMD_SHADER_BALLOT_SPEC_VERSION = 1;
    public const string AMD_SHADER_BALLOT_EXTENSION_NAME = "VK_AMD_shader_ballot";

    public const int KHR_VIDEO_ENCODE_H264_SPEC_VERSION = 14;
    /// <summary>
    /// Both encode codec extensions are at revision 14, while the H.264 decode one below is at 9
    /// and the H.265 decode one at 8. Revisions are counted per extension, so equal numbers across
    /// different extensions have no shared meaning, and each must be checked against its own
    /// reported specVersion.
    /// </summary>
    public const string KHR_VIDEO_ENCODE_H264_EXTENSION_NAME = "VK_KHR_video_encode_h264";

    public const int KHR_VIDEO_ENCODE_H265_SPEC_VERSION = 14;
    public const string KHR_VIDEO_ENCODE_H265_EXTENSION_NAME = "VK_KHR_video_encode_h265";

    public const int KHR_VIDEO_DECODE_H264_SPEC_VERSION = 9;
    public const string KHR_VIDEO_DECODE_H264_EXTENSION_NAME = "VK_KHR_video_decode_h264";

    public const int AMD_TEXTURE_GATHER_BIAS_LOD_SPEC_VERSION = 1;
    public const string AMD_TEXTURE_GATHER_BIAS_LOD_EXTENSION_NAME = "VK_AMD_texture_gather_bias_lod";

    public const int AMD_SHADER_INFO_SPEC_VERSION = 1;
    public const string AMD_SHADER_INFO_EXTENSION_NAME = "VK_AMD_shader_info";

    public const int KHR_DYNAMIC_RENDERING_SPEC_VERSION = 1;
    /// <summary>
    /// This extension became part of core Vulkan 1.3, the API_VERSION_1_3 value in VkHeaderVersion.
    /// A device created for that version exposes the same commands in core, so the name only needs
    /// enabling when targeting an older API version. The feature itself still has to be turned on
    /// through the feature structures.
    /// </summary>
    public const string KHR_DYNAMIC_RENDERING_EXTENSION_NAME = "VK_KHR_dynamic_rendering";

    public const int AMD_SHADER_IMAGE_LOAD_STORE_LOD_SPEC_VERSION = 1;
    public const string AMD_SHADER_IMAGE_LOAD_STORE_LOD_EXTENSION_NAME = "VK_AMD_shader_image_load_store_lod";

    public const int NV_CORNER_SAMPLED_IMAGE_SPEC_VERSION = 2;
    public const string NV_CORNER_SAMPLED_IMAGE_EXTENSION_NAME = "VK_NV_corner_sampled_image";

    public const int KHR_MULTIVIEW_SPEC_VERSION = 1;
    /// <summary>
    /// Multiview is one of the extensions folded into core Vulkan 1.1. So are 16-bit storage,
    /// descriptor update templates, device groups, the external memory, semaphore and fence
    /// families, dedicated allocation, maintenance1 to 3, variable pointers, sampler YCbCr
    /// conversion, bind memory2 and get memory requirements2 further down. With API_VERSION_1_1 or
    /// later, their commands and structures are core and the names are only needed on older
    /// versions, though some parts stay optional features.
    /// </summary>
    public const string KHR_MULTIVIEW_EXTENSION_NAME = "VK_KHR_multiview";

    public const int IMG_FORMAT_PVRTC_SPEC_VERSION = 1;
    public const string IMG_FORMAT_PVRTC_EXTENSION_NAME = "VK_IMG_format_pvrtc";

    public const int NV_EXTERNAL_MEMORY_CAPABILITIES_SPEC_VERSION = 1;
    /// <summary>
    /// The NV external memory extensions here are separate from the KHR external memory family
    /// further down and use their own handle type flags. Support for one family says nothing about
    /// the other, and code written for the KHR names needs a separate path to use these.
    /// </summary>
    public const string NV_EXTERNAL_MEMORY_CAPABILITIES_EXTENSION_NAME = "VK_NV_external_memory_capabilities";

    public const int NV_EXTERNAL_MEMORY_SPEC_VERSION = 1;
    public const string NV_EXTERNAL_MEMORY_EXTENSION_NAME = "VK_NV_external_memory";

    public const int NV_EXTERNAL_MEMORY_WIN32_SPEC_VERSION = 1;
    public const string NV_EXTERNAL_MEMORY_WIN32_EXTENSION_NAME = "VK_NV_external_memory_win32";

    public const int NV_WIN32_KEYED_MUTEX_SPEC_VERSION = 2;
    public const string NV_WIN32_KEYED_MUTEX_EXTENSION_NAME = "VK_NV_win32_keyed_mutex";

    public const int KHR_GET_PHYSICAL_DEVICE_PROPERTIES_2_SPEC_VERSION = 2;
    /// <summary>
    /// The constant splits PROPERTIES_2, but the string ends in properties2. This instance
    /// extension adds the chained query structures used to read the feature and property structs of
    /// many device extensions in this list. It is core from Vulkan 1.1, so it is only requested
    /// when the instance targets Vulkan 1.0.
    /// </summary>
    public const string KHR_GET_PHYSICAL_DEVICE_PROPERTIES_2_EXTENSION_NAME = "VK_KHR_get_physical_device_properties2";

    public const int KHR_DEVICE_GROUP_SPEC_VERSION = 4;
    /// <summary>
    /// VK_KHR_device_group is the device-level half of multi-GPU groups, and
    /// VK_KHR_device_group_creation, below, is the instance-level half that enumerates the groups.
    /// MAX_DEVICE_GROUP_SIZE_KHR sits next to the latter because it bounds how many physical
    /// devices one enumerated group can list.
    /// </summary>
    public const string KHR_DEVICE_GROUP_EXTENSION_NAME = "VK_KHR_device_group";

    public const int EXT_VALIDATION_FLAGS_SPEC_VERSION = 3;
    public const string EXT_VALIDATION_FLAGS_EXTENSION_NAME = "VK_EXT_validation_flags";

    public const int KHR_SHADER_DRAW_PARAMETERS_SPEC_VERSION = 1;
    public const string KHR_SHADER_DRAW_PARAMETERS_EXTENSION_NAME = "VK_KHR_shader_draw_parameters";

    public const int EXT_SHADER_SUBGROUP_BALLOT_SPEC_VERSION = 1;
    public const string EXT_SHADER_SUBGROUP_BALLOT_EXTENSION_NAME = "VK_EXT_shader_subgroup_ballot";

    public const int EXT_SHADER_SUBGROUP_VOTE_SPEC_VERSION = 1;
    public const string EXT_SHADER_SUBGROUP_VOTE_EXTENSION_NAME = "VK_EXT_shader_subgroup_vote";

    public const int EXT_TEXTURE_COMPRESSION_ASTC_HDR_SPEC_VERSION = 1;
    public const string EXT_TEXTURE_COMPRESSION_ASTC_HDR_EXTENSION_NAME = "VK_EXT_texture_compression_astc_hdr";

    public const int EXT_ASTC_DECODE_MODE_SPEC_VERSION = 1;
    public const string EXT_ASTC_DECODE_MODE_EXTENSION_NAME = "VK_EXT_astc_decode_mode";

    public const int EXT_PIPELINE_ROBUSTNESS_SPEC_VERSION = 1;
    public const string EXT_PIPELINE_ROBUSTNESS_EXTENSION_NAME = "VK_EXT_pipeline_robustness";

    public const int KHR_MAINTENANCE_1_SPEC_VERSION = 2;
    /// <summary>
    /// KHR_MAINTENANCE_1 and KHR_MAINTENANCE1 below hold identical values, revision 2 and the same
    /// string, so either spelling can be used. A set keyed by string, such as
    /// HashSet&lt;string&gt;, sees the two as one entry, whereas a plain list built from both
    /// constants carries the name twice.
    /// </summary>
    public const string KHR_MAINTENANCE_1_EXTENSION_NAME = "VK_KHR_maintenance1";

    public const int KHR_MAINTENANCE1_SPEC_VERSION = 2;
    public const string KHR_MAINTENANCE1_EXTENSION_NAME = "VK_KHR_maintenance1";

    public const int KHR_DEVICE_GROUP_CREATION_SPEC_VERSION = 1;
    public const string KHR_DEVICE_GROUP_CREATION_EXTENSION_NAME = "VK_KHR_device_group_creation";

    /// <summary>
    /// Same value, 32, as MAX_DEVICE_GROUP_SIZE in VkConstants. It sizes the fixed physical device
    /// array in the group properties structure, so a group reports at most 32 physical devices. A
    /// marshalled array must be that long regardless of how many entries the group's count marks as
    /// valid.
    /// </summary>
    public const int MAX_DEVICE_GROUP_SIZE_KHR = 32;

    public const int KHR_EXTERNAL_MEMORY_CAPABILITIES_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_MEMORY_CAPABILITIES_EXTENSION_NAME = "VK_KHR_external_memory_capabilities";

    /// <summary>
    /// Same 8 bytes as LUID_SIZE in VkConstants, half of UUID_SIZE's 16. An array that receives a
    /// device LUID needs exactly this length, and the LUID only means something when the driver
    /// also reports it as valid.
    /// </summary>
    public const int LUID_SIZE_KHR = 8;

    public const int KHR_EXTERNAL_MEMORY_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_MEMORY_EXTENSION_NAME = "VK_KHR_external_memory";

    /// <summary>
    /// ~0L is -1 as a 64-bit value, so this is -2L, the same number as the int
    /// QUEUE_FAMILY_EXTERNAL in VkConstants. Because it is typed long, it cannot be stored in an
    /// int or uint queue family field without an explicit cast. An unchecked cast to uint gives
    /// 4294967294, the bit pattern queue family fields use for this sentinel.
    /// </summary>
    public const long QUEUE_FAMILY_EXTERNAL_KHR = (~0L - 1);

    public const int KHR_EXTERNAL_MEMORY_WIN32_SPEC_VERSION = 1;
    /// <summary>
    /// The Win32 and fd extensions for memory here, and for semaphores and fences below, are
    /// platform alternatives: one exports and imports Windows handles, the other POSIX file
    /// descriptors. Each depends on its generic external memory, semaphore or fence extension,
    /// which in turn depends on the matching capabilities extension at instance level.
    /// </summary>
    public const string KHR_EXTERNAL_MEMORY_WIN32_EXTENSION_NAME = "VK_KHR_external_memory_win32";

    public const int KHR_EXTERNAL_MEMORY_FD_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_MEMORY_FD_EXTENSION_NAME = "VK_KHR_external_memory_fd";

    public const int KHR_WIN32_KEYED_MUTEX_SPEC_VERSION = 1;
    public const string KHR_WIN32_KEYED_MUTEX_EXTENSION_NAME = "VK_KHR_win32_keyed_mutex";

    public const int KHR_EXTERNAL_SEMAPHORE_CAPABILITIES_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_SEMAPHORE_CAPABILITIES_EXTENSION_NAME = "VK_KHR_external_semaphore_capabilities";

    public const int KHR_EXTERNAL_SEMAPHORE_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_SEMAPHORE_EXTENSION_NAME = "VK_KHR_external_semaphore";

    public const int KHR_EXTERNAL_SEMAPHORE_WIN32_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_SEMAPHORE_WIN32_EXTENSION_NAME = "VK_KHR_external_semaphore_win32";

    public const int KHR_EXTERNAL_SEMAPHORE_FD_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_SEMAPHORE_FD_EXTENSION_NAME = "VK_KHR_external_semaphore_fd";

    public const int KHR_PUSH_DESCRIPTOR_SPEC_VERSION = 2;
    /// <summary>
    /// Revision 2 of VK_KHR_push_descriptor. Push descriptors are core from Vulkan 1.4, so this
    /// name is only requested when the device's API version is lower.
    /// </summary>
    public const string KHR_PUSH_DESCRIPTOR_EXTENSION_NAME = "VK_KHR_push_descriptor";

    public const int EXT_CONDITIONAL_RENDERING_SPEC_VERSION = 2;
    public const string EXT_CONDITIONAL_RENDERING_EXTENSION_NAME = "VK_EXT_conditional_rendering";

    public const int KHR_SHADER_FLOAT16_INT8_SPEC_VERSION = 1;
    public const string KHR_SHADER_FLOAT16_INT8_EXTENSION_NAME = "VK_KHR_shader_float16_int8";

    public const int KHR_16BIT_STORAGE_SPEC_VERSION = 1;
    public const string KHR_16BIT_STORAGE_EXTENSION_NAME = "VK_KHR_16bit_storage";

    public const int KHR_INCREMENTAL_PRESENT_SPEC_VERSION = 2;
    public const string KHR_INCREMENTAL_PRESENT_EXTENSION_NAME = "VK_KHR_incremental_present";

    public const int KHR_DESCRIPTOR_UPDATE_TEMPLATE_SPEC_VERSION = 1;
    public const string KHR_DESCRIPTOR_UPDATE_TEMPLATE_EXTENSION_NAME = "VK_KHR_descriptor_update_template";

    public const int NV_CLIP_SPACE_W_SCALING_SPEC_VERSION = 1;
    public const string NV_CLIP_SPACE_W_SCALING_EXTENSION_NAME = "VK_NV_clip_space_w_scaling";

    public const int EXT_DIRECT_MODE_DISPLAY_SPEC_VERSION = 1;
    public const string EXT_DIRECT_MODE_DISPLAY_EXTENSION_NAME = "VK_EXT_direct_mode_display";

    public const int EXT_ACQUIRE_XLIB_DISPLAY_SPEC_VERSION = 1;
    public const string EXT_ACQUIRE_XLIB_DISPLAY_EXTENSION_NAME = "VK_EXT_acquire_xlib_display";

    public const int EXT_DISPLAY_SURFACE_COUNTER_SPEC_VERSION = 1;
    public const string EXT_DISPLAY_SURFACE_COUNTER_EXTENSION_NAME = "VK_EXT_display_surface_counter";

    public const int EXT_DISPLAY_CONTROL_SPEC_VERSION = 1;
    public const string EXT_DISPLAY_CONTROL_EXTENSION_NAME = "VK_EXT_display_control";

    public const int GOOGLE_DISPLAY_TIMING_SPEC_VERSION = 1;
    public const string GOOGLE_DISPLAY_TIMING_EXTENSION_NAME = "VK_GOOGLE_display_timing";

    public const int NV_SAMPLE_MASK_OVERRIDE_COVERAGE_SPEC_VERSION = 1;
    public const string NV_SAMPLE_MASK_OVERRIDE_COVERAGE_EXTENSION_NAME = "VK_NV_sample_mask_override_coverage";

    public const int NV_GEOMETRY_SHADER_PASSTHROUGH_SPEC_VERSION = 1;
    public const string NV_GEOMETRY_SHADER_PASSTHROUGH_EXTENSION_NAME = "VK_NV_geometry_shader_passthrough";

    public const int NV_VIEWPORT_ARRAY_2_SPEC_VERSION = 1;
    /// <summary>
    /// This is another pair with two spellings, like maintenance1: both constants hold the same
    /// revision and the same string, with no underscore before the 2. The same holds for
    /// maintenance2, maintenance3 and hlsl_functionality1 further down.
    /// </summary>
    public const string NV_VIEWPORT_ARRAY_2_EXTENSION_NAME = "VK_NV_viewport_array2";

    public const int NV_VIEWPORT_ARRAY2_SPEC_VERSION = 1;
    public const string NV_VIEWPORT_ARRAY2_EXTENSION_NAME = "VK_NV_viewport_array2";

    public const int NVX_MULTIVIEW_PER_VIEW_ATTRIBUTES_SPEC_VERSION = 1;
    public const string NVX_MULTIVIEW_PER_VIEW_ATTRIBUTES_EXTENSION_NAME = "VK_NVX_multiview_per_view_attributes";

    public const int NV_VIEWPORT_SWIZZLE_SPEC_VERSION = 1;
    public const string NV_VIEWPORT_SWIZZLE_EXTENSION_NAME = "VK_NV_viewport_swizzle";

    public const int EXT_DISCARD_RECTANGLES_SPEC_VERSION = 2;
    public const string EXT_DISCARD_RECTANGLES_EXTENSION_NAME = "VK_EXT_discard_rectangles";

    public const int EXT_CONSERVATIVE_RASTERIZATION_SPEC_VERSION = 1;
    public const string EXT_CONSERVATIVE_RASTERIZATION_EXTENSION_NAME = "VK_EXT_conservative_rasterization";

    public const int EXT_DEPTH_CLIP_ENABLE_SPEC_VERSION = 1;
    public const string EXT_DEPTH_CLIP_ENABLE_EXTENSION_NAME = "VK_EXT_depth_clip_enable";

    public const int EXT_SWAPCHAIN_COLOR_SPACE_SPEC_VERSION = 5;
    /// <summary>
    /// The constant splits COLOR_SPACE, but the string writes colorspace as one word. This instance
    /// extension adds colour space values beyond sRGB that surface format queries may return.
    /// Choosing one of them for a swapchain only works on an instance that enabled this name.
    /// </summary>
    public const string EXT_SWAPCHAIN_COLOR_SPACE_EXTENSION_NAME = "VK_EXT_swapchain_colorspace";

    public const int EXT_HDR_METADATA_SPEC_VERSION = 3;
    public const string EXT_HDR_METADATA_EXTENSION_NAME = "VK_EXT_hdr_metadata";

    public const int KHR_IMAGELESS_FRAMEBUFFER_SPEC_VERSION = 1;
    public const string KHR_IMAGELESS_FRAMEBUFFER_EXTENSION_NAME = "VK_KHR_imageless_framebuffer";

    public const int KHR_CREATE_RENDERPASS_2_SPEC_VERSION = 1;
    /// <summary>
    /// As with properties2, the string drops the underscore the constant has before the 2.
    /// Lower-casing the constant and adding VK_ would give VK_KHR_create_renderpass_2, which does
    /// not match this string and would not be found among enumerated extensions.
    /// </summary>
    public const string KHR_CREATE_RENDERPASS_2_EXTENSION_NAME = "VK_KHR_create_renderpass2";

    public const int IMG_RELAXED_LINE_RASTERIZATION_SPEC_VERSION = 1;
    public const string IMG_RELAXED_LINE_RASTERIZATION_EXTENSION_NAME = "VK_IMG_relaxed_line_rasterization";

    public const int KHR_SHARED_PRESENTABLE_IMAGE_SPEC_VERSION = 1;
    public const string KHR_SHARED_PRESENTABLE_IMAGE_EXTENSION_NAME = "VK_KHR_shared_presentable_image";

    public const int KHR_EXTERNAL_FENCE_CAPABILITIES_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_FENCE_CAPABILITIES_EXTENSION_NAME = "VK_KHR_external_fence_capabilities";

    public const int KHR_EXTERNAL_FENCE_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_FENCE_EXTENSION_NAME = "VK_KHR_external_fence";

    public const int KHR_EXTERNAL_FENCE_WIN32_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_FENCE_WIN32_EXTENSION_NAME = "VK_KHR_external_fence_win32";

    public const int KHR_EXTERNAL_FENCE_FD_SPEC_VERSION = 1;
    public const string KHR_EXTERNAL_FENCE_FD_EXTENSION_NAME = "VK_KHR_external_fence_fd";

    public const int KHR_PERFORMANCE_QUERY_SPEC_VERSION = 1;
    public const string KHR_PERFORMANCE_QUERY_EXTENSION_NAME = "VK_KHR_performance_query";

    public const int KHR_MAINTENANCE_2_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_2_EXTENSION_NAME = "VK_KHR_maintenance2";

    public const int KHR_MAINTENANCE2_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE2_EXTENSION_NAME = "VK_KHR_maintenance2";

    public const int KHR_GET_SURFACE_CAPABILITIES_2_SPEC_VERSION = 1;
    public const string KHR_GET_SURFACE_CAPABILITIES_2_EXTENSION_NAME = "VK_KHR_get_surface_capabilities2";

    public const int KHR_VARIABLE_POINTERS_SPEC_VERSION = 1;
    public const string KHR_VARIABLE_POINTERS_EXTENSION_NAME = "VK_KHR_variable_pointers";

    public const int KHR_GET_DISPLAY_PROPERTIES_2_SPEC_VERSION = 1;
    public const string KHR_GET_DISPLAY_PROPERTIES_2_EXTENSION_NAME = "VK_KHR_get_display_properties2";

    public const int EXT_EXTERNAL_MEMORY_DMA_BUF_SPEC_VERSION = 1;
    public const string EXT_EXTERNAL_MEMORY_DMA_BUF_EXTENSION_NAME = "VK_EXT_external_memory_dma_buf";

    public const int EXT_QUEUE_FAMILY_FOREIGN_SPEC_VERSION = 1;
    /// <summary>
    /// QUEUE_FAMILY_FOREIGN_EXT in VkConstants belongs to this extension. ~0 - 2 is -3 as an int,
    /// and it becomes 4294967293 when written to an unsigned 32-bit queue family field. That keeps
    /// it apart from the ignored (-1) and external (-2) sentinels.
    /// </summary>
    public const string EXT_QUEUE_FAMILY_FOREIGN_EXTENSION_NAME = "VK_EXT_queue_family_foreign";

    public const int KHR_DEDICATED_ALLOCATION_SPEC_VERSION = 3;
    /// <summary>
    /// VK_KHR_dedicated_allocation depends on VK_KHR_get_memory_requirements2 further down. That
    /// extension's chained memory requirements query is where a driver says a resource prefers or
    /// requires its own allocation, so without it there is no way to learn when the dedicated path
    /// is needed.
    /// </summary>
    public const string KHR_DEDICATED_ALLOCATION_EXTENSION_NAME = "VK_KHR_dedicated_allocation";

    public const int EXT_DEBUG_UTILS_SPEC_VERSION = 2;
    /// <summary>
    /// Revision 2 of the instance-level debug extension. Because it lives on the instance, chaining
    /// its messenger create info into the instance create info lets messages raised during instance
    /// creation and destruction reach the callback. A messenger created afterwards would miss them.
    /// </summary>
    public const string EXT_DEBUG_UTILS_EXTENSION_NAME = "VK_EXT_debug_utils";

    public const int ANDROID_EXTERNAL_MEMORY_ANDROID_HARDWARE_BUFFER_SPEC_VERSION = 5;
    /// <summary>
    /// At 50 characters this is among the longest names here, and it still fits easily within
    /// MAX_EXTENSION_NAME_SIZE in VkConstants, which holds 256 bytes including the terminating
    /// zero. Any name copied out of an enumerated properties structure has to stop at the first
    /// zero byte inside that fixed array.
    /// </summary>
    public const string ANDROID_EXTERNAL_MEMORY_ANDROID_HARDWARE_BUFFER_EXTENSION_NAME = "VK_ANDROID_external_memory_android_hardware_buffer";

    public const int EXT_SAMPLER_FILTER_MINMAX_SPEC_VERSION = 2;
    public const string EXT_SAMPLER_FILTER_MINMAX_EXTENSION_NAME = "VK_EXT_sampler_filter_minmax";

    public const int KHR_STORAGE_BUFFER_STORAGE_CLASS_SPEC_VERSION = 1;
    public const string KHR_STORAGE_BUFFER_STORAGE_CLASS_EXTENSION_NAME = "VK_KHR_storage_buffer_storage_class";

    public const int AMD_GPU_SHADER_INT16_SPEC_VERSION = 2;
    public const string AMD_GPU_SHADER_INT16_EXTENSION_NAME = "VK_AMD_gpu_shader_int16";

    public const int AMD_GPA_INTERFACE_SPEC_VERSION = 1;
    public const string AMD_GPA_INTERFACE_EXTENSION_NAME = "VK_AMD_gpa_interface";

    public const int EXT_DESCRIPTOR_HEAP_SPEC_VERSION = 1;
    public const string EXT_DESCRIPTOR_HEAP_EXTENSION_NAME = "VK_EXT_descriptor_heap";

    public const int AMD_MIXED_ATTACHMENT_SAMPLES_SPEC_VERSION = 1;
    public const string AMD_MIXED_ATTACHMENT_SAMPLES_EXTENSION_NAME = "VK_AMD_mixed_attachment_samples";

    public const int AMD_SHADER_FRAGMENT_MASK_SPEC_VERSION = 1;
    public const string AMD_SHADER_FRAGMENT_MASK_EXTENSION_NAME = "VK_AMD_shader_fragment_mask";

    public const int EXT_INLINE_UNIFORM_BLOCK_SPEC_VERSION = 1;
    public const string EXT_INLINE_UNIFORM_BLOCK_EXTENSION_NAME = "VK_EXT_inline_uniform_block";

    public const int EXT_SHADER_STENCIL_EXPORT_SPEC_VERSION = 1;
    public const string EXT_SHADER_STENCIL_EXPORT_EXTENSION_NAME = "VK_EXT_shader_stencil_export";

    public const int KHR_SHADER_BFLOAT16_SPEC_VERSION = 1;
    public const string KHR_SHADER_BFLOAT16_EXTENSION_NAME = "VK_KHR_shader_bfloat16";

    public const int EXT_SAMPLE_LOCATIONS_SPEC_VERSION = 1;
    public const string EXT_SAMPLE_LOCATIONS_EXTENSION_NAME = "VK_EXT_sample_locations";

    public const int KHR_RELAXED_BLOCK_LAYOUT_SPEC_VERSION = 1;
    public const string KHR_RELAXED_BLOCK_LAYOUT_EXTENSION_NAME = "VK_KHR_relaxed_block_layout";

    public const int KHR_GET_MEMORY_REQUIREMENTS_2_SPEC_VERSION = 1;
    public const string KHR_GET_MEMORY_REQUIREMENTS_2_EXTENSION_NAME = "VK_KHR_get_memory_requirements2";

    public const int KHR_IMAGE_FORMAT_LIST_SPEC_VERSION = 1;
    public const string KHR_IMAGE_FORMAT_LIST_EXTENSION_NAME = "VK_KHR_image_format_list";

    public const int EXT_BLEND_OPERATION_ADVANCED_SPEC_VERSION = 2;
    public const string EXT_BLEND_OPERATION_ADVANCED_EXTENSION_NAME = "VK_EXT_blend_operation_advanced";

    public const int NV_FRAGMENT_COVERAGE_TO_COLOR_SPEC_VERSION = 1;
    public const string NV_FRAGMENT_COVERAGE_TO_COLOR_EXTENSION_NAME = "VK_NV_fragment_coverage_to_color";

    public const int KHR_ACCELERATION_STRUCTURE_SPEC_VERSION = 13;
    /// <summary>
    /// Revision 13. VK_KHR_acceleration_structure always requires VK_KHR_deferred_host_operations,
    /// which no core version includes. It also needs VK_KHR_buffer_device_address and
    /// VK_EXT_descriptor_indexing unless the device's API version is at least 1.2, where both are
    /// core. All three names are listed in this file.
    /// </summary>
    public const string KHR_ACCELERATION_STRUCTURE_EXTENSION_NAME = "VK_KHR_acceleration_structure";

    public const int KHR_RAY_TRACING_PIPELINE_SPEC_VERSION = 1;
    /// <summary>
    /// VK_KHR_ray_tracing_pipeline here and VK_KHR_ray_query below both depend on
    /// VK_KHR_acceleration_structure above. SHADER_UNUSED_KHR in VkConstants, value -1, marks a
    /// shader group slot that uses no shader in a ray tracing pipeline.
    /// </summary>
    public const string KHR_RAY_TRACING_PIPELINE_EXTENSION_NAME = "VK_KHR_ray_tracing_pipeline";

    public const int KHR_RAY_QUERY_SPEC_VERSION = 1;
    public const string KHR_RAY_QUERY_EXTENSION_NAME = "VK_KHR_ray_query";

    public const int NV_FRAMEBUFFER_MIXED_SAMPLES_SPEC_VERSION = 1;
    public const string NV_FRAMEBUFFER_MIXED_SAMPLES_EXTENSION_NAME = "VK_NV_framebuffer_mixed_samples";

    public const int NV_FILL_RECTANGLE_SPEC_VERSION = 1;
    public const string NV_FILL_RECTANGLE_EXTENSION_NAME = "VK_NV_fill_rectangle";

    public const int NV_SHADER_SM_BUILTINS_SPEC_VERSION = 1;
    public const string NV_SHADER_SM_BUILTINS_EXTENSION_NAME = "VK_NV_shader_sm_builtins";

    public const int EXT_POST_DEPTH_COVERAGE_SPEC_VERSION = 1;
    public const string EXT_POST_DEPTH_COVERAGE_EXTENSION_NAME = "VK_EXT_post_depth_coverage";

    public const int KHR_SAMPLER_YCBCR_CONVERSION_SPEC_VERSION = 14;
    /// <summary>
    /// Revision 14 of VK_KHR_sampler_ycbcr_conversion. The YCbCr image arrays and 2-plane 444
    /// formats extensions further down both extend this conversion, so each of them needs it, or
    /// core Vulkan 1.1, on the same device.
    /// </summary>
    public const string KHR_SAMPLER_YCBCR_CONVERSION_EXTENSION_NAME = "VK_KHR_sampler_ycbcr_conversion";

    public const int KHR_BIND_MEMORY_2_SPEC_VERSION = 1;
    public const string KHR_BIND_MEMORY_2_EXTENSION_NAME = "VK_KHR_bind_memory2";

    public const int EXT_IMAGE_DRM_FORMAT_MODIFIER_SPEC_VERSION = 2;
    public const string EXT_IMAGE_DRM_FORMAT_MODIFIER_EXTENSION_NAME = "VK_EXT_image_drm_format_modifier";

    public const int EXT_VALIDATION_CACHE_SPEC_VERSION = 1;
    public const string EXT_VALIDATION_CACHE_EXTENSION_NAME = "VK_EXT_validation_cache";

    public const int EXT_DESCRIPTOR_INDEXING_SPEC_VERSION = 2;
    public const string EXT_DESCRIPTOR_INDEXING_EXTENSION_NAME = "VK_EXT_descriptor_indexing";

    public const int EXT_SHADER_VIEWPORT_INDEX_LAYER_SPEC_VERSION = 1;
    public const string EXT_SHADER_VIEWPORT_INDEX_LAYER_EXTENSION_NAME = "VK_EXT_shader_viewport_index_layer";

    public const int KHR_PORTABILITY_SUBSET_SPEC_VERSION = 1;
    /// <summary>
    /// If a device lists VK_KHR_portability_subset among its extensions, the Vulkan specification
    /// requires the application to enable it when creating that device. Such devices are only
    /// enumerated when the instance enables VK_KHR_portability_enumeration further down and sets
    /// the matching enumerate-portability flag at instance creation.
    /// </summary>
    public const string KHR_PORTABILITY_SUBSET_EXTENSION_NAME = "VK_KHR_portability_subset";

    public const int NV_SHADING_RATE_IMAGE_SPEC_VERSION = 3;
    public const string NV_SHADING_RATE_IMAGE_EXTENSION_NAME = "VK_NV_shading_rate_image";

    public const int NV_RAY_TRACING_SPEC_VERSION = 3;
    public const string NV_RAY_TRACING_EXTENSION_NAME = "VK_NV_ray_tracing";

    /// <summary>
    /// Same -1 as SHADER_UNUSED_KHR in VkConstants, so code written for either ray tracing
    /// extension can test an unused shader slot against one value. The NV and KHR ray tracing
    /// extensions are otherwise separate names, and a device may report one without the other.
    /// </summary>
    public const int SHADER_UNUSED_NV = (~0);

    public const int NV_REPRESENTATIVE_FRAGMENT_TEST_SPEC_VERSION = 2;
    public const string NV_REPRESENTATIVE_FRAGMENT_TEST_EXTENSION_NAME = "VK_NV_representative_fragment_test";

    /// <summary>
    /// This is the third two-spelling pair. From maintenance4 onwards only the underscored constant
    /// exists, so later maintenance extensions must be referenced in the KHR_MAINTENANCE_N form,
    /// even though the string itself still has no underscore.
    /// </summary>
    public const int KHR_MAINTENANCE_3_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_3_EXTENSION_NAME = "VK_KHR_maintenance3";

    public const int KHR_MAINTENANCE3_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE3_EXTENSION_NAME = "VK_KHR_maintenance3";

    public const int KHR_DRAW_INDIRECT_COUNT_SPEC_VERSION = 1;
    public const string KHR_DRAW_INDIRECT_COUNT_EXTENSION_NAME = "VK_KHR_draw_indirect_count";

    public const int EXT_FILTER_CUBIC_SPEC_VERSION = 3;
    public const string EXT_FILTER_CUBIC_EXTENSION_NAME = "VK_EXT_filter_cubic";

    public const int QCOM_RENDER_PASS_SHADER_RESOLVE_SPEC_VERSION = 4;
    public const string QCOM_RENDER_PASS_SHADER_RESOLVE_EXTENSION_NAME = "VK_QCOM_render_pass_shader_resolve";

    public const int QCOM_COOPERATIVE_MATRIX_CONVERSION_SPEC_VERSION = 1;
    public const string QCOM_COOPERATIVE_MATRIX_CONVERSION_EXTENSION_NAME = "VK_QCOM_cooperative_matrix_conversion";

    public const int QCOM_ELAPSED_TIMER_QUERY_SPEC_VERSION = 1;
    public const string QCOM_ELAPSED_TIMER_QUERY_EXTENSION_NAME = "VK_QCOM_elapsed_timer_query";

    public const int EXT_GLOBAL_PRIORITY_SPEC_VERSION = 2;
    /// <summary>
    /// Global priority appears under three names: this EXT one, VK_KHR_global_priority below, and
    /// VK_EXT_global_priority_query much further down. Each is a separate string, so a driver can
    /// report any combination, and support has to be checked name by name rather than assumed from
    /// one of them.
    /// </summary>
    public const string EXT_GLOBAL_PRIORITY_EXTENSION_NAME = "VK_EXT_global_priority";

    public const int KHR_SHADER_SUBGROUP_EXTENDED_TYPES_SPEC_VERSION = 1;
    public const string KHR_SHADER_SUBGROUP_EXTENDED_TYPES_EXTENSION_NAME = "VK_KHR_shader_subgroup_extended_types";

    public const int KHR_8BIT_STORAGE_SPEC_VERSION = 1;
    public const string KHR_8BIT_STORAGE_EXTENSION_NAME = "VK_KHR_8bit_storage";

    public const int EXT_EXTERNAL_MEMORY_HOST_SPEC_VERSION = 1;
    public const string EXT_EXTERNAL_MEMORY_HOST_EXTENSION_NAME = "VK_EXT_external_memory_host";

    public const int AMD_BUFFER_MARKER_SPEC_VERSION = 1;
    public const string AMD_BUFFER_MARKER_EXTENSION_NAME = "VK_AMD_buffer_marker";

    public const int KHR_SHADER_ATOMIC_INT64_SPEC_VERSION = 1;
    public const string KHR_SHADER_ATOMIC_INT64_EXTENSION_NAME = "VK_KHR_shader_atomic_int64";

    public const int KHR_SHADER_CLOCK_SPEC_VERSION = 1;
    public const string KHR_SHADER_CLOCK_EXTENSION_NAME = "VK_KHR_shader_clock";

    public const int AMD_PIPELINE_COMPILER_CONTROL_SPEC_VERSION = 1;
    public const string AMD_PIPELINE_COMPILER_CONTROL_EXTENSION_NAME = "VK_AMD_pipeline_compiler_control";

    public const int EXT_CALIBRATED_TIMESTAMPS_SPEC_VERSION = 2;
    public const string EXT_CALIBRATED_TIMESTAMPS_EXTENSION_NAME = "VK_EXT_calibrated_timestamps";

    public const int AMD_SHADER_CORE_PROPERTIES_SPEC_VERSION = 2;
    public const string AMD_SHADER_CORE_PROPERTIES_EXTENSION_NAME = "VK_AMD_shader_core_properties";

    public const int KHR_VIDEO_DECODE_H265_SPEC_VERSION = 8;
    public const string KHR_VIDEO_DECODE_H265_EXTENSION_NAME = "VK_KHR_video_decode_h265";

    public const int KHR_GLOBAL_PRIORITY_SPEC_VERSION = 1;
    public const string KHR_GLOBAL_PRIORITY_EXTENSION_NAME = "VK_KHR_global_priority";

    /// <summary>
    /// Same 16 as MAX_GLOBAL_PRIORITY_SIZE in VkConstants and MAX_GLOBAL_PRIORITY_SIZE_EXT further
    /// down. It sizes the fixed priorities array in the queue family global priority properties
    /// structure, whose separate count field tells how many of those 16 slots hold valid entries.
    /// </summary>
    public const int MAX_GLOBAL_PRIORITY_SIZE_KHR = 16;

    public const int AMD_MEMORY_OVERALLOCATION_BEHAVIOR_SPEC_VERSION = 1;
    public const string AMD_MEMORY_OVERALLOCATION_BEHAVIOR_EXTENSION_NAME = "VK_AMD_memory_overallocation_behavior";

    public const int EXT_VERTEX_ATTRIBUTE_DIVISOR_SPEC_VERSION = 3;
    public const string EXT_VERTEX_ATTRIBUTE_DIVISOR_EXTENSION_NAME = "VK_EXT_vertex_attribute_divisor";

    public const int EXT_PIPELINE_CREATION_FEEDBACK_SPEC_VERSION = 1;
    public const string EXT_PIPELINE_CREATION_FEEDBACK_EXTENSION_NAME = "VK_EXT_pipeline_creation_feedback";

    public const int KHR_DRIVER_PROPERTIES_SPEC_VERSION = 1;
    public const string KHR_DRIVER_PROPERTIES_EXTENSION_NAME = "VK_KHR_driver_properties";

    /// <summary>
    /// Both driver string limits match MAX_DRIVER_NAME_SIZE and MAX_DRIVER_INFO_SIZE in VkConstants
    /// at 256 bytes, the length of the fixed char arrays in the driver properties structure. The
    /// text inside ends at its first zero byte, so it must be read up to that byte rather than
    /// across all 256.
    /// </summary>
    public const int MAX_DRIVER_NAME_SIZE_KHR = 256;

    public const int MAX_DRIVER_INFO_SIZE_KHR = 256;

    public const int KHR_SHADER_FLOAT_CONTROLS_SPEC_VERSION = 4;
    public const string KHR_SHADER_FLOAT_CONTROLS_EXTENSION_NAME = "VK_KHR_shader_float_controls";

    public const int NV_SHADER_SUBGROUP_PARTITIONED_SPEC_VERSION = 1;
    public const string NV_SHADER_SUBGROUP_PARTITIONED_EXTENSION_NAME = "VK_NV_shader_subgroup_partitioned";

    public const int KHR_DEPTH_STENCIL_RESOLVE_SPEC_VERSION = 1;
    public const string KHR_DEPTH_STENCIL_RESOLVE_EXTENSION_NAME = "VK_KHR_depth_stencil_resolve";

    public const int KHR_SWAPCHAIN_MUTABLE_FORMAT_SPEC_VERSION = 1;
    public const string KHR_SWAPCHAIN_MUTABLE_FORMAT_EXTENSION_NAME = "VK_KHR_swapchain_mutable_format";

    public const int NV_COMPUTE_SHADER_DERIVATIVES_SPEC_VERSION = 1;
    public const string NV_COMPUTE_SHADER_DERIVATIVES_EXTENSION_NAME = "VK_NV_compute_shader_derivatives";

    public const int NV_MESH_SHADER_SPEC_VERSION = 1;
    public const string NV_MESH_SHADER_EXTENSION_NAME = "VK_NV_mesh_shader";

    public const int NV_FRAGMENT_SHADER_BARYCENTRIC_SPEC_VERSION = 1;
    public const string NV_FRAGMENT_SHADER_BARYCENTRIC_EXTENSION_NAME = "VK_NV_fragment_shader_barycentric";

    public const int NV_SHADER_IMAGE_FOOTPRINT_SPEC_VERSION = 2;
    public const string NV_SHADER_IMAGE_FOOTPRINT_EXTENSION_NAME = "VK_NV_shader_image_footprint";

    public const int NV_SCISSOR_EXCLUSIVE_SPEC_VERSION = 2;
    public const string NV_SCISSOR_EXCLUSIVE_EXTENSION_NAME = "VK_NV_scissor_exclusive";

    public const int NV_DEVICE_DIAGNOSTIC_CHECKPOINTS_SPEC_VERSION = 2;
    public const string NV_DEVICE_DIAGNOSTIC_CHECKPOINTS_EXTENSION_NAME = "VK_NV_device_diagnostic_checkpoints";

    public const int KHR_TIMELINE_SEMAPHORE_SPEC_VERSION = 2;
    /// <summary>
    /// Timeline semaphores became core in Vulkan 1.2, the API_VERSION_1_2 value in VkHeaderVersion.
    /// Imageless framebuffers, create_renderpass2, 8-bit storage, descriptor indexing, driver
    /// properties, depth stencil resolve, KHR buffer device address, host query reset, the Vulkan
    /// memory model and draw indirect count in this list became core in the same version. These
    /// names are only needed when targeting an older API version.
    /// </summary>
    public const string KHR_TIMELINE_SEMAPHORE_EXTENSION_NAME = "VK_KHR_timeline_semaphore";

    public const int EXT_PRESENT_TIMING_SPEC_VERSION = 3;
    public const string EXT_PRESENT_TIMING_EXTENSION_NAME = "VK_EXT_present_timing";

    public const int INTEL_SHADER_INTEGER_FUNCTIONS_2_SPEC_VERSION = 1;
    public const string INTEL_SHADER_INTEGER_FUNCTIONS_2_EXTENSION_NAME = "VK_INTEL_shader_integer_functions2";

    public const int INTEL_PERFORMANCE_QUERY_SPEC_VERSION = 2;
    public const string INTEL_PERFORMANCE_QUERY_EXTENSION_NAME = "VK_INTEL_performance_query";

    public const int KHR_VULKAN_MEMORY_MODEL_SPEC_VERSION = 3;
    public const string KHR_VULKAN_MEMORY_MODEL_EXTENSION_NAME = "VK_KHR_vulkan_memory_model";

    public const int EXT_PCI_BUS_INFO_SPEC_VERSION = 2;
    public const string EXT_PCI_BUS_INFO_EXTENSION_NAME = "VK_EXT_pci_bus_info";

    public const int AMD_DISPLAY_NATIVE_HDR_SPEC_VERSION = 1;
    public const string AMD_DISPLAY_NATIVE_HDR_EXTENSION_NAME = "VK_AMD_display_native_hdr";

    public const int KHR_SHADER_TERMINATE_INVOCATION_SPEC_VERSION = 1;
    public const string KHR_SHADER_TERMINATE_INVOCATION_EXTENSION_NAME = "VK_KHR_shader_terminate_invocation";

    public const int EXT_METAL_SURFACE_SPEC_VERSION = 1;
    /// <summary>
    /// VK_EXT_metal_surface creates a VkSurfaceKHR from a CAMetalLayer. It is an instance extension
    /// like the other surface creators above and likewise builds on VK_KHR_surface.
    /// </summary>
    public const string EXT_METAL_SURFACE_EXTENSION_NAME = "VK_EXT_metal_surface";

    public const int EXT_FRAGMENT_DENSITY_MAP_SPEC_VERSION = 3;
    /// <summary>
    /// VK_EXT_fragment_density_map2 and both the QCOM and EXT fragment density map offset
    /// extensions further down build on this one. Enabling any of them on a device also requires
    /// this name.
    /// </summary>
    public const string EXT_FRAGMENT_DENSITY_MAP_EXTENSION_NAME = "VK_EXT_fragment_density_map";

    public const int EXT_SCALAR_BLOCK_LAYOUT_SPEC_VERSION = 1;
    public const string EXT_SCALAR_BLOCK_LAYOUT_EXTENSION_NAME = "VK_EXT_scalar_block_layout";

    public const int GOOGLE_HLSL_FUNCTIONALITY_1_SPEC_VERSION = 1;
    public const string GOOGLE_HLSL_FUNCTIONALITY_1_EXTENSION_NAME = "VK_GOOGLE_hlsl_functionality1";

    public const int GOOGLE_HLSL_FUNCTIONALITY1_SPEC_VERSION = 1;
    public const string GOOGLE_HLSL_FUNCTIONALITY1_EXTENSION_NAME = "VK_GOOGLE_hlsl_functionality1";

    public const int GOOGLE_DECORATE_STRING_SPEC_VERSION = 1;
    public const string GOOGLE_DECORATE_STRING_EXTENSION_NAME = "VK_GOOGLE_decorate_string";

    public const int EXT_SUBGROUP_SIZE_CONTROL_SPEC_VERSION = 2;
    public const string EXT_SUBGROUP_SIZE_CONTROL_EXTENSION_NAME = "VK_EXT_subgroup_size_control";

    public const int KHR_FRAGMENT_SHADING_RATE_SPEC_VERSION = 2;
    /// <summary>
    /// Revision 2. VK_NV_fragment_shading_rate_enums further down extends this KHR extension and
    /// needs it enabled. VK_NV_shading_rate_image above is a separate shading rate mechanism with
    /// its own structures.
    /// </summary>
    public const string KHR_FRAGMENT_SHADING_RATE_EXTENSION_NAME = "VK_KHR_fragment_shading_rate";

    public const int AMD_SHADER_CORE_PROPERTIES_2_SPEC_VERSION = 1;
    public const string AMD_SHADER_CORE_PROPERTIES_2_EXTENSION_NAME = "VK_AMD_shader_core_properties2";

    public const int AMD_DEVICE_COHERENT_MEMORY_SPEC_VERSION = 1;
    public const string AMD_DEVICE_COHERENT_MEMORY_EXTENSION_NAME = "VK_AMD_device_coherent_memory";

    public const int KHR_SHADER_CONSTANT_DATA_SPEC_VERSION = 1;
    public const string KHR_SHADER_CONSTANT_DATA_EXTENSION_NAME = "VK_KHR_shader_constant_data";

    public const int KHR_DYNAMIC_RENDERING_LOCAL_READ_SPEC_VERSION = 1;
    public const string KHR_DYNAMIC_RENDERING_LOCAL_READ_EXTENSION_NAME = "VK_KHR_dynamic_rendering_local_read";

    public const int KHR_SHADER_ABORT_SPEC_VERSION = 1;
    public const string KHR_SHADER_ABORT_EXTENSION_NAME = "VK_KHR_shader_abort";

    public const int EXT_SHADER_IMAGE_ATOMIC_INT64_SPEC_VERSION = 1;
    public const string EXT_SHADER_IMAGE_ATOMIC_INT64_EXTENSION_NAME = "VK_EXT_shader_image_atomic_int64";

    public const int KHR_SHADER_QUAD_CONTROL_SPEC_VERSION = 1;
    public const string KHR_SHADER_QUAD_CONTROL_EXTENSION_NAME = "VK_KHR_shader_quad_control";

    public const int KHR_SPIRV_1_4_SPEC_VERSION = 1;
    public const string KHR_SPIRV_1_4_EXTENSION_NAME = "VK_KHR_spirv_1_4";

    /// <summary>
    /// VK_EXT_memory_budget adds a per-heap budget and usage query chained onto the physical device
    /// memory properties query, so it relies on the properties2 style of queries.
    /// VK_EXT_memory_priority, just below, lets each allocation carry a priority instead.
    /// </summary>
    public const int EXT_MEMORY_BUDGET_SPEC_VERSION = 1;
    public const string EXT_MEMORY_BUDGET_EXTENSION_NAME = "VK_EXT_memory_budget";

    public const int EXT_MEMORY_PRIORITY_SPEC_VERSION = 1;
    public const string EXT_MEMORY_PRIORITY_EXTENSION_NAME = "VK_EXT_memory_priority";

    public const int KHR_SURFACE_PROTECTED_CAPABILITIES_SPEC_VERSION = 1;
    public const string KHR_SURFACE_PROTECTED_CAPABILITIES_EXTENSION_NAME = "VK_KHR_surface_protected_capabilities";

    public const int NV_DEDICATED_ALLOCATION_IMAGE_ALIASING_SPEC_VERSION = 1;
    public const string NV_DEDICATED_ALLOCATION_IMAGE_ALIASING_EXTENSION_NAME = "VK_NV_dedicated_allocation_image_aliasing";

    public const int KHR_SEPARATE_DEPTH_STENCIL_LAYOUTS_SPEC_VERSION = 1;
    public const string KHR_SEPARATE_DEPTH_STENCIL_LAYOUTS_EXTENSION_NAME = "VK_KHR_separate_depth_stencil_layouts";

    public const int EXT_BUFFER_DEVICE_ADDRESS_SPEC_VERSION = 2;
    /// <summary>
    /// VK_EXT_buffer_device_address is a separate extension from VK_KHR_buffer_device_address
    /// further down. The two strings differ, and only the KHR one became core in Vulkan 1.2, so a
    /// device may report either, both or neither.
    /// </summary>
    public const string EXT_BUFFER_DEVICE_ADDRESS_EXTENSION_NAME = "VK_EXT_buffer_device_address";

    public const int EXT_TOOLING_INFO_SPEC_VERSION = 1;
    public const string EXT_TOOLING_INFO_EXTENSION_NAME = "VK_EXT_tooling_info";

    public const int EXT_SEPARATE_STENCIL_USAGE_SPEC_VERSION = 1;
    public const string EXT_SEPARATE_STENCIL_USAGE_EXTENSION_NAME = "VK_EXT_separate_stencil_usage";

    public const int EXT_VALIDATION_FEATURES_SPEC_VERSION = 6;
    /// <summary>
    /// VK_EXT_validation_features is an instance extension whose settings structure is chained into
    /// instance creation. It switches extra checks, such as GPU-assisted validation, on or off in
    /// the layer named by LAYER_KHRONOS_VALIDATION in VkConstants. That layer provides the name, so
    /// it is found by enumerating the layer's extensions.
    /// </summary>
    public const string EXT_VALIDATION_FEATURES_EXTENSION_NAME = "VK_EXT_validation_features";

    public const int KHR_PRESENT_WAIT_SPEC_VERSION = 1;
    public const string KHR_PRESENT_WAIT_EXTENSION_NAME = "VK_KHR_present_wait";

    public const int NV_COOPERATIVE_MATRIX_SPEC_VERSION = 1;
    public const string NV_COOPERATIVE_MATRIX_EXTENSION_NAME = "VK_NV_cooperative_matrix";

    public const int NV_COVERAGE_REDUCTION_MODE_SPEC_VERSION = 1;
    public const string NV_COVERAGE_REDUCTION_MODE_EXTENSION_NAME = "VK_NV_coverage_reduction_mode";

    public const int EXT_FRAGMENT_SHADER_INTERLOCK_SPEC_VERSION = 1;
    public const string EXT_FRAGMENT_SHADER_INTERLOCK_EXTENSION_NAME = "VK_EXT_fragment_shader_interlock";

    public const int EXT_YCBCR_IMAGE_ARRAYS_SPEC_VERSION = 1;
    public const string EXT_YCBCR_IMAGE_ARRAYS_EXTENSION_NAME = "VK_EXT_ycbcr_image_arrays";

    public const int KHR_UNIFORM_BUFFER_STANDARD_LAYOUT_SPEC_VERSION = 1;
    public const string KHR_UNIFORM_BUFFER_STANDARD_LAYOUT_EXTENSION_NAME = "VK_KHR_uniform_buffer_standard_layout";

    public const int EXT_PROVOKING_VERTEX_SPEC_VERSION = 1;
    public const string EXT_PROVOKING_VERTEX_EXTENSION_NAME = "VK_EXT_provoking_vertex";

    public const int EXT_FULL_SCREEN_EXCLUSIVE_SPEC_VERSION = 4;
    public const string EXT_FULL_SCREEN_EXCLUSIVE_EXTENSION_NAME = "VK_EXT_full_screen_exclusive";

    public const int EXT_HEADLESS_SURFACE_SPEC_VERSION = 1;
    /// <summary>
    /// VK_EXT_headless_surface creates a surface tied to no window or display. Swapchains can be
    /// created on it and presented to without any visible output, which lets presentation code run
    /// where no window system exists.
    /// </summary>
    public const string EXT_HEADLESS_SURFACE_EXTENSION_NAME = "VK_EXT_headless_surface";

    public const int KHR_BUFFER_DEVICE_ADDRESS_SPEC_VERSION = 1;
    public const string KHR_BUFFER_DEVICE_ADDRESS_EXTENSION_NAME = "VK_KHR_buffer_device_address";

    public const int EXT_LINE_RASTERIZATION_SPEC_VERSION = 1;
    /// <summary>
    /// VK_EXT_line_rasterization here and VK_KHR_line_rasterization much further down cover the
    /// same feature under different strings. The same EXT and KHR doubling holds for index type
    /// uint8, calibrated timestamps, robustness2, depth clamp zero-one, device fault, opacity
    /// micromap, load/store op none and FIFO latest ready. A device can report any combination, so
    /// each string has to be checked on its own.
    /// </summary>
    public const string EXT_LINE_RASTERIZATION_EXTENSION_NAME = "VK_EXT_line_rasterization";

    public const int EXT_SHADER_ATOMIC_FLOAT_SPEC_VERSION = 1;
    public const string EXT_SHADER_ATOMIC_FLOAT_EXTENSION_NAME = "VK_EXT_shader_atomic_float";

    public const int EXT_HOST_QUERY_RESET_SPEC_VERSION = 1;
    public const string EXT_HOST_QUERY_RESET_EXTENSION_NAME = "VK_EXT_host_query_reset";

    public const int EXT_INDEX_TYPE_UINT8_SPEC_VERSION = 1;
    public const string EXT_INDEX_TYPE_UINT8_EXTENSION_NAME = "VK_EXT_index_type_uint8";

    public const int EXT_EXTENDED_DYNAMIC_STATE_SPEC_VERSION = 1;
    public const string EXT_EXTENDED_DYNAMIC_STATE_EXTENSION_NAME = "VK_EXT_extended_dynamic_state";

    public const int KHR_DEFERRED_HOST_OPERATIONS_SPEC_VERSION = 4;
    /// <summary>
    /// VK_KHR_deferred_host_operations lets long host-side work, such as acceleration structure
    /// builds, run as a deferred operation that caller threads join. VK_KHR_acceleration_structure
    /// requires it in every case.
    /// </summary>
    public const string KHR_DEFERRED_HOST_OPERATIONS_EXTENSION_NAME = "VK_KHR_deferred_host_operations";

    public const int KHR_PIPELINE_EXECUTABLE_PROPERTIES_SPEC_VERSION = 1;
    public const string KHR_PIPELINE_EXECUTABLE_PROPERTIES_EXTENSION_NAME = "VK_KHR_pipeline_executable_properties";

    public const int EXT_HOST_IMAGE_COPY_SPEC_VERSION = 1;
    public const string EXT_HOST_IMAGE_COPY_EXTENSION_NAME = "VK_EXT_host_image_copy";

    public const int KHR_MAP_MEMORY_2_SPEC_VERSION = 1;
    public const string KHR_MAP_MEMORY_2_EXTENSION_NAME = "VK_KHR_map_memory2";

    public const int EXT_MAP_MEMORY_PLACED_SPEC_VERSION = 1;
    public const string EXT_MAP_MEMORY_PLACED_EXTENSION_NAME = "VK_EXT_map_memory_placed";

    public const int EXT_SHADER_ATOMIC_FLOAT_2_SPEC_VERSION = 1;
    public const string EXT_SHADER_ATOMIC_FLOAT_2_EXTENSION_NAME = "VK_EXT_shader_atomic_float2";

    public const int EXT_SURFACE_MAINTENANCE_1_SPEC_VERSION = 1;
    /// <summary>
    /// The EXT surface and swapchain maintenance pair here and the KHR pair further down are
    /// separate strings for the same additions. The surface one is instance-level and the swapchain
    /// one device-level, and within each pair the swapchain extension depends on the surface
    /// extension.
    /// </summary>
    public const string EXT_SURFACE_MAINTENANCE_1_EXTENSION_NAME = "VK_EXT_surface_maintenance1";

    public const int EXT_SWAPCHAIN_MAINTENANCE_1_SPEC_VERSION = 1;
    public const string EXT_SWAPCHAIN_MAINTENANCE_1_EXTENSION_NAME = "VK_EXT_swapchain_maintenance1";

    public const int EXT_SHADER_DEMOTE_TO_HELPER_INVOCATION_SPEC_VERSION = 1;
    public const string EXT_SHADER_DEMOTE_TO_HELPER_INVOCATION_EXTENSION_NAME = "VK_EXT_shader_demote_to_helper_invocation";

    public const int NV_DEVICE_GENERATED_COMMANDS_SPEC_VERSION = 3;
    public const string NV_DEVICE_GENERATED_COMMANDS_EXTENSION_NAME = "VK_NV_device_generated_commands";

    public const int NV_INHERITED_VIEWPORT_SCISSOR_SPEC_VERSION = 1;
    public const string NV_INHERITED_VIEWPORT_SCISSOR_EXTENSION_NAME = "VK_NV_inherited_viewport_scissor";

    public const int KHR_SHADER_INTEGER_DOT_PRODUCT_SPEC_VERSION = 1;
    public const string KHR_SHADER_INTEGER_DOT_PRODUCT_EXTENSION_NAME = "VK_KHR_shader_integer_dot_product";

    public const int EXT_TEXEL_BUFFER_ALIGNMENT_SPEC_VERSION = 1;
    public const string EXT_TEXEL_BUFFER_ALIGNMENT_EXTENSION_NAME = "VK_EXT_texel_buffer_alignment";

    public const int QCOM_RENDER_PASS_TRANSFORM_SPEC_VERSION = 5;
    public const string QCOM_RENDER_PASS_TRANSFORM_EXTENSION_NAME = "VK_QCOM_render_pass_transform";

    public const int EXT_DEPTH_BIAS_CONTROL_SPEC_VERSION = 1;
    public const string EXT_DEPTH_BIAS_CONTROL_EXTENSION_NAME = "VK_EXT_depth_bias_control";

    public const int EXT_DEVICE_MEMORY_REPORT_SPEC_VERSION = 2;
    public const string EXT_DEVICE_MEMORY_REPORT_EXTENSION_NAME = "VK_EXT_device_memory_report";

    public const int EXT_ACQUIRE_DRM_DISPLAY_SPEC_VERSION = 1;
    public const string EXT_ACQUIRE_DRM_DISPLAY_EXTENSION_NAME = "VK_EXT_acquire_drm_display";

    public const int EXT_ROBUSTNESS_2_SPEC_VERSION = 1;
    public const string EXT_ROBUSTNESS_2_EXTENSION_NAME = "VK_EXT_robustness2";

    public const int EXT_CUSTOM_BORDER_COLOR_SPEC_VERSION = 12;
    public const string EXT_CUSTOM_BORDER_COLOR_EXTENSION_NAME = "VK_EXT_custom_border_color";

    public const int EXT_TEXTURE_COMPRESSION_ASTC_3D_SPEC_VERSION = 1;
    public const string EXT_TEXTURE_COMPRESSION_ASTC_3D_EXTENSION_NAME = "VK_EXT_texture_compression_astc_3d";

    public const int GOOGLE_USER_TYPE_SPEC_VERSION = 1;
    public const string GOOGLE_USER_TYPE_EXTENSION_NAME = "VK_GOOGLE_user_type";

    public const int KHR_PIPELINE_LIBRARY_SPEC_VERSION = 1;
    public const string KHR_PIPELINE_LIBRARY_EXTENSION_NAME = "VK_KHR_pipeline_library";

    public const int NV_PRESENT_BARRIER_SPEC_VERSION = 1;
    public const string NV_PRESENT_BARRIER_EXTENSION_NAME = "VK_NV_present_barrier";

    public const int KHR_SHADER_NON_SEMANTIC_INFO_SPEC_VERSION = 1;
    public const string KHR_SHADER_NON_SEMANTIC_INFO_EXTENSION_NAME = "VK_KHR_shader_non_semantic_info";

    public const int KHR_PRESENT_ID_SPEC_VERSION = 1;
    public const string KHR_PRESENT_ID_EXTENSION_NAME = "VK_KHR_present_id";

    public const int EXT_PRIVATE_DATA_SPEC_VERSION = 1;
    public const string EXT_PRIVATE_DATA_EXTENSION_NAME = "VK_EXT_private_data";

    public const int EXT_PIPELINE_CREATION_CACHE_CONTROL_SPEC_VERSION = 3;
    public const string EXT_PIPELINE_CREATION_CACHE_CONTROL_EXTENSION_NAME = "VK_EXT_pipeline_creation_cache_control";

    public const int KHR_VIDEO_ENCODE_QUEUE_SPEC_VERSION = 12;
    public const string KHR_VIDEO_ENCODE_QUEUE_EXTENSION_NAME = "VK_KHR_video_encode_queue";

    public const int NV_DEVICE_DIAGNOSTICS_CONFIG_SPEC_VERSION = 2;
    public const string NV_DEVICE_DIAGNOSTICS_CONFIG_EXTENSION_NAME = "VK_NV_device_diagnostics_config";

    public const int QCOM_RENDER_PASS_STORE_OPS_SPEC_VERSION = 2;
    public const string QCOM_RENDER_PASS_STORE_OPS_EXTENSION_NAME = "VK_QCOM_render_pass_store_ops";

    public const int QCOM_QUEUE_PERF_HINT_SPEC_VERSION = 1;
    public const string QCOM_QUEUE_PERF_HINT_EXTENSION_NAME = "VK_QCOM_queue_perf_hint";

    public const int QCOM_IMAGE_PROCESSING_3_SPEC_VERSION = 1;
    public const string QCOM_IMAGE_PROCESSING_3_EXTENSION_NAME = "VK_QCOM_image_processing3";

    public const int QCOM_SHADER_MULTIPLE_WAIT_QUEUES_SPEC_VERSION = 1;
    public const string QCOM_SHADER_MULTIPLE_WAIT_QUEUES_EXTENSION_NAME = "VK_QCOM_shader_multiple_wait_queues";

    public const int EXT_SHADER_SPLIT_BARRIER_SPEC_VERSION = 1;
    public const string EXT_SHADER_SPLIT_BARRIER_EXTENSION_NAME = "VK_EXT_shader_split_barrier";

    public const int QCOM_TILE_SHADING_SPEC_VERSION = 2;
    public const string QCOM_TILE_SHADING_EXTENSION_NAME = "VK_QCOM_tile_shading";

    public const int NV_LOW_LATENCY_SPEC_VERSION = 2;
    public const string NV_LOW_LATENCY_EXTENSION_NAME = "VK_NV_low_latency";

    public const int EXT_METAL_OBJECTS_SPEC_VERSION = 2;
    public const string EXT_METAL_OBJECTS_EXTENSION_NAME = "VK_EXT_metal_objects";

    public const int KHR_SYNCHRONIZATION_2_SPEC_VERSION = 1;
    /// <summary>
    /// Synchronization2 became core in Vulkan 1.3, like dynamic rendering above, so the name is
    /// only needed below that API version. Its pipeline stage and access flags are 64-bit, unlike
    /// the 32-bit ones of the original barrier commands. Copy commands2, format feature flags2,
    /// private data, extended dynamic state, inline uniform block, subgroup size control, pipeline
    /// creation cache control and ASTC HDR textures also became core in 1.3.
    /// </summary>
    public const string KHR_SYNCHRONIZATION_2_EXTENSION_NAME = "VK_KHR_synchronization2";

    public const int EXT_DESCRIPTOR_BUFFER_SPEC_VERSION = 1;
    public const string EXT_DESCRIPTOR_BUFFER_EXTENSION_NAME = "VK_EXT_descriptor_buffer";

    public const int KHR_DEVICE_ADDRESS_COMMANDS_SPEC_VERSION = 1;
    public const string KHR_DEVICE_ADDRESS_COMMANDS_EXTENSION_NAME = "VK_KHR_device_address_commands";

    public const int EXT_GRAPHICS_PIPELINE_LIBRARY_SPEC_VERSION = 1;
    public const string EXT_GRAPHICS_PIPELINE_LIBRARY_EXTENSION_NAME = "VK_EXT_graphics_pipeline_library";

    public const int AMD_SHADER_EARLY_AND_LATE_FRAGMENT_TESTS_SPEC_VERSION = 1;
    public const string AMD_SHADER_EARLY_AND_LATE_FRAGMENT_TESTS_EXTENSION_NAME = "VK_AMD_shader_early_and_late_fragment_tests";

    public const int KHR_FRAGMENT_SHADER_BARYCENTRIC_SPEC_VERSION = 1;
    public const string KHR_FRAGMENT_SHADER_BARYCENTRIC_EXTENSION_NAME = "VK_KHR_fragment_shader_barycentric";

    public const int KHR_SHADER_SUBGROUP_UNIFORM_CONTROL_FLOW_SPEC_VERSION = 1;
    public const string KHR_SHADER_SUBGROUP_UNIFORM_CONTROL_FLOW_EXTENSION_NAME = "VK_KHR_shader_subgroup_uniform_control_flow";

    public const int KHR_ZERO_INITIALIZE_WORKGROUP_MEMORY_SPEC_VERSION = 1;
    public const string KHR_ZERO_INITIALIZE_WORKGROUP_MEMORY_EXTENSION_NAME = "VK_KHR_zero_initialize_workgroup_memory";

    public const int NV_FRAGMENT_SHADING_RATE_ENUMS_SPEC_VERSION = 1;
    public const string NV_FRAGMENT_SHADING_RATE_ENUMS_EXTENSION_NAME = "VK_NV_fragment_shading_rate_enums";

    public const int NV_RAY_TRACING_MOTION_BLUR_SPEC_VERSION = 1;
    public const string NV_RAY_TRACING_MOTION_BLUR_EXTENSION_NAME = "VK_NV_ray_tracing_motion_blur";

    public const int EXT_MESH_SHADER_SPEC_VERSION = 1;
    public const string EXT_MESH_SHADER_EXTENSION_NAME = "VK_EXT_mesh_shader";

    public const int EXT_YCBCR_2PLANE_444_FORMATS_SPEC_VERSION = 1;
    public const string EXT_YCBCR_2PLANE_444_FORMATS_EXTENSION_NAME = "VK_EXT_ycbcr_2plane_444_formats";

    public const int EXT_FRAGMENT_DENSITY_MAP_2_SPEC_VERSION = 1;
    public const string EXT_FRAGMENT_DENSITY_MAP_2_EXTENSION_NAME = "VK_EXT_fragment_density_map2";

    public const int QCOM_ROTATED_COPY_COMMANDS_SPEC_VERSION = 2;
    public const string QCOM_ROTATED_COPY_COMMANDS_EXTENSION_NAME = "VK_QCOM_rotated_copy_commands";

    public const int EXT_IMAGE_ROBUSTNESS_SPEC_VERSION = 1;
    public const string EXT_IMAGE_ROBUSTNESS_EXTENSION_NAME = "VK_EXT_image_robustness";

    public const int KHR_WORKGROUP_MEMORY_EXPLICIT_LAYOUT_SPEC_VERSION = 1;
    public const string KHR_WORKGROUP_MEMORY_EXPLICIT_LAYOUT_EXTENSION_NAME = "VK_KHR_workgroup_memory_explicit_layout";

    public const int KHR_COPY_COMMANDS_2_SPEC_VERSION = 1;
    public const string KHR_COPY_COMMANDS_2_EXTENSION_NAME = "VK_KHR_copy_commands2";

    public const int EXT_IMAGE_COMPRESSION_CONTROL_SPEC_VERSION = 1;
    public const string EXT_IMAGE_COMPRESSION_CONTROL_EXTENSION_NAME = "VK_EXT_image_compression_control";

    public const int EXT_ATTACHMENT_FEEDBACK_LOOP_LAYOUT_SPEC_VERSION = 2;
    /// <summary>
    /// Revision 2. VK_EXT_attachment_feedback_loop_dynamic_state further down builds on this
    /// extension, so enabling that one on a device also requires this name.
    /// </summary>
    public const string EXT_ATTACHMENT_FEEDBACK_LOOP_LAYOUT_EXTENSION_NAME = "VK_EXT_attachment_feedback_loop_layout";

    public const int EXT_4444_FORMATS_SPEC_VERSION = 1;
    public const string EXT_4444_FORMATS_EXTENSION_NAME = "VK_EXT_4444_formats";

    public const int EXT_DEVICE_FAULT_SPEC_VERSION = 2;
    public const string EXT_DEVICE_FAULT_EXTENSION_NAME = "VK_EXT_device_fault";

    public const int ARM_RASTERIZATION_ORDER_ATTACHMENT_ACCESS_SPEC_VERSION = 1;
    public const string ARM_RASTERIZATION_ORDER_ATTACHMENT_ACCESS_EXTENSION_NAME = "VK_ARM_rasterization_order_attachment_access";

    public const int EXT_RGBA10X6_FORMATS_SPEC_VERSION = 1;
    public const string EXT_RGBA10X6_FORMATS_EXTENSION_NAME = "VK_EXT_rgba10x6_formats";

    public const int NV_ACQUIRE_WINRT_DISPLAY_SPEC_VERSION = 1;
    public const string NV_ACQUIRE_WINRT_DISPLAY_EXTENSION_NAME = "VK_NV_acquire_winrt_display";

    public const int VALVE_MUTABLE_DESCRIPTOR_TYPE_SPEC_VERSION = 1;
    public const string VALVE_MUTABLE_DESCRIPTOR_TYPE_EXTENSION_NAME = "VK_VALVE_mutable_descriptor_type";

    public const int EXT_VERTEX_INPUT_DYNAMIC_STATE_SPEC_VERSION = 2;
    public const string EXT_VERTEX_INPUT_DYNAMIC_STATE_EXTENSION_NAME = "VK_EXT_vertex_input_dynamic_state";

    public const int EXT_PHYSICAL_DEVICE_DRM_SPEC_VERSION = 1;
    public const string EXT_PHYSICAL_DEVICE_DRM_EXTENSION_NAME = "VK_EXT_physical_device_drm";

    public const int EXT_DEVICE_ADDRESS_BINDING_REPORT_SPEC_VERSION = 1;
    public const string EXT_DEVICE_ADDRESS_BINDING_REPORT_EXTENSION_NAME = "VK_EXT_device_address_binding_report";

    public const int EXT_DEPTH_CLIP_CONTROL_SPEC_VERSION = 1;
    public const string EXT_DEPTH_CLIP_CONTROL_EXTENSION_NAME = "VK_EXT_depth_clip_control";

    public const int EXT_PRIMITIVE_TOPOLOGY_LIST_RESTART_SPEC_VERSION = 1;
    public const string EXT_PRIMITIVE_TOPOLOGY_LIST_RESTART_EXTENSION_NAME = "VK_EXT_primitive_topology_list_restart";

    public const int KHR_FORMAT_FEATURE_FLAGS_2_SPEC_VERSION = 2;
    public const string KHR_FORMAT_FEATURE_FLAGS_2_EXTENSION_NAME = "VK_KHR_format_feature_flags2";

    public const int EXT_PRESENT_MODE_FIFO_LATEST_READY_SPEC_VERSION = 1;
    public const string EXT_PRESENT_MODE_FIFO_LATEST_READY_EXTENSION_NAME = "VK_EXT_present_mode_fifo_latest_ready";

    public const int HUAWEI_SUBPASS_SHADING_SPEC_VERSION = 3;
    public const string HUAWEI_SUBPASS_SHADING_EXTENSION_NAME = "VK_HUAWEI_subpass_shading";

    public const int HUAWEI_INVOCATION_MASK_SPEC_VERSION = 1;
    public const string HUAWEI_INVOCATION_MASK_EXTENSION_NAME = "VK_HUAWEI_invocation_mask";

    public const int NV_EXTERNAL_MEMORY_RDMA_SPEC_VERSION = 1;
    public const string NV_EXTERNAL_MEMORY_RDMA_EXTENSION_NAME = "VK_NV_external_memory_rdma";

    public const int EXT_PIPELINE_PROPERTIES_SPEC_VERSION = 1;
    public const string EXT_PIPELINE_PROPERTIES_EXTENSION_NAME = "VK_EXT_pipeline_properties";

    public const int EXT_FRAME_BOUNDARY_SPEC_VERSION = 1;
    public const string EXT_FRAME_BOUNDARY_EXTENSION_NAME = "VK_EXT_frame_boundary";

    public const int EXT_MULTISAMPLED_RENDER_TO_SINGLE_SAMPLED_SPEC_VERSION = 1;
    public const string EXT_MULTISAMPLED_RENDER_TO_SINGLE_SAMPLED_EXTENSION_NAME = "VK_EXT_multisampled_render_to_single_sampled";

    public const int EXT_EXTENDED_DYNAMIC_STATE_2_SPEC_VERSION = 1;
    public const string EXT_EXTENDED_DYNAMIC_STATE_2_EXTENSION_NAME = "VK_EXT_extended_dynamic_state2";

    public const int EXT_COLOR_WRITE_ENABLE_SPEC_VERSION = 1;
    public const string EXT_COLOR_WRITE_ENABLE_EXTENSION_NAME = "VK_EXT_color_write_enable";

    public const int EXT_PRIMITIVES_GENERATED_QUERY_SPEC_VERSION = 1;
    public const string EXT_PRIMITIVES_GENERATED_QUERY_EXTENSION_NAME = "VK_EXT_primitives_generated_query";

    public const int KHR_RAY_TRACING_MAINTENANCE_1_SPEC_VERSION = 1;
    public const string KHR_RAY_TRACING_MAINTENANCE_1_EXTENSION_NAME = "VK_KHR_ray_tracing_maintenance1";

    public const int KHR_SHADER_UNTYPED_POINTERS_SPEC_VERSION = 1;
    public const string KHR_SHADER_UNTYPED_POINTERS_EXTENSION_NAME = "VK_KHR_shader_untyped_pointers";

    public const int EXT_GLOBAL_PRIORITY_QUERY_SPEC_VERSION = 1;
    public const string EXT_GLOBAL_PRIORITY_QUERY_EXTENSION_NAME = "VK_EXT_global_priority_query";

    /// <summary>
    /// This is the third copy of the same 16-slot limit, next to VK_EXT_global_priority_query.
    /// This, the KHR one and the core constant can be used interchangeably because all three equal
    /// 16.
    /// </summary>
    public const int MAX_GLOBAL_PRIORITY_SIZE_EXT = 16;

    public const int VALVE_VIDEO_ENCODE_RGB_CONVERSION_SPEC_VERSION = 1;
    public const string VALVE_VIDEO_ENCODE_RGB_CONVERSION_EXTENSION_NAME = "VK_VALVE_video_encode_rgb_conversion";

    public const int EXT_IMAGE_VIEW_MIN_LOD_SPEC_VERSION = 1;
    public const string EXT_IMAGE_VIEW_MIN_LOD_EXTENSION_NAME = "VK_EXT_image_view_min_lod";

    public const int EXT_MULTI_DRAW_SPEC_VERSION = 1;
    public const string EXT_MULTI_DRAW_EXTENSION_NAME = "VK_EXT_multi_draw";

    public const int EXT_IMAGE_2D_VIEW_OF_3D_SPEC_VERSION = 1;
    public const string EXT_IMAGE_2D_VIEW_OF_3D_EXTENSION_NAME = "VK_EXT_image_2d_view_of_3d";

    public const int KHR_PORTABILITY_ENUMERATION_SPEC_VERSION = 1;
    /// <summary>
    /// VK_KHR_portability_enumeration is an instance extension. Enabling it together with the
    /// enumerate-portability flag at instance creation lets the loader list non-conformant
    /// portability implementations, which otherwise stay hidden. Any device found that way must
    /// then enable VK_KHR_portability_subset.
    /// </summary>
    public const string KHR_PORTABILITY_ENUMERATION_EXTENSION_NAME = "VK_KHR_portability_enumeration";

    public const int EXT_SHADER_TILE_IMAGE_SPEC_VERSION = 1;
    public const string EXT_SHADER_TILE_IMAGE_EXTENSION_NAME = "VK_EXT_shader_tile_image";

    public const int EXT_OPACITY_MICROMAP_SPEC_VERSION = 2;
    public const string EXT_OPACITY_MICROMAP_EXTENSION_NAME = "VK_EXT_opacity_micromap";

    public const int EXT_LOAD_STORE_OP_NONE_SPEC_VERSION = 1;
    public const string EXT_LOAD_STORE_OP_NONE_EXTENSION_NAME = "VK_EXT_load_store_op_none";

    public const int HUAWEI_CLUSTER_CULLING_SHADER_SPEC_VERSION = 3;
    public const string HUAWEI_CLUSTER_CULLING_SHADER_EXTENSION_NAME = "VK_HUAWEI_cluster_culling_shader";

    public const int EXT_BORDER_COLOR_SWIZZLE_SPEC_VERSION = 1;
    public const string EXT_BORDER_COLOR_SWIZZLE_EXTENSION_NAME = "VK_EXT_border_color_swizzle";

    public const int EXT_PAGEABLE_DEVICE_LOCAL_MEMORY_SPEC_VERSION = 1;
    public const string EXT_PAGEABLE_DEVICE_LOCAL_MEMORY_EXTENSION_NAME = "VK_EXT_pageable_device_local_memory";

    public const int KHR_MAINTENANCE_4_SPEC_VERSION = 2;
    /// <summary>
    /// From here on only the underscored spelling exists, while the string is maintenance4 with no
    /// underscore. This extension is core from Vulkan 1.3, so it is only requested below that API
    /// version.
    /// </summary>
    public const string KHR_MAINTENANCE_4_EXTENSION_NAME = "VK_KHR_maintenance4";

    public const int ARM_SHADER_CORE_PROPERTIES_SPEC_VERSION = 1;
    public const string ARM_SHADER_CORE_PROPERTIES_EXTENSION_NAME = "VK_ARM_shader_core_properties";

    public const int KHR_SHADER_SUBGROUP_ROTATE_SPEC_VERSION = 2;
    public const string KHR_SHADER_SUBGROUP_ROTATE_EXTENSION_NAME = "VK_KHR_shader_subgroup_rotate";

    public const int ARM_SCHEDULING_CONTROLS_SPEC_VERSION = 2;
    public const string ARM_SCHEDULING_CONTROLS_EXTENSION_NAME = "VK_ARM_scheduling_controls";

    public const int EXT_IMAGE_SLICED_VIEW_OF_3D_SPEC_VERSION = 1;
    /// <summary>
    /// REMAINING_3D_SLICES_EXT in VkConstants, ~0 or -1, is the slice count that means every slice
    /// from the first one onward in the sliced 3D views this extension adds. Written to an unsigned
    /// 32-bit field it becomes 4294967295.
    /// </summary>
    public const string EXT_IMAGE_SLICED_VIEW_OF_3D_EXTENSION_NAME = "VK_EXT_image_sliced_view_of_3d";

    public const int VALVE_DESCRIPTOR_SET_HOST_MAPPING_SPEC_VERSION = 1;
    public const string VALVE_DESCRIPTOR_SET_HOST_MAPPING_EXTENSION_NAME = "VK_VALVE_descriptor_set_host_mapping";

    public const int EXT_DEPTH_CLAMP_ZERO_ONE_SPEC_VERSION = 1;
    public const string EXT_DEPTH_CLAMP_ZERO_ONE_EXTENSION_NAME = "VK_EXT_depth_clamp_zero_one";

    public const int EXT_NON_SEAMLESS_CUBE_MAP_SPEC_VERSION = 1;
    public const string EXT_NON_SEAMLESS_CUBE_MAP_EXTENSION_NAME = "VK_EXT_non_seamless_cube_map";

    public const int ARM_RENDER_PASS_STRIPED_SPEC_VERSION = 1;
    public const string ARM_RENDER_PASS_STRIPED_EXTENSION_NAME = "VK_ARM_render_pass_striped";

    public const int QCOM_FRAGMENT_DENSITY_MAP_OFFSET_SPEC_VERSION = 3;
    public const string QCOM_FRAGMENT_DENSITY_MAP_OFFSET_EXTENSION_NAME = "VK_QCOM_fragment_density_map_offset";

    public const int NV_COPY_MEMORY_INDIRECT_SPEC_VERSION = 1;
    public const string NV_COPY_MEMORY_INDIRECT_EXTENSION_NAME = "VK_NV_copy_memory_indirect";

    public const int NV_MEMORY_DECOMPRESSION_SPEC_VERSION = 1;
    public const string NV_MEMORY_DECOMPRESSION_EXTENSION_NAME = "VK_NV_memory_decompression";

    public const int NV_DEVICE_GENERATED_COMMANDS_COMPUTE_SPEC_VERSION = 2;
    public const string NV_DEVICE_GENERATED_COMMANDS_COMPUTE_EXTENSION_NAME = "VK_NV_device_generated_commands_compute";

    public const int NV_RAY_TRACING_LINEAR_SWEPT_SPHERES_SPEC_VERSION = 1;
    public const string NV_RAY_TRACING_LINEAR_SWEPT_SPHERES_EXTENSION_NAME = "VK_NV_ray_tracing_linear_swept_spheres";

    public const int NV_LINEAR_COLOR_ATTACHMENT_SPEC_VERSION = 1;
    public const string NV_LINEAR_COLOR_ATTACHMENT_EXTENSION_NAME = "VK_NV_linear_color_attachment";

    public const int GOOGLE_SURFACELESS_QUERY_SPEC_VERSION = 2;
    /// <summary>
    /// VK_GOOGLE_surfaceless_query lets the surface format and present mode queries run with a null
    /// surface handle, so these capabilities can be inspected before any window or surface exists.
    /// </summary>
    public const string GOOGLE_SURFACELESS_QUERY_EXTENSION_NAME = "VK_GOOGLE_surfaceless_query";

    public const int KHR_SHADER_MAXIMAL_RECONVERGENCE_SPEC_VERSION = 1;
    public const string KHR_SHADER_MAXIMAL_RECONVERGENCE_EXTENSION_NAME = "VK_KHR_shader_maximal_reconvergence";

    public const int EXT_IMAGE_COMPRESSION_CONTROL_SWAPCHAIN_SPEC_VERSION = 1;
    public const string EXT_IMAGE_COMPRESSION_CONTROL_SWAPCHAIN_EXTENSION_NAME = "VK_EXT_image_compression_control_swapchain";

    public const int QCOM_IMAGE_PROCESSING_SPEC_VERSION = 1;
    public const string QCOM_IMAGE_PROCESSING_EXTENSION_NAME = "VK_QCOM_image_processing";

    public const int EXT_NESTED_COMMAND_BUFFER_SPEC_VERSION = 1;
    public const string EXT_NESTED_COMMAND_BUFFER_EXTENSION_NAME = "VK_EXT_nested_command_buffer";

    public const int EXT_EXTERNAL_MEMORY_ACQUIRE_UNMODIFIED_SPEC_VERSION = 1;
    public const string EXT_EXTERNAL_MEMORY_ACQUIRE_UNMODIFIED_EXTENSION_NAME = "VK_EXT_external_memory_acquire_unmodified";

    public const int EXT_EXTENDED_DYNAMIC_STATE_3_SPEC_VERSION = 2;
    public const string EXT_EXTENDED_DYNAMIC_STATE_3_EXTENSION_NAME = "VK_EXT_extended_dynamic_state3";

    public const int EXT_SUBPASS_MERGE_FEEDBACK_SPEC_VERSION = 2;
    public const string EXT_SUBPASS_MERGE_FEEDBACK_EXTENSION_NAME = "VK_EXT_subpass_merge_feedback";

    public const int LUNARG_DIRECT_DRIVER_LOADING_SPEC_VERSION = 1;
    /// <summary>
    /// VK_LUNARG_direct_driver_loading is handled by the loader at instance level. It lets an
    /// application hand the loader driver entry points directly, rather than relying only on the
    /// loader's own driver search.
    /// </summary>
    public const string LUNARG_DIRECT_DRIVER_LOADING_EXTENSION_NAME = "VK_LUNARG_direct_driver_loading";

    public const int ARM_TENSORS_SPEC_VERSION = 2;
    public const string ARM_TENSORS_EXTENSION_NAME = "VK_ARM_tensors";

    public const int EXT_SHADER_MODULE_IDENTIFIER_SPEC_VERSION = 1;
    /// <summary>
    /// MAX_SHADER_MODULE_IDENTIFIER_SIZE_EXT in VkConstants, 32, is the fixed length of the
    /// identifier array this extension returns. The identifier's real size is reported separately
    /// and may be smaller, so only that many leading bytes carry the identifier.
    /// </summary>
    public const string EXT_SHADER_MODULE_IDENTIFIER_EXTENSION_NAME = "VK_EXT_shader_module_identifier";

    public const int EXT_RASTERIZATION_ORDER_ATTACHMENT_ACCESS_SPEC_VERSION = 1;
    public const string EXT_RASTERIZATION_ORDER_ATTACHMENT_ACCESS_EXTENSION_NAME = "VK_EXT_rasterization_order_attachment_access";

    public const int NV_OPTICAL_FLOW_SPEC_VERSION = 1;
    public const string NV_OPTICAL_FLOW_EXTENSION_NAME = "VK_NV_optical_flow";

    public const int EXT_LEGACY_DITHERING_SPEC_VERSION = 2;
    public const string EXT_LEGACY_DITHERING_EXTENSION_NAME = "VK_EXT_legacy_dithering";

    public const int EXT_PIPELINE_PROTECTED_ACCESS_SPEC_VERSION = 1;
    public const string EXT_PIPELINE_PROTECTED_ACCESS_EXTENSION_NAME = "VK_EXT_pipeline_protected_access";

    public const int ANDROID_EXTERNAL_FORMAT_RESOLVE_SPEC_VERSION = 1;
    public const string ANDROID_EXTERNAL_FORMAT_RESOLVE_EXTENSION_NAME = "VK_ANDROID_external_format_resolve";

    public const int KHR_MAINTENANCE_5_SPEC_VERSION = 1;
    /// <summary>
    /// Maintenance5 and maintenance6 further down are core from Vulkan 1.4, the API_VERSION_1_4
    /// value in VkHeaderVersion. Push descriptors, KHR global priority, map memory2, dynamic
    /// rendering local read, subgroup rotate, shader float controls2, expect/assume, host image
    /// copy, pipeline robustness and pipeline protected access in this list also became core in
    /// 1.4. On a device created for 1.4 their names need not be listed.
    /// </summary>
    public const string KHR_MAINTENANCE_5_EXTENSION_NAME = "VK_KHR_maintenance5";

    public const int AMD_ANTI_LAG_SPEC_VERSION = 1;
    public const string AMD_ANTI_LAG_EXTENSION_NAME = "VK_AMD_anti_lag";

    public const int KHR_PRESENT_ID_2_SPEC_VERSION = 1;
    /// <summary>
    /// VK_KHR_present_id2 and VK_KHR_present_wait2, just below, are separate names from
    /// VK_KHR_present_id and VK_KHR_present_wait above. Wait2 builds on id2 in the same way
    /// present_wait builds on present_id, so each wait extension needs its own id extension
    /// enabled.
    /// </summary>
    public const string KHR_PRESENT_ID_2_EXTENSION_NAME = "VK_KHR_present_id2";

    public const int KHR_PRESENT_WAIT_2_SPEC_VERSION = 1;
    public const string KHR_PRESENT_WAIT_2_EXTENSION_NAME = "VK_KHR_present_wait2";

    public const int KHR_RAY_TRACING_POSITION_FETCH_SPEC_VERSION = 1;
    public const string KHR_RAY_TRACING_POSITION_FETCH_EXTENSION_NAME = "VK_KHR_ray_tracing_position_fetch";

    public const int EXT_SHADER_OBJECT_SPEC_VERSION = 1;
    /// <summary>
    /// VK_EXT_shader_object binds individually compiled shader objects instead of whole pipelines
    /// and sets the pipeline state through dynamic state commands. Code using it works without
    /// pipeline objects for the stages it covers.
    /// </summary>
    public const string EXT_SHADER_OBJECT_EXTENSION_NAME = "VK_EXT_shader_object";

    public const int KHR_PIPELINE_BINARY_SPEC_VERSION = 1;
    /// <summary>
    /// MAX_PIPELINE_BINARY_KEY_SIZE_KHR in VkConstants, 32, fixes the length of the key array for
    /// pipeline binaries. A key's actual size is stored beside it, and only that many leading bytes
    /// of the array carry the key.
    /// </summary>
    public const string KHR_PIPELINE_BINARY_EXTENSION_NAME = "VK_KHR_pipeline_binary";

    public const int QCOM_TILE_PROPERTIES_SPEC_VERSION = 1;
    public const string QCOM_TILE_PROPERTIES_EXTENSION_NAME = "VK_QCOM_tile_properties";

    public const int SEC_AMIGO_PROFILING_SPEC_VERSION = 1;
    public const string SEC_AMIGO_PROFILING_EXTENSION_NAME = "VK_SEC_amigo_profiling";

    public const int KHR_SURFACE_MAINTENANCE_1_SPEC_VERSION = 1;
    public const string KHR_SURFACE_MAINTENANCE_1_EXTENSION_NAME = "VK_KHR_surface_maintenance1";

    public const int KHR_SWAPCHAIN_MAINTENANCE_1_SPEC_VERSION = 1;
    public const string KHR_SWAPCHAIN_MAINTENANCE_1_EXTENSION_NAME = "VK_KHR_swapchain_maintenance1";

    public const int QCOM_MULTIVIEW_PER_VIEW_VIEWPORTS_SPEC_VERSION = 1;
    public const string QCOM_MULTIVIEW_PER_VIEW_VIEWPORTS_EXTENSION_NAME = "VK_QCOM_multiview_per_view_viewports";

    public const int NV_RAY_TRACING_INVOCATION_REORDER_SPEC_VERSION = 1;
    public const string NV_RAY_TRACING_INVOCATION_REORDER_EXTENSION_NAME = "VK_NV_ray_tracing_invocation_reorder";

    /// <summary>
    /// These bindings describe revision 4. A driver reporting revision 2 for
    /// VK_NV_cooperative_vector matches the name but predates revisions 3 and 4, so structure
    /// members or enum values added by those revisions may not be understood.
    /// </summary>
    public const int NV_COOPERATIVE_VECTOR_SPEC_VERSION = 4;
    public const string NV_COOPERATIVE_VECTOR_EXTENSION_NAME = "VK_NV_cooperative_vector";

    public const int NV_EXTENDED_SPARSE_ADDRESS_SPACE_SPEC_VERSION = 1;
    public const string NV_EXTENDED_SPARSE_ADDRESS_SPACE_EXTENSION_NAME = "VK_NV_extended_sparse_address_space";

    public const int EXT_MUTABLE_DESCRIPTOR_TYPE_SPEC_VERSION = 1;
    public const string EXT_MUTABLE_DESCRIPTOR_TYPE_EXTENSION_NAME = "VK_EXT_mutable_descriptor_type";

    public const int EXT_LEGACY_VERTEX_ATTRIBUTES_SPEC_VERSION = 1;
    public const string EXT_LEGACY_VERTEX_ATTRIBUTES_EXTENSION_NAME = "VK_EXT_legacy_vertex_attributes";

    public const int EXT_LAYER_SETTINGS_SPEC_VERSION = 2;
    /// <summary>
    /// VK_EXT_layer_settings is an instance extension whose settings structure is chained into
    /// instance creation to pass named options to layers, such as the validation layer in
    /// VkConstants, without environment variables or configuration files.
    /// </summary>
    public const string EXT_LAYER_SETTINGS_EXTENSION_NAME = "VK_EXT_layer_settings";

    public const int ARM_SHADER_CORE_BUILTINS_SPEC_VERSION = 2;
    public const string ARM_SHADER_CORE_BUILTINS_EXTENSION_NAME = "VK_ARM_shader_core_builtins";

    public const int EXT_PIPELINE_LIBRARY_GROUP_HANDLES_SPEC_VERSION = 1;
    public const string EXT_PIPELINE_LIBRARY_GROUP_HANDLES_EXTENSION_NAME = "VK_EXT_pipeline_library_group_handles";

    public const int EXT_DYNAMIC_RENDERING_UNUSED_ATTACHMENTS_SPEC_VERSION = 1;
    public const string EXT_DYNAMIC_RENDERING_UNUSED_ATTACHMENTS_EXTENSION_NAME = "VK_EXT_dynamic_rendering_unused_attachments";

    public const int KHR_INTERNALLY_SYNCHRONIZED_QUEUES_SPEC_VERSION = 1;
    public const string KHR_INTERNALLY_SYNCHRONIZED_QUEUES_EXTENSION_NAME = "VK_KHR_internally_synchronized_queues";

    public const int NV_LOW_LATENCY_2_SPEC_VERSION = 2;
    public const string NV_LOW_LATENCY_2_EXTENSION_NAME = "VK_NV_low_latency2";

    public const int KHR_COOPERATIVE_MATRIX_SPEC_VERSION = 2;
    public const string KHR_COOPERATIVE_MATRIX_EXTENSION_NAME = "VK_KHR_cooperative_matrix";

    public const int ARM_DATA_GRAPH_SPEC_VERSION = 1;
    /// <summary>
    /// The data graph name limits in VkConstants, 128 bytes each for the operation set name and the
    /// TOSA name, belong to this extension and to the TOSA instruction set extension just below.
    /// Text in those fixed arrays ends at its first zero byte.
    /// </summary>
    public const string ARM_DATA_GRAPH_EXTENSION_NAME = "VK_ARM_data_graph";

    public const int ARM_DATA_GRAPH_INSTRUCTION_SET_TOSA_SPEC_VERSION = 1;
    public const string ARM_DATA_GRAPH_INSTRUCTION_SET_TOSA_EXTENSION_NAME = "VK_ARM_data_graph_instruction_set_tosa";

    public const int QCOM_MULTIVIEW_PER_VIEW_RENDER_AREAS_SPEC_VERSION = 1;
    public const string QCOM_MULTIVIEW_PER_VIEW_RENDER_AREAS_EXTENSION_NAME = "VK_QCOM_multiview_per_view_render_areas";

    public const int KHR_COMPUTE_SHADER_DERIVATIVES_SPEC_VERSION = 1;
    public const string KHR_COMPUTE_SHADER_DERIVATIVES_EXTENSION_NAME = "VK_KHR_compute_shader_derivatives";

    public const int KHR_VIDEO_DECODE_AV1_SPEC_VERSION = 1;
    /// <summary>
    /// The AV1 decode and encode extensions and the VP9 decode one pair with the codec files.
    /// MAX_VIDEO_AV1_REFERENCES_PER_FRAME_KHR (7) in VkConstants equals
    /// STD_VIDEO_AV1_REFS_PER_FRAME, and MAX_VIDEO_VP9_REFERENCES_PER_FRAME_KHR (3) equals
    /// STD_VIDEO_VP9_REFS_PER_FRAME, so arrays sized by either constant have the same length.
    /// </summary>
    public const string KHR_VIDEO_DECODE_AV1_EXTENSION_NAME = "VK_KHR_video_decode_av1";

    public const int KHR_VIDEO_ENCODE_AV1_SPEC_VERSION = 1;
    public const string KHR_VIDEO_ENCODE_AV1_EXTENSION_NAME = "VK_KHR_video_encode_av1";

    public const int KHR_VIDEO_DECODE_VP9_SPEC_VERSION = 1;
    public const string KHR_VIDEO_DECODE_VP9_EXTENSION_NAME = "VK_KHR_video_decode_vp9";

    public const int KHR_VIDEO_MAINTENANCE_1_SPEC_VERSION = 1;
    public const string KHR_VIDEO_MAINTENANCE_1_EXTENSION_NAME = "VK_KHR_video_maintenance1";

    public const int NV_PER_STAGE_DESCRIPTOR_SET_SPEC_VERSION = 1;
    public const string NV_PER_STAGE_DESCRIPTOR_SET_EXTENSION_NAME = "VK_NV_per_stage_descriptor_set";

    public const int QCOM_IMAGE_PROCESSING_2_SPEC_VERSION = 1;
    public const string QCOM_IMAGE_PROCESSING_2_EXTENSION_NAME = "VK_QCOM_image_processing2";

    public const int QCOM_FILTER_CUBIC_WEIGHTS_SPEC_VERSION = 1;
    public const string QCOM_FILTER_CUBIC_WEIGHTS_EXTENSION_NAME = "VK_QCOM_filter_cubic_weights";

    public const int QCOM_YCBCR_DEGAMMA_SPEC_VERSION = 1;
    public const string QCOM_YCBCR_DEGAMMA_EXTENSION_NAME = "VK_QCOM_ycbcr_degamma";

    public const int QCOM_FILTER_CUBIC_CLAMP_SPEC_VERSION = 1;
    public const string QCOM_FILTER_CUBIC_CLAMP_EXTENSION_NAME = "VK_QCOM_filter_cubic_clamp";

    public const int EXT_ATTACHMENT_FEEDBACK_LOOP_DYNAMIC_STATE_SPEC_VERSION = 1;
    public const string EXT_ATTACHMENT_FEEDBACK_LOOP_DYNAMIC_STATE_EXTENSION_NAME = "VK_EXT_attachment_feedback_loop_dynamic_state";

    public const int KHR_VERTEX_ATTRIBUTE_DIVISOR_SPEC_VERSION = 1;
    public const string KHR_VERTEX_ATTRIBUTE_DIVISOR_EXTENSION_NAME = "VK_KHR_vertex_attribute_divisor";

    public const int KHR_LOAD_STORE_OP_NONE_SPEC_VERSION = 1;
    public const string KHR_LOAD_STORE_OP_NONE_EXTENSION_NAME = "VK_KHR_load_store_op_none";

    public const int KHR_UNIFIED_IMAGE_LAYOUTS_SPEC_VERSION = 1;
    public const string KHR_UNIFIED_IMAGE_LAYOUTS_EXTENSION_NAME = "VK_KHR_unified_image_layouts";

    public const int KHR_SHADER_FLOAT_CONTROLS_2_SPEC_VERSION = 1;
    public const string KHR_SHADER_FLOAT_CONTROLS_2_EXTENSION_NAME = "VK_KHR_shader_float_controls2";

    public const int MSFT_LAYERED_DRIVER_SPEC_VERSION = 1;
    public const string MSFT_LAYERED_DRIVER_EXTENSION_NAME = "VK_MSFT_layered_driver";

    public const int KHR_INDEX_TYPE_UINT8_SPEC_VERSION = 1;
    /// <summary>
    /// The KHR index type uint8 and line rasterization names here, like VK_KHR_load_store_op_none
    /// and VK_KHR_vertex_attribute_divisor just above, are core from Vulkan 1.4. Their EXT
    /// counterparts are not. Code targeting 1.4 can use the core path and check the older strings
    /// only for drivers below that version.
    /// </summary>
    public const string KHR_INDEX_TYPE_UINT8_EXTENSION_NAME = "VK_KHR_index_type_uint8";

    public const int KHR_LINE_RASTERIZATION_SPEC_VERSION = 1;
    public const string KHR_LINE_RASTERIZATION_EXTENSION_NAME = "VK_KHR_line_rasterization";

    public const int KHR_CALIBRATED_TIMESTAMPS_SPEC_VERSION = 1;
    public const string KHR_CALIBRATED_TIMESTAMPS_EXTENSION_NAME = "VK_KHR_calibrated_timestamps";

    public const int KHR_SHADER_EXPECT_ASSUME_SPEC_VERSION = 1;
    public const string KHR_SHADER_EXPECT_ASSUME_EXTENSION_NAME = "VK_KHR_shader_expect_assume";

    public const int KHR_MAINTENANCE_6_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_6_EXTENSION_NAME = "VK_KHR_maintenance6";

    public const int NV_DESCRIPTOR_POOL_OVERALLOCATION_SPEC_VERSION = 1;
    public const string NV_DESCRIPTOR_POOL_OVERALLOCATION_EXTENSION_NAME = "VK_NV_descriptor_pool_overallocation";

    public const int QCOM_TILE_MEMORY_HEAP_SPEC_VERSION = 1;
    public const string QCOM_TILE_MEMORY_HEAP_EXTENSION_NAME = "VK_QCOM_tile_memory_heap";

    public const int KHR_COPY_MEMORY_INDIRECT_SPEC_VERSION = 1;
    public const string KHR_COPY_MEMORY_INDIRECT_EXTENSION_NAME = "VK_KHR_copy_memory_indirect";

    public const int EXT_MEMORY_DECOMPRESSION_SPEC_VERSION = 1;
    public const string EXT_MEMORY_DECOMPRESSION_EXTENSION_NAME = "VK_EXT_memory_decompression";

    public const int NV_DISPLAY_STEREO_SPEC_VERSION = 1;
    public const string NV_DISPLAY_STEREO_EXTENSION_NAME = "VK_NV_display_stereo";

    public const int KHR_VIDEO_ENCODE_INTRA_REFRESH_SPEC_VERSION = 1;
    public const string KHR_VIDEO_ENCODE_INTRA_REFRESH_EXTENSION_NAME = "VK_KHR_video_encode_intra_refresh";

    public const int KHR_VIDEO_ENCODE_QUANTIZATION_MAP_SPEC_VERSION = 2;
    public const string KHR_VIDEO_ENCODE_QUANTIZATION_MAP_EXTENSION_NAME = "VK_KHR_video_encode_quantization_map";

    public const int NV_RAW_ACCESS_CHAINS_SPEC_VERSION = 1;
    public const string NV_RAW_ACCESS_CHAINS_EXTENSION_NAME = "VK_NV_raw_access_chains";

    public const int NV_EXTERNAL_COMPUTE_QUEUE_SPEC_VERSION = 1;
    public const string NV_EXTERNAL_COMPUTE_QUEUE_EXTENSION_NAME = "VK_NV_external_compute_queue";

    public const int KHR_SHADER_RELAXED_EXTENDED_INSTRUCTION_SPEC_VERSION = 1;
    public const string KHR_SHADER_RELAXED_EXTENDED_INSTRUCTION_EXTENSION_NAME = "VK_KHR_shader_relaxed_extended_instruction";

    public const int NV_COMMAND_BUFFER_INHERITANCE_SPEC_VERSION = 1;
    public const string NV_COMMAND_BUFFER_INHERITANCE_EXTENSION_NAME = "VK_NV_command_buffer_inheritance";

    public const int KHR_MAINTENANCE_7_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_7_EXTENSION_NAME = "VK_KHR_maintenance7";

    public const int NV_SHADER_ATOMIC_FLOAT16_VECTOR_SPEC_VERSION = 1;
    public const string NV_SHADER_ATOMIC_FLOAT16_VECTOR_EXTENSION_NAME = "VK_NV_shader_atomic_float16_vector";

    public const int EXT_SHADER_REPLICATED_COMPOSITES_SPEC_VERSION = 1;
    public const string EXT_SHADER_REPLICATED_COMPOSITES_EXTENSION_NAME = "VK_EXT_shader_replicated_composites";

    public const int ARM_TENSOR_CONTROLS_SPEC_VERSION = 1;
    public const string ARM_TENSOR_CONTROLS_EXTENSION_NAME = "VK_ARM_tensor_controls";

    public const int EXT_SHADER_FLOAT8_SPEC_VERSION = 1;
    public const string EXT_SHADER_FLOAT8_EXTENSION_NAME = "VK_EXT_shader_float8";

    public const int NV_RAY_TRACING_VALIDATION_SPEC_VERSION = 1;
    public const string NV_RAY_TRACING_VALIDATION_EXTENSION_NAME = "VK_NV_ray_tracing_validation";

    public const int NV_CLUSTER_ACCELERATION_STRUCTURE_SPEC_VERSION = 4;
    public const string NV_CLUSTER_ACCELERATION_STRUCTURE_EXTENSION_NAME = "VK_NV_cluster_acceleration_structure";

    public const int NV_PARTITIONED_ACCELERATION_STRUCTURE_SPEC_VERSION = 1;
    /// <summary>
    /// PARTITIONED_ACCELERATION_STRUCTURE_PARTITION_INDEX_GLOBAL_NV in VkConstants, ~0 or -1, is
    /// the special partition index used with this extension. As an int it must be reinterpreted as
    /// 4294967295 when written to an unsigned 32-bit field.
    /// </summary>
    public const string NV_PARTITIONED_ACCELERATION_STRUCTURE_EXTENSION_NAME = "VK_NV_partitioned_acceleration_structure";

    public const int EXT_DEVICE_GENERATED_COMMANDS_SPEC_VERSION = 1;
    /// <summary>
    /// VK_EXT_device_generated_commands is separate from VK_NV_device_generated_commands and its
    /// compute follow-up above. Their layouts and commands differ, so each needs its own support
    /// check and code path.
    /// </summary>
    public const string EXT_DEVICE_GENERATED_COMMANDS_EXTENSION_NAME = "VK_EXT_device_generated_commands";

    public const int KHR_DEVICE_FAULT_SPEC_VERSION = 1;
    public const string KHR_DEVICE_FAULT_EXTENSION_NAME = "VK_KHR_device_fault";

    public const int KHR_MAINTENANCE_8_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_8_EXTENSION_NAME = "VK_KHR_maintenance8";

    public const int MESA_IMAGE_ALIGNMENT_CONTROL_SPEC_VERSION = 1;
    public const string MESA_IMAGE_ALIGNMENT_CONTROL_EXTENSION_NAME = "VK_MESA_image_alignment_control";

    public const int KHR_SHADER_FMA_SPEC_VERSION = 1;
    public const string KHR_SHADER_FMA_EXTENSION_NAME = "VK_KHR_shader_fma";

    public const int NV_PUSH_CONSTANT_BANK_SPEC_VERSION = 1;
    public const string NV_PUSH_CONSTANT_BANK_EXTENSION_NAME = "VK_NV_push_constant_bank";

    public const int EXT_RAY_TRACING_INVOCATION_REORDER_SPEC_VERSION = 2;
    /// <summary>
    /// The EXT invocation reorder extension here and VK_NV_ray_tracing_invocation_reorder above are
    /// separate strings. A device may report either one, so both have to be checked when either
    /// form is acceptable.
    /// </summary>
    public const string EXT_RAY_TRACING_INVOCATION_REORDER_EXTENSION_NAME = "VK_EXT_ray_tracing_invocation_reorder";

    public const int EXT_DEPTH_CLAMP_CONTROL_SPEC_VERSION = 1;
    public const string EXT_DEPTH_CLAMP_CONTROL_EXTENSION_NAME = "VK_EXT_depth_clamp_control";

    public const int KHR_MAINTENANCE_9_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_9_EXTENSION_NAME = "VK_KHR_maintenance9";

    public const int KHR_VIDEO_MAINTENANCE_2_SPEC_VERSION = 1;
    public const string KHR_VIDEO_MAINTENANCE_2_EXTENSION_NAME = "VK_KHR_video_maintenance2";

    public const int HUAWEI_HDR_VIVID_SPEC_VERSION = 1;
    public const string HUAWEI_HDR_VIVID_EXTENSION_NAME = "VK_HUAWEI_hdr_vivid";

    public const int NV_COOPERATIVE_MATRIX_2_SPEC_VERSION = 1;
    public const string NV_COOPERATIVE_MATRIX_2_EXTENSION_NAME = "VK_NV_cooperative_matrix2";

    public const int ARM_PIPELINE_OPACITY_MICROMAP_SPEC_VERSION = 1;
    public const string ARM_PIPELINE_OPACITY_MICROMAP_EXTENSION_NAME = "VK_ARM_pipeline_opacity_micromap";

    public const int KHR_VIDEO_ENCODE_FEEDBACK_2_SPEC_VERSION = 1;
    public const string KHR_VIDEO_ENCODE_FEEDBACK_2_EXTENSION_NAME = "VK_KHR_video_encode_feedback2";

    public const int IMG_FILTER_LINEAR_2D_SPEC_VERSION = 1;
    public const string IMG_FILTER_LINEAR_2D_EXTENSION_NAME = "VK_IMG_filter_linear_2d";

    public const int EXT_EXTERNAL_MEMORY_METAL_SPEC_VERSION = 1;
    public const string EXT_EXTERNAL_MEMORY_METAL_EXTENSION_NAME = "VK_EXT_external_memory_metal";

    public const int KHR_DEPTH_CLAMP_ZERO_ONE_SPEC_VERSION = 1;
    public const string KHR_DEPTH_CLAMP_ZERO_ONE_EXTENSION_NAME = "VK_KHR_depth_clamp_zero_one";

    public const int ARM_PERFORMANCE_COUNTERS_BY_REGION_SPEC_VERSION = 1;
    public const string ARM_PERFORMANCE_COUNTERS_BY_REGION_EXTENSION_NAME = "VK_ARM_performance_counters_by_region";

    public const int ARM_SHADER_INSTRUMENTATION_SPEC_VERSION = 1;
    public const string ARM_SHADER_INSTRUMENTATION_EXTENSION_NAME = "VK_ARM_shader_instrumentation";

    public const int EXT_VERTEX_ATTRIBUTE_ROBUSTNESS_SPEC_VERSION = 1;
    public const string EXT_VERTEX_ATTRIBUTE_ROBUSTNESS_EXTENSION_NAME = "VK_EXT_vertex_attribute_robustness";

    public const int ARM_FORMAT_PACK_SPEC_VERSION = 1;
    public const string ARM_FORMAT_PACK_EXTENSION_NAME = "VK_ARM_format_pack";

    public const int VALVE_FRAGMENT_DENSITY_MAP_LAYERED_SPEC_VERSION = 1;
    public const string VALVE_FRAGMENT_DENSITY_MAP_LAYERED_EXTENSION_NAME = "VK_VALVE_fragment_density_map_layered";

    public const int KHR_ROBUSTNESS_2_SPEC_VERSION = 1;
    public const string KHR_ROBUSTNESS_2_EXTENSION_NAME = "VK_KHR_robustness2";

    public const int NV_PRESENT_METERING_SPEC_VERSION = 1;
    public const string NV_PRESENT_METERING_EXTENSION_NAME = "VK_NV_present_metering";

    public const int EXT_MULTISAMPLED_RENDER_TO_SWAPCHAIN_SPEC_VERSION = 1;
    public const string EXT_MULTISAMPLED_RENDER_TO_SWAPCHAIN_EXTENSION_NAME = "VK_EXT_multisampled_render_to_swapchain";

    public const int EXT_FRAGMENT_DENSITY_MAP_OFFSET_SPEC_VERSION = 1;
    public const string EXT_FRAGMENT_DENSITY_MAP_OFFSET_EXTENSION_NAME = "VK_EXT_fragment_density_map_offset";

    public const int EXT_ZERO_INITIALIZE_DEVICE_MEMORY_SPEC_VERSION = 1;
    public const string EXT_ZERO_INITIALIZE_DEVICE_MEMORY_EXTENSION_NAME = "VK_EXT_zero_initialize_device_memory";

    public const int KHR_PRESENT_MODE_FIFO_LATEST_READY_SPEC_VERSION = 1;
    public const string KHR_PRESENT_MODE_FIFO_LATEST_READY_EXTENSION_NAME = "VK_KHR_present_mode_fifo_latest_ready";

    public const int KHR_OPACITY_MICROMAP_SPEC_VERSION = 1;
    public const string KHR_OPACITY_MICROMAP_EXTENSION_NAME = "VK_KHR_opacity_micromap";

    public const int EXT_SHADER_64BIT_INDEXING_SPEC_VERSION = 1;
    public const string EXT_SHADER_64BIT_INDEXING_EXTENSION_NAME = "VK_EXT_shader_64bit_indexing";

    public const int EXT_CUSTOM_RESOLVE_SPEC_VERSION = 1;
    public const string EXT_CUSTOM_RESOLVE_EXTENSION_NAME = "VK_EXT_custom_resolve";

    public const int QCOM_DATA_GRAPH_MODEL_SPEC_VERSION = 1;
    /// <summary>
    /// DATA_GRAPH_MODEL_TOOLCHAIN_VERSION_LENGTH_QCOM in VkConstants, 3, is the length of the
    /// toolchain version array used with this extension.
    /// </summary>
    public const string QCOM_DATA_GRAPH_MODEL_EXTENSION_NAME = "VK_QCOM_data_graph_model";

    public const int KHR_MAINTENANCE_10_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_10_EXTENSION_NAME = "VK_KHR_maintenance10";

    public const int ARM_DATA_GRAPH_OPTICAL_FLOW_SPEC_VERSION = 1;
    public const string ARM_DATA_GRAPH_OPTICAL_FLOW_EXTENSION_NAME = "VK_ARM_data_graph_optical_flow";

    public const int EXT_SHADER_LONG_VECTOR_SPEC_VERSION = 1;
    public const string EXT_SHADER_LONG_VECTOR_EXTENSION_NAME = "VK_EXT_shader_long_vector";

    public const int SEC_PIPELINE_CACHE_INCREMENTAL_MODE_SPEC_VERSION = 1;
    public const string SEC_PIPELINE_CACHE_INCREMENTAL_MODE_EXTENSION_NAME = "VK_SEC_pipeline_cache_incremental_mode";

    public const int EXT_SHADER_UNIFORM_BUFFER_UNSIZED_ARRAY_SPEC_VERSION = 1;
    public const string EXT_SHADER_UNIFORM_BUFFER_UNSIZED_ARRAY_EXTENSION_NAME = "VK_EXT_shader_uniform_buffer_unsized_array";

    public const int NV_COMPUTE_OCCUPANCY_PRIORITY_SPEC_VERSION = 1;
    /// <summary>
    /// The three COMPUTE_OCCUPANCY_PRIORITY_*_NV floats in VkConstants, 0.25, 0.5 and 0.75, are the
    /// named priority levels for this extension. They are evenly spaced in steps of 0.25 between 0
    /// and 1.
    /// </summary>
    public const string NV_COMPUTE_OCCUPANCY_PRIORITY_EXTENSION_NAME = "VK_NV_compute_occupancy_priority";

    public const int KHR_MAINTENANCE_11_SPEC_VERSION = 1;
    public const string KHR_MAINTENANCE_11_EXTENSION_NAME = "VK_KHR_maintenance11";

    public const int EXT_SHADER_SUBGROUP_PARTITIONED_SPEC_VERSION = 1;
    /// <summary>
    /// The EXT subgroup partitioned extension here and VK_NV_shader_subgroup_partitioned above are
    /// separate strings, so a driver may report one without the other, and each needs its own
    /// check.
    /// </summary>
    public const string EXT_SHADER_SUBGROUP_PARTITIONED_EXTENSION_NAME = "VK_EXT_shader_subgroup_partitioned";

    public const int KHR_EXTENDED_FLAGS_SPEC_VERSION = 1;
    public const string KHR_EXTENDED_FLAGS_EXTENSION_NAME = "VK_KHR_extended_flags";

    public const int EXT_SHADER_OCP_MICROSCALING_TYPES_SPEC_VERSION = 1;
    public const string EXT_SHADER_OCP_MICROSCALING_TYPES_EXTENSION_NAME = "VK_EXT_shader_ocp_microscaling_types";

    public const int VALVE_SHADER_MIXED_FLOAT_DOT_PRODUCT_SPEC_VERSION = 1;
    public const string VALVE_SHADER_MIXED_FLOAT_DOT_PRODUCT_EXTENSION_NAME = "VK_VALVE_shader_mixed_float_dot_product";

    public const int SEC_THROTTLE_HINT_SPEC_VERSION = 1;
    public const string SEC_THROTTLE_HINT_EXTENSION_NAME = "VK_SEC_throttle_hint";

    public const int ARM_DATA_GRAPH_NEURAL_ACCELERATOR_STATISTICS_SPEC_VERSION = 1;
    public const string ARM_DATA_GRAPH_NEURAL_ACCELERATOR_STATISTICS_EXTENSION_NAME = "VK_ARM_data_graph_neural_accelerator_statistics";

    public const int EXT_PRIMITIVE_RESTART_INDEX_SPEC_VERSION = 1;
    public const string EXT_PRIMITIVE_RESTART_INDEX_EXTENSION_NAME = "VK_EXT_primitive_restart_index";

    public const int NV_COOPERATIVE_MATRIX_DECODE_VECTOR_SPEC_VERSION = 1;
    public const string NV_COOPERATIVE_MATRIX_DECODE_VECTOR_EXTENSION_NAME = "VK_NV_cooperative_matrix_decode_vector";
    #endregion
}
