/*
 * Native 96-byte description for converting a matrix between component types and layouts. It holds
 * source and destination sizes, data addresses, dimensions and strides.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public partial struct VkConvertCooperativeVectorMatrixInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public nuint SrcSize;
    [FieldOffset(24)] public VkDeviceOrHostAddressConstKHR SrcData;
    /// <summary>
    /// A pointer rather than a value, so native code can write a size back through it. The target
    /// must stay valid during the call.
    /// </summary>
    [FieldOffset(32)] public unsafe nuint* DstSize;
    [FieldOffset(40)] public VkDeviceOrHostAddressKHR DstData;
    [FieldOffset(48)] public VkComponentTypeKHR SrcComponentType;
    [FieldOffset(52)] public VkComponentTypeKHR DstComponentType;
    [FieldOffset(56)] public int NumRows;
    [FieldOffset(60)] public int NumColumns;
    /// <summary>
    /// This 4-byte layout at 64 is followed by four padding bytes so the 8-byte stride sits at 72.
    /// The destination pair repeats the pattern at 80 and 88.
    /// </summary>
    [FieldOffset(64)] public VkCooperativeVectorMatrixLayoutNV SrcLayout;
    [FieldOffset(72)] public nuint SrcStride;
    [FieldOffset(80)] public VkCooperativeVectorMatrixLayoutNV DstLayout;
    [FieldOffset(88)] public nuint DstStride;

    public VkConvertCooperativeVectorMatrixInfoNV()
    {
        sType = VkStructureType.ConvertCooperativeVectorMatrixInfoNV;
    }
}
