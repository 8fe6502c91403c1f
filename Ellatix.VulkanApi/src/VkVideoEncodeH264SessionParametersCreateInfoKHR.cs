/*
 * Lays out a 32-byte native structure with two int capacity limits at offsets 16 and 20 and a
 * pointer at 24 to an add-info structure, which the constructor leaves null.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 session parameters.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkVideoEncodeH264SessionParametersCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;


    [FieldOffset(16)]
    public int MaxStdSPSCount;


    /// <summary>
    /// The two ints at 16 and 20 fill one eight-byte slot, so the pointer at 24 stays eight-byte
    /// aligned.
    /// </summary>
    [FieldOffset(20)]
    public int MaxStdPPSCount;
    [NativeTypeName("const VkVideoEncodeH264SessionParametersAddInfoKHR *")]
    [FieldOffset(24)]
    public VkVideoEncodeH264SessionParametersAddInfoKHR* ParametersAddInfo;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264SessionParametersCreateInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264SessionParametersCreateInfoKHR()
    {
        Next = null;
        MaxStdSPSCount = 0;
        MaxStdPPSCount = 0;
        ParametersAddInfo = null;
        sType = VkStructureType.VideoEncodeH264SessionParametersCreateInfoKHR;
    }
}
