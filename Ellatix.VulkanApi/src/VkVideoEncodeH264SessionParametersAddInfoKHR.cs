using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 session parameters.</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkVideoEncodeH264SessionParametersAddInfoKHR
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
    /// Number of elements in StdSPSs; it must match the length of that array.
    /// </summary>
    [FieldOffset(16)]
    public int StdSPSCount;
    /// <summary>Pointer to H.264 sequence parameter set structures to include in the session parameters object.</summary>
    [NativeTypeName("const StdVideoH264SequenceParameterSet *")]
    [FieldOffset(24)]
    public StdVideoH264SequenceParameterSet* StdSPSs;


    /// <summary>
    /// Number of elements in StdPPSs; it must match the length of that array.
    /// </summary>
    [FieldOffset(32)]
    public int StdPPSCount;
    /// <summary>Pointer to H.264 picture parameter set structures to include in the session parameters object.</summary>
    [NativeTypeName("const StdVideoH264PictureParameterSet *")]
    [FieldOffset(40)]
    public StdVideoH264PictureParameterSet* StdPPSs;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264SessionParametersAddInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264SessionParametersAddInfoKHR()
    {
        Next = null;
        StdSPSCount = 0;
        StdSPSs = null;
        StdPPSCount = 0;
        StdPPSs = null;
        sType = VkStructureType.VideoEncodeH264SessionParametersAddInfoKHR;
    }
}
