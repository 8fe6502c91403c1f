using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 quantization map capabilities.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH264QuantizationMapCapabilitiesKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Supported pixel delta minimum value in quantization map.</summary>
    [FieldOffset(16)]
    public int MinQpDelta;
    /// <summary>Supported pixel delta maximum value in quantization map.</summary>
    [FieldOffset(20)]
    public int MaxQpDelta;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264QuantizationMapCapabilitiesKHR"/> struct.</summary>
    public VkVideoEncodeH264QuantizationMapCapabilitiesKHR()
    {
        Next = null;
        // The reported range is inclusive; a delta of zero lies within it whenever MinQpDelta is
        // at most zero.
        MinQpDelta = 0;
        MaxQpDelta = 0;
        sType = VkStructureType.VideoEncodeH264QuantizationMapCapabilitiesKHR;
    }
}
