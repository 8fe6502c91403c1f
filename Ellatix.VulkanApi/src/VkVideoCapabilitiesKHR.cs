using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure encoding capabilities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 336)]
public struct VkVideoCapabilitiesKHR
{
    /// <summary>
    /// This layout uses literal byte offsets rather than slot multiples. StdHeaderVersion at offset
    /// 72 has to fit within the declared 336 bytes, which leaves 264 bytes for it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// Flags sits at offset 16, and MinBitstreamBufferOffsetAlignment starts at offset 24. The
    /// Flags slot is therefore 8 bytes wide.
    /// </summary>
    [FieldOffset(16)] public VkVideoCapabilityFlagsKHR Flags;

    /// <summary>
    /// The minimum bitstream buffer offset alignment supported by vkCmdDecodeVideoKHR for this video profile.
    /// </summary>
    [FieldOffset(24)] public ByteSize64 MinBitstreamBufferOffsetAlignment;

    /// <summary>
    /// The minimum bitstream buffer size alignment supported by vkCmdDecodeVideoKHR for
    /// this video profile.
    /// </summary>
    [FieldOffset(32)] public ByteSize64 MinBitstreamBufferSizeAlignment;

    /// <summary>
    /// The granularity in texels of each coded picture resource.
    /// </summary>
    [FieldOffset(40)] public VkExtent2D PictureAccessGranularity;

    /// <summary>
    /// The minimum coded video frame size supported by vkCmdDecodeVideoKHR for this video profile.
    /// </summary>
    [FieldOffset(48)] public VkExtent2D MinCodedExtent;

    /// <summary>
    /// The maximum coded video frame size supported by vkCmdDecodeVideoKHR for this video profile.
    /// </summary>
    [FieldOffset(56)] public VkExtent2D MaxCodedExtent;

    /// <summary>
    /// The maximum number of video picture resources that can be simultaneously used to store decoded video pictures.
    /// </summary>
    [FieldOffset(64)] public int MaxDpbSlots;

    /// <summary>
    /// The maximum number of active reference pictures that the video decode profile supports.
    /// </summary>
    [FieldOffset(68)] public int MaxActiveReferencePictures;

    /// <summary>
    /// The version of the compression standard's header that is supported for this profile.
    /// </summary>
    [FieldOffset(72)] public VkExtensionProperties StdHeaderVersion;

    /// <summary>
    /// Creates a new instance of the VkVideoCapabilitiesKHR struct.
    /// </summary>
    public unsafe VkVideoCapabilitiesKHR()
    {
        // Flags is set to the named None member rather than default. Every other field is zeroed
        // so that a fresh value is ready to be filled in, and the tag is written last.
        Next = default;
        Flags = VkVideoCapabilityFlagsKHR.None;
        MinBitstreamBufferOffsetAlignment = default;
        MinBitstreamBufferSizeAlignment = default;
        PictureAccessGranularity = default;
        MinCodedExtent = default;
        MaxCodedExtent = default;
        MaxDpbSlots = default;
        MaxActiveReferencePictures = default;
        StdHeaderVersion = default;
        sType = VkStructureType.VideoCapabilitiesKHR;
    }
}
