/*
 * Mirrors the native v1 texture structure with explicit offsets, so a pointer to native memory can
 * be read in place. The fields are read-only because native code owns this memory. The fields up
 * to PData sit at the same offsets as in the shared base structure, so a base handle and this
 * struct read the same bytes. The GL format fields follow from 0x78. The ranges 0x4–0x17 and
 * 0x4C–0x67 are skipped and not declared here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.KtxApi;

[SkipLocalsInit]
[StructLayout(LayoutKind.Explicit, Pack = 8)]
public struct KtxTexture1Native
{
    [FieldOffset(0x0)]
    public readonly ClassId ClassId;
    /// <summary>
    /// This is the pointer that GetBlockExtent dereferences to reach FormatSize.
    /// </summary>
    [FieldOffset(0x18)]
    public readonly unsafe KtxTextureProtected* Protected;
    [FieldOffset(0x20)]
    public readonly Bool8 IsArray;
    [FieldOffset(0x21)]
    public readonly Bool8 IsCubemap;
    [FieldOffset(0x22)]
    public readonly Bool8 IsCompressed;
    [FieldOffset(0x23)]
    public readonly Bool8 GenerateMipmaps;
    [FieldOffset(0x24)]
    public readonly uint BaseWidth;
    [FieldOffset(0x28)]
    public readonly uint BaseHeight;
    [FieldOffset(0x2C)]
    public readonly uint BaseDepth;
    [FieldOffset(0x30)]
    public readonly uint NumDimensions;
    [FieldOffset(0x34)]
    public readonly uint NumLevels;
    [FieldOffset(0x38)]
    public readonly uint NumLayers;
    [FieldOffset(0x3C)]
    public readonly uint NumFaces;
    [FieldOffset(0x40)]
    public readonly Orientation Orientation;

    /// <summary>
    /// DataSize and PData describe the whole image buffer; GetImageData adds a per-image offset to
    /// PData.
    /// </summary>
    [FieldOffset(0x68)]
    public readonly ulong DataSize;
    [FieldOffset(0x70)]
    public readonly unsafe byte* PData;

    /// <summary>
    /// GL format
    /// </summary>
    [FieldOffset(0x78)]
    public readonly uint GlFormat;
    /// <summary>
    /// GL internalFormat
    /// </summary>
    [FieldOffset(0x7C)]
    public readonly uint GlInternalformat;
    /// <summary>
    /// GL base internalFormat
    /// </summary>
    [FieldOffset(0x80)]
    public readonly uint GlBaseInternalformat;
    /// <summary>
    /// GL type
    /// </summary>
    [FieldOffset(0x84)]
    public readonly uint GlType;
}
