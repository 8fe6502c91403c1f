using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 session parameters to retrieve.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeH264SessionParametersGetInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Indicates if sequence parameter set parameters should be retrieved.</summary>
    [FieldOffset(16)]
    public Bool32 WriteStdSPS;


    /// <summary>
    /// When true, the PPS chosen by StdPPSId is also written out.
    /// </summary>
    [FieldOffset(20)]
    public Bool32 WriteStdPPS;


    /// <summary>
    /// Chooses the SPS to retrieve; it is only read when WriteStdSPS is true.
    /// </summary>
    [FieldOffset(24)]
    public int StdSPSId;


    /// <summary>
    /// Chooses the PPS to retrieve, together with StdSPSId.
    /// </summary>
    [FieldOffset(28)]
    public int StdPPSId;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264SessionParametersGetInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264SessionParametersGetInfoKHR()
    {
        Next = null;
        WriteStdSPS = default;
        WriteStdPPS = default;
        StdSPSId = 0;
        StdPPSId = 0;
        sType = VkStructureType.VideoEncodeH264SessionParametersGetInfoKHR;
    }
}
