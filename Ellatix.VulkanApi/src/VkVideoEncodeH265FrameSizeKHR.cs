using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.265 frame sizes.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkVideoEncodeH265FrameSizeKHR
{
    /// <summary>
    /// Byte limits per frame type, stored as three consecutive ints to match the native 12-byte
    /// layout.
    /// </summary>
    [FieldOffset(0)]
    public int FrameISize;
    [FieldOffset(4)]
    public int FramePSize;
    [FieldOffset(8)]
    public int FrameBSize;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265FrameSizeKHR"/> struct.</summary>
    public VkVideoEncodeH265FrameSizeKHR()
    {
        FrameISize = 0;
        FramePSize = 0;
        FrameBSize = 0;
    }
}
