using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Supercompression schemes of KTX2 textures
/// </summary>
public enum KtxSupercmpScheme
{
    /// <summary>
    /// Supercompression is not in use
    /// </summary>
    None = 0, // Do not change.

    /// <summary>
    /// BasisLZ (ETC1S)
    /// </summary> 
    BasisLz = 1,
    /// <summary>
    /// Zstd Block Compression
    /// </summary> 
    Zstd = 2,
    /// <summary>
    /// Zlib Block Compression
    /// </summary> 
    Zlib = 3,

    /// <summary>
    /// Beginning of the range of supercompression schemes defined by The Khronos Group.
    /// </summary>
    BeginRange = None,

    /// <summary>
    /// End of the range of supercompression schemes defined by The Khronos Group.
    /// </summary>
    EndRange = Zlib,

    /// <summary>
    /// Beginning of the range of supercompression schemes reserved for vendor use.
    /// </summary>
    BeginVendorRange = 0x00010000,

    /// <summary>
    /// End of the range of supercompression schemes reserved for vendor use.
    /// </summary>
    EndVendorRange = 0x0001FFFF,

    /// <summary>
    /// Beginning of the range of supercompression schemes reserved for future use.
    /// </summary>
    BeginReserved = 0x00020000,
}
