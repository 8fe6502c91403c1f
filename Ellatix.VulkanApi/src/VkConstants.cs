namespace Ellatix.VulkanApi;

public static partial class VK
{
    #region Constants

    /// <summary>
    /// Maximum size of a physical device name.
    /// </summary>
    public const int MAX_PHYSICAL_DEVICE_NAME_SIZE = 256;

    /// <summary>
    /// Number of bytes in a universally unique device or driver build identifier.
    /// </summary>
    public const int UUID_SIZE = 16;

    /// <summary>
    /// Number of bytes in an locally unique device identifier.
    /// </summary>
    public const int LUID_SIZE = 8;

    /// <summary>
    /// Maximum size of extension and layer names.
    /// </summary>
    public const int MAX_EXTENSION_NAME_SIZE = 256;

    /// <summary>
    /// Maximum size of extension and layer description strings.
    /// </summary>
    public const int MAX_DESCRIPTION_SIZE = 256;

    /// <summary>
    /// Maximum allowed number of physical device memory types.
    /// </summary>
    public const int MAX_MEMORY_TYPES = 32;

    /// <summary>
    /// Maximum allowed number of <see cref="VkMemoryHeap"/> structures.
    /// </summary>
    public const int MAX_MEMORY_HEAPS = 16;

    /// <summary>
    /// Constant <see cref="VkSamplerCreateInfo.maxLod"/> representing no upper bound.
    /// </summary>
    public const float LOD_CLAMP_NONE = 1000f;

    /// <summary>
    /// Constant <see cref="VkImageViewCreateInfo.levelCount"/> indicating all remaining mip levels at and after <see cref="VkImageViewCreateInfo.baseMipLevel"/>.
    /// </summary>
    public const int REMAINING_MIP_LEVELS = (~0);

    /// <summary>
    /// Constant <see cref="VkImageViewCreateInfo.layerCount"/> indicating all remaining array layers at and after <see cref="VkImageViewCreateInfo.baseArrayLayer"/>.
    /// </summary>
    public const int REMAINING_ARRAY_LAYERS = (~0);

    /// <summary>
    /// Constant for a 3D slice count meaning all remaining slices; as a signed int, ~0 is -1, which
    /// has the same bits as the unsigned all-ones sentinel.
    /// </summary>
    public const int REMAINING_3D_SLICES_EXT = (~0);

    /// <summary>
    /// Constant value indicating an unused render pass input or color attachment.
    /// </summary>
    public const int ATTACHMENT_UNUSED = (~0);

    /// <summary>
    /// A one value used to represent a boolean true result from a Vulkan command.
    /// </summary>
    public const int TRUE = 1;

    /// <summary>
    /// A zero value used to represent a boolean false result from a Vulkan command.
    /// </summary>
    public const int FALSE = 0;

    /// <summary>
    /// Sentinel value used to indicate that a queue family is ignored.
    /// </summary>
    public const int QUEUE_FAMILY_IGNORED = (~0);

    /// <summary>
    /// Sentinel value used to indicate that a queue family is external to the VkDevice.
    /// </summary>
    public const int QUEUE_FAMILY_EXTERNAL = (~0 - 1);

    /// <summary>
    /// Sentinel value used to indicate that a queue family is a foreign device.
    /// </summary>
    public const int QUEUE_FAMILY_FOREIGN_EXT = (~0 - 2);

    /// <summary>
    /// Constant <see cref="VkSubpassDependency.srcSubpass"/> or <see cref="VkSubpassDependency.dstSubpass"/> indicating all commands executed before the render pass instance.
    /// </summary>
    public const int SUBPASS_EXTERNAL = (~0);

    /// <summary>
    /// Maximum number of <see cref="VkPhysicalDevice"/> objects that can be grouped together.
    /// </summary>
    public const int MAX_DEVICE_GROUP_SIZE = 32;

    /// <summary>
    /// Maximum size of a driver name.
    /// </summary>
    public const int MAX_DRIVER_NAME_SIZE = 256;

    /// <summary>
    /// Maximum size of a driver info string.
    /// </summary>
    public const int MAX_DRIVER_INFO_SIZE = 256;

    /// <summary>
    /// Use to indicate that a shader stage is unused in a ray tracing shader group.
    /// </summary>
    public const int SHADER_UNUSED_KHR = (~0);

    /// <summary>
    /// Maximum size of a global priority name.
    /// </summary>
    public const int MAX_GLOBAL_PRIORITY_SIZE = 16;

    /// <summary>
    /// Maximum number of bytes in a shader module identifier.
    /// </summary>
    public const int MAX_SHADER_MODULE_IDENTIFIER_SIZE_EXT = 32;

    /// <summary>
    /// Maximum number of bytes in a pipeline binary key.
    /// </summary>
    public const int MAX_PIPELINE_BINARY_KEY_SIZE_KHR = 32;

    /// <summary>
    /// Maximum number of reference frames an AV1 video frame can use.
    /// </summary>
    public const int MAX_VIDEO_AV1_REFERENCES_PER_FRAME_KHR = 7;

    /// <summary>
    /// Maximum number of reference frames a VP9 video frame can use.
    /// </summary>
    public const int MAX_VIDEO_VP9_REFERENCES_PER_FRAME_KHR = 3;

    /// <summary>
    /// Sentinel for an unused shader index; ~0 is -1 as an int, so it compares equal to an unsigned
    /// all-ones value only after a bit-preserving cast.
    /// </summary>
    public const int SHADER_INDEX_UNUSED_AMDX = (~0);

    /// <summary>
    /// Sentinel partition index meaning the global partition; it has the same all-ones bit pattern
    /// as the other ~0 sentinels.
    /// </summary>
    public const int PARTITIONED_ACCELERATION_STRUCTURE_PARTITION_INDEX_GLOBAL_NV = (~0);

    /// <summary>
    /// Byte alignment required for compressed triangle data in this format.
    /// </summary>
    public const int COMPRESSED_TRIANGLE_FORMAT_DGF1_BYTE_ALIGNMENT_AMDX = 128;

    /// <summary>
    /// Byte stride between compressed triangle blocks in this format; it equals the alignment, so
    /// consecutive blocks stay aligned.
    /// </summary>
    public const int COMPRESSED_TRIANGLE_FORMAT_DGF1_BYTE_STRIDE_AMDX = 128;

    /// <summary>
    /// Maximum size of an operation set name.
    /// </summary>
    public const int MAX_PHYSICAL_DEVICE_DATA_GRAPH_OPERATION_SET_NAME_SIZE_ARM = 128;

    /// <summary>
    /// Number of elements in a toolchain version.
    /// </summary>
    public const int DATA_GRAPH_MODEL_TOOLCHAIN_VERSION_LENGTH_QCOM = 3;

    /// <summary>
    /// Low occupancy priority; the three priorities are evenly spaced at 0.25, 0.5 and 0.75.
    /// </summary>
    public const float COMPUTE_OCCUPANCY_PRIORITY_LOW_NV = 0.25f;

    public const float COMPUTE_OCCUPANCY_PRIORITY_NORMAL_NV = 0.5f;

    public const float COMPUTE_OCCUPANCY_PRIORITY_HIGH_NV = 0.75f;

    public const int MAX_DATA_GRAPH_TOSA_NAME_SIZE_ARM = 128;

    public const int MAX_TENSOR_CREATE_INFO_ROLLING_BACKING_WRAP_COUNT_ARM = 4;

    /// <summary>
    /// Size meaning the whole remainder of a buffer or allocation; it is built from ~0, the
    /// all-ones sentinel, not from a real byte count.
    /// </summary>
    public static readonly ByteSize WHOLE_SIZE = ByteSize.Of(~0);

    /// <summary>
    /// The string representation of the Vulkan Khronos validation layers.
    /// </summary>
    public const string LAYER_KHRONOS_VALIDATION = "VK_LAYER_KHRONOS_validation";
    /// <summary>
    /// UTF-8 bytes of the same layer name, for native calls that take byte strings; the u8 literal
    /// has no trailing zero inside the span.
    /// </summary>
    public static ReadOnlySpan<byte> LAYER_KHRONOS_VALIDATION_UTF8 => "VK_LAYER_KHRONOS_validation"u8;

    #endregion
}
