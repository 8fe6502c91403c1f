using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying an H.265 encode profile.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH265ProfileInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>H.265 profile.</summary>
    [FieldOffset(16)]
    public StdVideoH265ProfileIdc StdProfileIdc;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265ProfileInfoKHR"/> struct.</summary>
    public VkVideoEncodeH265ProfileInfoKHR()
    {
        Next = null;
        // Defaults to the zero enum value, so pick a profile explicitly before use.
        StdProfileIdc = default;
        sType = VkStructureType.VideoEncodeH265ProfileInfoKHR;
    }
}
