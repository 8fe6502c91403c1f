/*
 * Describes one region of a tensor copy as three arrays of per-dimension values: source offset,
 * destination offset and extent.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorCopyARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkTensorCopyARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorCopyARM;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Each of SrcOffset, DstOffset and Extent must address this many elements; for a 2-D copy it
    /// is 2 and each pointer covers two values.
    /// </summary>
    [FieldOffset(16)] public int DimensionCount = 0;
    [FieldOffset(24)] public nint* SrcOffset = default;
    [FieldOffset(32)] public nint* DstOffset = default;
    [FieldOffset(40)] public nint* Extent = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorCopyARM" />. </summary>
    public VkTensorCopyARM()
    {
    }
    #pragma warning restore CS8618
}
