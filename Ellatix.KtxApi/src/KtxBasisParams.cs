using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Basis-specific encoding options.
/// </summary>
/// <remarks>
/// Use <see cref="Create"/> or the constructor to get an instance whose <see cref="StructSize"/>
/// field is set to the size of this structure.
/// </remarks>
[StructLayout(LayoutKind.Explicit, Pack = 4)]
public unsafe struct KtxBasisParams
{
    /// <summary>
    /// Size of this structure.
    /// </summary>
    /// <remarks>
    /// Set by the constructor to the size of this structure.
    /// </remarks>
    [FieldOffset(0)]
    public uint StructSize;

    /// <summary>
    /// The three Bool8 fields take bytes 4 to 6, and byte 7 is padding so that ThreadCount starts
    /// on a four-byte boundary at 8.
    /// </summary>
    [FieldOffset(4)] public Bool8 Uastc;
    [FieldOffset(5)] public Bool8 Verbose;
    [FieldOffset(6)] public Bool8 NoSse;
    [FieldOffset(8)] public uint ThreadCount;
    [FieldOffset(12)] public uint CompressionLevel;
    [FieldOffset(16)] public uint QualityLevel;
    [FieldOffset(20)] public uint MaxEndpoints;
    [FieldOffset(24)] public float EndpointRdoThreshold;
    [FieldOffset(28)] public uint MaxSelectors;
    [FieldOffset(32)] public float SelectorRdoThreshold;
    /// <summary>
    /// Four swizzle bytes take offsets 36 to 39, and NormalMap follows straight after at 40.
    /// </summary>
    [FieldOffset(36)] public fixed byte InputSwizzle[4];
    [FieldOffset(40)] public Bool8 NormalMap;
    [FieldOffset(41)] public Bool8 SeparateRgtORgbA;
    [FieldOffset(42)] public Bool8 PreSwizzle;
    [FieldOffset(43)] public Bool8 NoEndpointRdo;
    [FieldOffset(44)] public Bool8 NoSelectorRdo;
    /// <summary>
    /// The offset jumps from 44 to 48, which leaves bytes 45 to 47 as padding so this flag field
    /// starts on a four-byte boundary.
    /// </summary>
    [FieldOffset(48)] public KtxPackUastcFlagBits UastcFlags;
    [FieldOffset(52)] public Bool8 UastcRdo;
    [FieldOffset(56)] public float UastcRdoQualityScalar;
    [FieldOffset(60)] public uint UastcRdoDictSize;
    [FieldOffset(64)] public float UastcRdoMaxSmoothBlockErrorScale;
    [FieldOffset(68)] public float UastcRdoMaxSmoothBlockStdDev;
    [FieldOffset(72)] public Bool8 UastcRdoDontFavorSimplerModes;
    /// <summary>
    /// The last field sits at byte 73, and since Pack is 4 the size that sizeof reports rounds up
    /// to 76.
    /// </summary>
    [FieldOffset(73)] public Bool8 UastcRdoNoMultithreading;

    public KtxBasisParams()
    {
        // The native side checks this size to match the structure, so an instance built with
        // default(KtxBasisParams) has zero here and also misses the UastcFlags value set below.
        StructSize = (uint)sizeof(KtxBasisParams);
        Uastc = default;
        Verbose = default;
        NoSse = default;
        ThreadCount = 0u;
        CompressionLevel = 0u;
        QualityLevel = 0u;
        MaxEndpoints = 0u;
        EndpointRdoThreshold = 0.0f;
        MaxSelectors = 0u;
        SelectorRdoThreshold = 0.0f;
        NormalMap = default;
        SeparateRgtORgbA = default;
        PreSwizzle = default;
        NoEndpointRdo = default;
        NoSelectorRdo = default;
        // This is the only field given a named value that is not simply zero.
        UastcFlags = KtxPackUastcFlagBits.LevelFastest;
        UastcRdo = default;
        UastcRdoQualityScalar = 0.0f;
        UastcRdoDictSize = 0u;
        UastcRdoMaxSmoothBlockErrorScale = 0.0f;
        UastcRdoMaxSmoothBlockStdDev = 0.0f;
        UastcRdoDontFavorSimplerModes = default;
        UastcRdoNoMultithreading = default;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="KtxBasisParams"/> struct with default values.
    /// </summary>
    public static KtxBasisParams Create() => new();
}
