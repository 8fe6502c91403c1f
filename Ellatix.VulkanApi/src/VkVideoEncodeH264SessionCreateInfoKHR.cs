using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 encode session create information.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH264SessionCreateInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// MaxLevelIdc only takes effect when this is set.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 UseMaxLevelIdc;
    /// <summary>Maximum supported encode level.</summary>
    [FieldOffset(20)]
    public StdVideoH264LevelIdc MaxLevelIdc;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264SessionCreateInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264SessionCreateInfoKHR()
    {
        Next = null;
        UseMaxLevelIdc = default;
        MaxLevelIdc = StdVideoH264LevelIdc._10;
        sType = VkStructureType.VideoEncodeH264SessionCreateInfoKHR;
    }
}
