using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 QP.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkVideoEncodeH264QpKHR
{
    /// <summary>Specifies QP for I frame.</summary>
    [FieldOffset(0)]
    public int QpI;
    /// <summary>Specifies QP for P frame.</summary>
    [FieldOffset(4)]
    public int QpP;
    /// <summary>Specifies QP for B frame.</summary>
    [FieldOffset(8)]
    public int QpB;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264QpKHR"/> struct.</summary>
    public VkVideoEncodeH264QpKHR()
    {
        // These three QP values apply to I, P and B frames in that order, matching native offsets
        // 0, 4 and 8.
        QpI = 0;
        QpP = 0;
        QpB = 0;
    }
}
