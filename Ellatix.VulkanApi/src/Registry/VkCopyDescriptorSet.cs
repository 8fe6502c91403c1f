/*
 * Native 56-byte descriptor copy from one set's binding and array element to another set's,
 * covering DescriptorCount descriptors.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkCopyDescriptorSet
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDescriptorSet SrcSet;
    [FieldOffset(24)] public int SrcBinding;
    [FieldOffset(28)] public int SrcArrayElement;
    [FieldOffset(32)] public VkDescriptorSet DstSet;
    [FieldOffset(40)] public int DstBinding;
    [FieldOffset(44)] public int DstArrayElement;
    /// <summary>
    /// Counts descriptors starting at each array element. The field ends at 52, followed by four
    /// padding bytes up to 56.
    /// </summary>
    [FieldOffset(48)] public int DescriptorCount;

    public VkCopyDescriptorSet()
    {
        sType = VkStructureType.CopyDescriptorSet;
    }
}
