/*
 * Native record of thirty integer dot-product capability flags, placed after the type tag and
 * chain pointer. The first fifteen cover plain dot products and the next fifteen the
 * accumulating-saturating forms. Each group steps through 8-bit, 4x8-bit packed, 16-, 32- and
 * 64-bit widths, and each width splits into unsigned, signed and mixed signedness. The constructor
 * clears the chain pointer and every flag before writing the tag, so a value made with new starts
 * with all flags zero and the correct tag.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size 136 is 16 header bytes plus 30 flags of 4 bytes: 16 + 120 = 136, a multiple of 8 with no
/// padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public struct VkPhysicalDeviceShaderIntegerDotProductProperties
{
    /// <summary>
    /// The tag sits at offset 0 and the chain pointer starts at 8, so the tag must fit within those
    /// first 8 bytes.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    /// <summary>
    /// Chain pointer to a further native record, or null as the constructor leaves it. Whatever it
    /// points to must stay alive and fixed in memory for as long as the driver may read it.
    /// </summary>
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// First plain dot-product flag. A flag's offset is 16 + 4 × its index, so index 14, the last
    /// plain one, lands at 72.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 IntegerDotProduct8BitUnsignedAccelerated;
    [field: FieldOffset(20)] public Bool32 IntegerDotProduct8BitSignedAccelerated;
    [field: FieldOffset(24)] public Bool32 IntegerDotProduct8BitMixedSignednessAccelerated;
    [field: FieldOffset(28)] public Bool32 IntegerDotProduct4x8BitPackedUnsignedAccelerated;
    [field: FieldOffset(32)] public Bool32 IntegerDotProduct4x8BitPackedSignedAccelerated;
    [field: FieldOffset(36)] public Bool32 IntegerDotProduct4x8BitPackedMixedSignednessAccelerated;
    [field: FieldOffset(40)] public Bool32 IntegerDotProduct16BitUnsignedAccelerated;
    [field: FieldOffset(44)] public Bool32 IntegerDotProduct16BitSignedAccelerated;
    [field: FieldOffset(48)] public Bool32 IntegerDotProduct16BitMixedSignednessAccelerated;
    [field: FieldOffset(52)] public Bool32 IntegerDotProduct32BitUnsignedAccelerated;
    [field: FieldOffset(56)] public Bool32 IntegerDotProduct32BitSignedAccelerated;
    [field: FieldOffset(60)] public Bool32 IntegerDotProduct32BitMixedSignednessAccelerated;
    [field: FieldOffset(64)] public Bool32 IntegerDotProduct64BitUnsignedAccelerated;
    [field: FieldOffset(68)] public Bool32 IntegerDotProduct64BitSignedAccelerated;
    [field: FieldOffset(72)] public Bool32 IntegerDotProduct64BitMixedSignednessAccelerated;
    /// <summary>
    /// The accumulating-saturating group starts at index 15: 16 + 4 × 15 = 76.
    /// </summary>
    [field: FieldOffset(76)] public Bool32 IntegerDotProductAccumulatingSaturating8BitUnsignedAccelerated;
    [field: FieldOffset(80)] public Bool32 IntegerDotProductAccumulatingSaturating8BitSignedAccelerated;
    [field: FieldOffset(84)] public Bool32 IntegerDotProductAccumulatingSaturating8BitMixedSignednessAccelerated;
    [field: FieldOffset(88)] public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedUnsignedAccelerated;
    [field: FieldOffset(92)] public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedSignedAccelerated;
    [field: FieldOffset(96)] public Bool32 IntegerDotProductAccumulatingSaturating4x8BitPackedMixedSignednessAccelerated;
    [field: FieldOffset(100)] public Bool32 IntegerDotProductAccumulatingSaturating16BitUnsignedAccelerated;
    [field: FieldOffset(104)] public Bool32 IntegerDotProductAccumulatingSaturating16BitSignedAccelerated;
    [field: FieldOffset(108)] public Bool32 IntegerDotProductAccumulatingSaturating16BitMixedSignednessAccelerated;
    [field: FieldOffset(112)] public Bool32 IntegerDotProductAccumulatingSaturating32BitUnsignedAccelerated;
    [field: FieldOffset(116)] public Bool32 IntegerDotProductAccumulatingSaturating32BitSignedAccelerated;
    [field: FieldOffset(120)] public Bool32 IntegerDotProductAccumulatingSaturating32BitMixedSignednessAccelerated;
    [field: FieldOffset(124)] public Bool32 IntegerDotProductAccumulatingSaturating64BitUnsignedAccelerated;
    [field: FieldOffset(128)] public Bool32 IntegerDotProductAccumulatingSaturating64BitSignedAccelerated;
    /// <summary>
    /// The last flag, index 29, sits at 16 + 116 = 132 and ends exactly at the declared size of
    /// 136.
    /// </summary>
    [field: FieldOffset(132)] public Bool32 IntegerDotProductAccumulatingSaturating64BitMixedSignednessAccelerated;

    /// <summary>
    /// Parameterless constructor. Default struct values, array elements and default(T) bypass it,
    /// so those carry a zero tag; create instances with new to get the tag.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderIntegerDotProductProperties()
    {
        Next = default;
        IntegerDotProduct8BitUnsignedAccelerated = default;
        IntegerDotProduct8BitSignedAccelerated = default;
        IntegerDotProduct8BitMixedSignednessAccelerated = default;
        IntegerDotProduct4x8BitPackedUnsignedAccelerated = default;
        IntegerDotProduct4x8BitPackedSignedAccelerated = default;
        IntegerDotProduct4x8BitPackedMixedSignednessAccelerated = default;
        IntegerDotProduct16BitUnsignedAccelerated = default;
        IntegerDotProduct16BitSignedAccelerated = default;
        IntegerDotProduct16BitMixedSignednessAccelerated = default;
        IntegerDotProduct32BitUnsignedAccelerated = default;
        IntegerDotProduct32BitSignedAccelerated = default;
        IntegerDotProduct32BitMixedSignednessAccelerated = default;
        IntegerDotProduct64BitUnsignedAccelerated = default;
        IntegerDotProduct64BitSignedAccelerated = default;
        IntegerDotProduct64BitMixedSignednessAccelerated = default;
        IntegerDotProductAccumulatingSaturating8BitUnsignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating8BitSignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating8BitMixedSignednessAccelerated = default;
        IntegerDotProductAccumulatingSaturating4x8BitPackedUnsignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating4x8BitPackedSignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating4x8BitPackedMixedSignednessAccelerated = default;
        IntegerDotProductAccumulatingSaturating16BitUnsignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating16BitSignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating16BitMixedSignednessAccelerated = default;
        IntegerDotProductAccumulatingSaturating32BitUnsignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating32BitSignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating32BitMixedSignednessAccelerated = default;
        IntegerDotProductAccumulatingSaturating64BitUnsignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating64BitSignedAccelerated = default;
        IntegerDotProductAccumulatingSaturating64BitMixedSignednessAccelerated = default;
        // Written last, after the other fields are cleared, and never changed afterwards because
        // the field is readonly.
        sType = VkStructureType.PhysicalDeviceShaderIntegerDotProductProperties;
    }
}
