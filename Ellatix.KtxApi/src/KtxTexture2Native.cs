/*
 * Mirrors the native v2 texture structure with the same shared fields at the same offsets as the
 * base and v1 layouts. These are followed by the Vulkan format, the data format descriptor
 * pointer, the supercompression scheme and the video timing fields. All fields are read-only views
 * into memory owned by native code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.KtxApi;

[SkipLocalsInit]
[StructLayout(LayoutKind.Explicit, Pack = 8)]
public struct KtxTexture2Native
{
    [FieldOffset(0x0)]
    public readonly ClassId ClassId;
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

    [FieldOffset(0x68)]
    public readonly ulong DataSize;
    [FieldOffset(0x70)]
    public readonly unsafe byte* PData;

    /// <summary>
    /// VkFormat occupies 0x78 to 0x7B, and the descriptor pointer starts at 0x80 on an 8-byte
    /// boundary, which leaves four unused bytes in between.
    /// </summary>
    [FieldOffset(0x78)]
    public readonly uint VkFormat;

    [FieldOffset(0x80)]
    public readonly unsafe uint* PDfd;

    [FieldOffset(0x88)]
    public readonly KtxSupercmpScheme SupercompressionScheme;

    /// <summary>
    /// IsVideo is a single byte at 0x8C, so Duration starts at 0x90 on the next 4-byte boundary.
    /// </summary>
    [FieldOffset(0x8C)]
    public readonly Bool8 IsVideo;
    [FieldOffset(0x90)]
    public readonly uint Duration;
    [FieldOffset(0x94)]
    public readonly uint Timescale;
    [FieldOffset(0x98)]
    public readonly uint Loopcount;
}
