using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Quality levels for the ASTC encoder.
/// </summary>
/// <warning> This enum corresponds exactly with the `KTXPACKASTC_QUALITY_LEVEL_*` defines (including compatibility names). Do not modify this
/// enum without making corresponding updates to the packer.</warning>
public enum KtxPackAstcQualityLevels
{
    Fastest = 0,
    Fast = 10,
    Medium = 60,
    Thorough = 98,
    Exhaustive = 100,

    /// <summary>
    /// The levels are sparse values between 0 and 100 rather than consecutive indexes.
    /// </summary>
    Max = Exhaustive
}
