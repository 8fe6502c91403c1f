using System;
using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Bitfields for packer flags
/// </summary>
/// <warning>
/// This enum corresponds exactly with the `KTXPACKUASTC_*` defines. Do not modify this
/// enum without making corresponding updates to the packer.
/// </warning>
[Flags]
public enum KtxPackUastcFlagBits
{
    LevelFastest = 0,
    LevelFaster = 1,
    LevelDefault = 2,
    LevelSlower = 3,
    LevelVeryslow = 4,

    MaxLevel = LevelVeryslow,
    /// <summary>
    /// The low four bits hold the level as a number from 0 to 4, not as separate flags. Mask with
    /// LevelMask before comparing, and the remaining values are single-bit flags.
    /// </summary>
    LevelMask = 0xf,

    FavorUastcError = 1 << 3,
    FavorBc7Error = 1 << 4,

    Etc1FasterHints = 1 << 6,
    Etc1FastestHints = 1 << 7,
    Etc1DisableFlipAndIndividual = 1 << 8,
}
