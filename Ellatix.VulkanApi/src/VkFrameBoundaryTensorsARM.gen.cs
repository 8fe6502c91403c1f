/*
 * Pairs TensorCount at offset 16 with a pointer to VkTensorARM handles at 24, 32 bytes in all. The
 * caller owns that array and must keep it alive. The constructor writes the
 * FrameBoundaryTensorsARM tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFrameBoundaryTensorsARM
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkFrameBoundaryTensorsARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int TensorCount = default;

    [FieldOffset(24)]
    public unsafe VkTensorARM* Tensors;

    public unsafe VkFrameBoundaryTensorsARM()
    {
        Next = default;
        TensorCount = default;
        Tensors = default;
        sType = VkStructureType.FrameBoundaryTensorsARM;
    }
}
