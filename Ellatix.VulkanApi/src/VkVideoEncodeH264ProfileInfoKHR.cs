using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying an H.264 encode profile.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH264ProfileInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>H.264 profile.</summary>
    [FieldOffset(16)]
    public StdVideoH264ProfileIdc StdProfileIdc;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264ProfileInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264ProfileInfoKHR()
    {
        Next = null;
        // Defaults to the zero enum value, so pick a profile explicitly before use.
        StdProfileIdc = default;
        sType = VkStructureType.VideoEncodeH264ProfileInfoKHR;
    }
}
