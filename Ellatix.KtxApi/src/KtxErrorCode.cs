namespace Ellatix.KtxApi;

/// <summary>
/// The values mirror ktx_error_code_e of libktx. SUCCESS and Success name the same value, since
/// callers use both spellings.
/// </summary>
public enum KtxErrorCode
{
    Success = 0,
    SUCCESS = Success,
    FileDataError = 1,
    FileIsPipe = 2,
    FileOpenFailed = 3,
    FileOverflow = 4,
    FileReadError = 5,
    FileSeekError = 6,
    FileUnexpectedEof = 7,
    FileWriteError = 8,
    GlError = 9,
    InvalidOperation = 10,
    InvalidValue = 11,
    NotFound = 12,
    OutOfMemory = 13,
    TranscodeFailed = 14,
    UnknownFileFormat = 15,
    UnsupportedTextureType = 16,
    UnsupportedFeature = 17,
    LibraryNotLinked = 18,
    DecompressLengthError = 19,
    DecompressChecksumError = 20,
}

/// <summary>
/// The target formats of TranscodeBasis; the values mirror ktx_transcode_fmt_e.
/// </summary>
public enum KtxTranscodeFmt
{
    Etc1Rgb = 0,
    Etc2Rgba = 1,
    Bc1Rgb = 2,
    Bc3Rgba = 3,
    Bc4R = 4,
    Bc5Rg = 5,
    Bc7Rgba = 6,
    Pvrtc14Rgb = 8,
    Pvrtc14Rgba = 9,
    Astc4x4Rgba = 10,
    Rgba32 = 13,
    Rgb565 = 14,
    Bgr565 = 15,
    Rgba4444 = 16,
    Pvrtc24Rgb = 18,
    Pvrtc24Rgba = 19,
    Etc2EacR11 = 20,
    Etc2EacRg11 = 21,
    Etc = 22,
    Bc1Or3 = 23,
    NoSelection = 0x7fffffff,
}

/// <summary>
/// The colour model of a data format descriptor; the values mirror khr_df_model_e.
/// </summary>
public enum KhrDfModel
{
    Unspecified = 0,
    Rgbsda = 1,
    Yuvsda = 2,
    Yiqsda = 3,
    Labsda = 4,
    Cmyka = 5,
    Xyzw = 6,
    HsvaAng = 7,
    HslaAng = 8,
    HsvaHex = 9,
    HslaHex = 10,
    Ycgcoa = 11,
    Yccbccrc = 12,
    Ictcp = 13,
    Ciexyz = 14,
    Ciexyy = 15,
    Bc1a = 128,
    Bc2 = 129,
    Bc3 = 130,
    Bc4 = 131,
    Bc5 = 132,
    Bc6h = 133,
    Bc7 = 134,
    Etc1 = 160,
    Etc2 = 161,
    Astc = 162,
    Etc1s = 163,
    Pvrtc = 164,
    Pvrtc2 = 165,
    Uastc = 166,
    Max = 0xFF
}
