using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying GOP remaining frames to be encoded.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeH265GopRemainingFrameInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Flag to indicate to use the application GOP bits when rate control is enabled.</summary>
    [FieldOffset(16)]
    public Bool32 UseGopRemainingFrames;
    /// <summary>Number of I frame(s) in the application GOP.</summary>
    [FieldOffset(20)]
    public int GopRemainingI;
    /// <summary>Number of P frame(s) in the application GOP.</summary>
    [FieldOffset(24)]
    public int GopRemainingP;
    /// <summary>Number of B frame(s) in the application GOP.</summary>
    [FieldOffset(28)]
    public int GopRemainingB;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265GopRemainingFrameInfoKHR"/> struct.</summary>
    public VkVideoEncodeH265GopRemainingFrameInfoKHR()
    {
        Next = null;
        // While this stays false, the three counts below are ignored.
        UseGopRemainingFrames = default;
        GopRemainingI = 0;
        GopRemainingP = 0;
        GopRemainingB = 0;
        sType = VkStructureType.VideoEncodeH265GopRemainingFrameInfoKHR;
    }
}
