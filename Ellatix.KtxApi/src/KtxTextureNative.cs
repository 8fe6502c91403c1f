using System.Numerics;
using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.KtxApi;

/// <summary>
/// The ktx library handlers directly access the members of some structures defined
/// below that have "protected" in their names. This does not mean access to these
/// members is protected in the C sense.
/// <para/>
/// The key word "protected" was used to alert developers to the fact that they
/// should not access members directly. Instead use the accessors provided.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 8)]
[SkipLocalsInit]
public struct KtxTextureNative
{
    /// <summary>
    /// This is the common prefix shared by the v1 and v2 layouts. The class-specific tails are read
    /// through KtxTexture1Native or KtxTexture2Native after checking ClassId.
    /// </summary>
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
}

/// <summary>
/// Three 4-byte enums hold the orientation, 12 bytes in total, starting at 0x40 in the texture
/// structs.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 4)]
public struct Orientation
{
    [FieldOffset(0x0)]
    public readonly OrientationX X;
    [FieldOffset(0x4)]
    public readonly OrientationY Y;
    [FieldOffset(0x8)]
    public readonly OrientationZ Z;
}

public enum OrientationX
{
    /// <summary>
    /// The values are the ASCII character codes, so they must stay characters and not ordinals.
    /// </summary>
    OrientXLeft = 'l',
    OrientXRight = 'r'
}

public enum OrientationY
{
    OrientYUp = 'u',
    OrientYDown = 'd'
}

public enum OrientationZ
{
    OrientZIn = 'i',
    OrientZOut = 'o'
}
