/*
 * Mirrors the Vulkan 1.3 physical-device properties structure in a 216-byte explicit layout. It
 * holds a type tag and Next chain pointer, subgroup and inline-uniform-block limits as ints,
 * thirty Bool32 integer-dot-product flags, and texel-buffer alignments plus a maximum buffer size
 * as ByteSize64 values. Native code writes the device's values into a struct whose tag must
 * already be set, which is what the constructor guarantees; it starts every other field at zero,
 * None or default. Wherever a ByteSize64 follows a 4-byte field, a padding gap appears, so offsets
 * are not a plain running sum of field sizes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// 216 is the offset of MaxBufferSize (208) plus its 8 bytes, so there is no tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 216)]
public struct VkPhysicalDeviceVulkan13Properties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int MinSubgroupSize;

    [FieldOffset(20)]
    public int MaxSubgroupSize;

    [FieldOffset(24)]
    public int MaxComputeWorkgroupSubgroups;

    /// <summary>
    /// Shader-stage bit flags occupy the 4-byte slot at 28, between the subgroup ints and the
    /// inline-uniform-block limits.
    /// </summary>
    [FieldOffset(28)]
    public VkShaderStageFlags RequiredSubgroupSizeStages;

    /// <summary>
    /// Six inline-uniform-block ints follow, from 32 through 52. The block-size limit comes first
    /// and the total-size limit last.
    /// </summary>
    [FieldOffset(32)]
    public int MaxInlineUniformBlockSize;

    [FieldOffset(36)]
    public int MaxPerStageDescriptorInlineUniformBlocks;

    [FieldOffset(40)]
    public int MaxPerStageDescriptorUpdateAfterBindInlineUniformBlocks;

    [FieldOffset(44)]
    public int MaxDescriptorSetInlineUniformBlocks;

    [FieldOffset(48)]
    public int MaxDescriptorSetUpdateAfterBindInlineUniformBlocks;

    [FieldOffset(52)]
    public int MaxInlineUniformTotalSize;

    /// <summary>
    /// First group of fifteen flags, 56 through 112. It covers five operand shapes (8-bit, 4x8-bit
    /// packed, 16-, 32- and 64-bit), each with Unsigned, Signed and MixedSignedness flags. Each
    /// shape therefore takes 12 bytes: 8-bit sits at 56, 60 and 64, and packed 4x8-bit starts at
    /// 68.
    /// </summary>
    [FieldOffset(56)]
    public Bool32 IntegerDotProduct8BitUnsignedAccelerated;

    [FieldOffset(60)]
    public Bool32 IntegerDotProduct8BitSignedAccelerated;

    [FieldOffset(64)]
    public Bool32 IntegerDotProduct8BitMixedSignednessAccelerated;

    [FieldOffset(68)]
    public Bool32 IntegerDotProduct4x8BitPackedUnsignedAccelerated;

    [FieldOffset(72)]
    public Bool32 IntegerDotProduct4x8BitPackedSignedAccelerated;

    [FieldOffset(76)]
    public Bool32 IntegerDotProduct4x8BitPackedMixedSignednessAccelerated;

    [FieldOffset(80)]
    public Bool32 IntegerDotProduct16BitUnsignedAccelerated;

    [FieldOffset(84)]
    public Bool32 IntegerDotProduct16BitSignedAccelerated;

    [FieldOffset(88)]
    public Bool32 IntegerDotProduct16BitMixedSignednessAccelerated;

    [FieldOffset(92)]
    public Bool32 IntegerDotProduct32BitUnsignedAccelerated;

    [FieldOffset(96)]
    public Bool32 IntegerDotProduct32BitSignedAccelerated;

    [FieldOffset(100)]
    public Bool32 IntegerDotProduct32BitMixedSignednessAccelerated;

    [FieldOffset(104)]
    public Bool32 IntegerDotProduct64BitUnsignedAccelerated;

    [FieldOffset(108)]
    public Bool32 IntegerDotProduct64BitSignedAccelerated;

    [FieldOffset(112)]
    public Bool32 IntegerDotProduct64BitMixedSignednessAccelerated;

    /// <summary>
    /// The second group of fifteen, 116 through 172, repeats the same shape-by-signedness order for
    /// the accumulating saturating forms. Each flag therefore sits exactly 60 bytes after its
    /// counterpart above, e.g. 56 maps to 116 and 112 maps to 172.
    /// </summary>
    [FieldOffset(116)]
    public Bool32 IntegerDotProductAccumulatingSaturating8BitUnsignedAccelerated;

    [FieldOffset(120)]
    public Bool32 IntegerDotProductAccumulatingSaturating8BitSignedAccelerated;

    [FieldOffset(124)]
    public Bool32 IntegerDotProductAccumulatingSaturating8BitMixedSignednessAccelerated;

    [FieldOffset(128)]
    public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedUnsignedAccelerated;

    [FieldOffset(132)]
    public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedSignedAccelerated;

    [FieldOffset(136)]
    public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedMixedSignednessAccelerated;

    [FieldOffset(140)]
    public Bool32 IntegerDotProductAccumulatingSaturating16BitUnsignedAccelerated;

    [FieldOffset(144)]
    public Bool32 IntegerDotProductAccumulatingSaturating16BitSignedAccelerated;

    [FieldOffset(148)]
    public Bool32 IntegerDotProductAccumulatingSaturating16BitMixedSignednessAccelerated;

    [FieldOffset(152)]
    public Bool32 IntegerDotProductAccumulatingSaturating32BitUnsignedAccelerated;

    [FieldOffset(156)]
    public Bool32 IntegerDotProductAccumulatingSaturating32BitSignedAccelerated;

    [FieldOffset(160)]
    public Bool32 IntegerDotProductAccumulatingSaturating32BitMixedSignednessAccelerated;

    [FieldOffset(164)]
    public Bool32 IntegerDotProductAccumulatingSaturating64BitUnsignedAccelerated;

    [FieldOffset(168)]
    public Bool32 IntegerDotProductAccumulatingSaturating64BitSignedAccelerated;

    [FieldOffset(172)]
    public Bool32 IntegerDotProductAccumulatingSaturating64BitMixedSignednessAccelerated;

    /// <summary>
    /// This ByteSize64 occupies 8 bytes, from 176 up to 184.
    /// </summary>
    [FieldOffset(176)]
    public ByteSize64 StorageTexelBufferOffsetAlignmentBytes;

    [FieldOffset(184)]
    public Bool32 StorageTexelBufferOffsetSingleTexelAlignment;

    /// <summary>
    /// The Bool32 before this field ends at 188, but this ByteSize64 starts at 192 so that it falls
    /// on an 8-byte boundary. The same 4-byte gap recurs after the flag at 200: it ends at 204, and
    /// MaxBufferSize starts at 208.
    /// </summary>
    [FieldOffset(192)]
    public ByteSize64 UniformTexelBufferOffsetAlignmentBytes;

    [FieldOffset(200)]
    public Bool32 UniformTexelBufferOffsetSingleTexelAlignment;

    [FieldOffset(208)]
    public ByteSize64 MaxBufferSize;

    /// <summary>
    /// Creates a new VkPhysicalDeviceVulkan13Properties.
    /// </summary>
    public unsafe VkPhysicalDeviceVulkan13Properties()
    {
        // Runs only for new(); default(...) and array elements skip it and leave sType at its zero
        // value. Next starts null, so the chain is empty.
        this.Next = default(void*);
        this.MinSubgroupSize = 0;
        this.MaxSubgroupSize = 0;
        this.MaxComputeWorkgroupSubgroups = 0;
        this.RequiredSubgroupSizeStages = VkShaderStageFlags.None;
        this.MaxInlineUniformBlockSize = 0;
        this.MaxPerStageDescriptorInlineUniformBlocks = 0;
        this.MaxPerStageDescriptorUpdateAfterBindInlineUniformBlocks = 0;
        this.MaxDescriptorSetInlineUniformBlocks = 0;
        this.MaxDescriptorSetUpdateAfterBindInlineUniformBlocks = 0;
        this.MaxInlineUniformTotalSize = 0;
        this.IntegerDotProduct8BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProduct8BitSignedAccelerated = default(Bool32);
        this.IntegerDotProduct8BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProduct4x8BitPackedUnsignedAccelerated = default(Bool32);
        this.IntegerDotProduct4x8BitPackedSignedAccelerated = default(Bool32);
        this.IntegerDotProduct4x8BitPackedMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProduct16BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProduct16BitSignedAccelerated = default(Bool32);
        this.IntegerDotProduct16BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProduct32BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProduct32BitSignedAccelerated = default(Bool32);
        this.IntegerDotProduct32BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProduct64BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProduct64BitSignedAccelerated = default(Bool32);
        this.IntegerDotProduct64BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating8BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating8BitSignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating8BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating4x8BitPackedUnsignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating4x8BitPackedSignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating4x8BitPackedMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating16BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating16BitSignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating16BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating32BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating32BitSignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating32BitMixedSignednessAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating64BitUnsignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating64BitSignedAccelerated = default(Bool32);
        this.IntegerDotProductAccumulatingSaturating64BitMixedSignednessAccelerated = default(Bool32);
        this.StorageTexelBufferOffsetAlignmentBytes = default(ByteSize64);
        this.StorageTexelBufferOffsetSingleTexelAlignment = default(Bool32);
        this.UniformTexelBufferOffsetAlignmentBytes = default(ByteSize64);
        this.UniformTexelBufferOffsetSingleTexelAlignment = default(Bool32);
        this.MaxBufferSize = default(ByteSize64);
        // Writing the tag is the one assignment that does not leave a field at zero, None or
        // default. Native code relies on it to recognise the struct.
        this.sType = VkStructureType.PhysicalDeviceVulkan13Properties;
    }
}
