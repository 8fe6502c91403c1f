using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.KtxApi;

[Flags]
public enum KtxTranscodeFlagBits
{
    /// <summary>
    /// If present, decode non-pow2 ETC1S or UASTC texture data to the next larger power of 2. Not recommended for most applications, except for some types of authoring tools.
    /// </summary>
    PvrtcDecodeToNextPow2 = 2,

    /// <summary>
    /// Transcode alpha data to opaque formats. Intended for testing.
    /// </summary>
    TranscodeAlphaDataToOpaqueFormats = 4,

    /// <summary>
    /// If present, use the highest quality transcoding method. Currently this only affects how ETC1S textures are transcoded.
    /// </summary>
    HighQuality = 32,
}

/// <summary>
/// Native string lookups for KTX error codes, supercompression schemes and transcode formats
/// </summary>
[SkipLocalsInit]
public static partial class Strings
{
    /// <summary>
    /// The returned pointer is a native string that the caller does not own and must not free.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxErrorString1")]
    public static unsafe partial byte* KtxErrorString(KtxErrorCode error);

    [LibraryImport("Ktx", EntryPoint = "ktxSupercompressionSchemeString1")]
    public static unsafe partial byte* KtxSupercompressionSchemeString(KtxSupercmpScheme scheme);

    [LibraryImport("Ktx", EntryPoint = "ktxTranscodeFormatString1")]
    public static unsafe partial byte* KtxTranscodeFormatString(KtxTranscodeFmt format);
}
