using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.KtxApi;

public enum KtxTextureCreateStorageEnum
{
    /// <summary>
    /// Do not allocate storage
    /// </summary>
    TextureCreateNoStorage = 0,
    /// <summary>
    /// Allocate storage
    /// </summary>
    TextureCreateAllocStorage = 1,
}

[Flags]
public enum KtxTextureCreateFlagBits
{
    NoFlags = 0,

    /// <summary>
    /// Load image contents
    /// </summary>
    LoadImageDataBit = 1 << 0,

    /// <summary>
    /// Keep key/value data in raw form: do not convert byte ordering to native.
    /// </summary>
    RawKvdataBit = 1 << 1,

    /// <summary>
    /// Do not parse key/value data at all.
    /// </summary>
    SkipKvdataBit = 1 << 2,

    /// <summary>
    /// Check if the texture contains glTF+basisu
    /// </summary>
    CheckGltfBasisuBit = 1 << 3,
}

/// <summary>
/// The layout must match the native create-info struct, with the pointer at 0x08 aligned to 8
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 8)]
[SkipLocalsInit]
public struct KtxTextureCreateInfo
{
    [FieldOffset(0x00)]
    public uint GlInternalformat;
    /// <summary>
    /// Vulkan format
    /// </summary>
    [FieldOffset(0x04)]
    public uint VkFormat;
    /// <summary>
    /// Data format descriptor, if any
    /// </summary>
    [FieldOffset(0x08)]
    public unsafe uint* PDfd;

    [FieldOffset(0x10)]
    public uint BaseWidth;
    [FieldOffset(0x14)]
    public uint BaseHeight;
    [FieldOffset(0x18)]
    public uint BaseDepth;
    [FieldOffset(0x1C)]
    public uint NumDimensions;
    [FieldOffset(0x20)]
    public uint NumLevels;
    [FieldOffset(0x24)]
    public uint NumLayers;
    [FieldOffset(0x28)]
    public uint NumFaces;
    /// <summary>
    /// These two one-byte flags are packed together right after NumFaces at 0x2C and 0x2D.
    /// </summary>
    [FieldOffset(0x2C)]
    public Bool8 IsArray;
    [FieldOffset(0x2D)]
    public Bool8 GenerateMipmaps;
}
