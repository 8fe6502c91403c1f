/*
 * Defines the texture class ids and the colour primaries and transfer functions of a data format
 * descriptor. Many members are aliases that share a value with another member. Switching on a
 * value or converting one to a string therefore sees only one name per number; for example, Bt2020
 * and Bt2100 are both 4.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

public enum ClassId
{
    /// <summary>
    /// Texture1C and Texture2C are the values the handle cast helpers check before wrapping a
    /// pointer as a v1 or v2 handle.
    /// </summary>
    Texture1C = 1,
    Texture2C = 2
}

public enum KhrDfPrimaries
{
    Unspecified = 0,
    Bt709 = 1,
    Srgb = Bt709,
    Bt601Ebu = 2,
    Bt601Smpte = 3,
    Bt2020 = 4,
    Bt2100 = Bt2020,
    Ciexyz = 5,
    Aces = 6,
    Acescc = 7,
    Ntsc1953 = 8,
    Pal525 = 9,
    Displayp3 = 10,
    Adobergb = 11,
    Max = 0xFF
}

public enum KhrDfTransfer
{
    Unspecified = 0,
    Linear = 1,
    Srgb = 2,
    SrgbEotf = Srgb,
    Scrgb = Srgb,
    ScrgbEotf = Srgb,
    Itu = 3,
    ItuOetf = Itu,
    Bt601 = Itu,
    Bt601Oetf = Itu,
    Bt709 = Itu,
    Bt709Oetf = Itu,
    Bt2020 = Itu,
    Bt2020Oetf = Itu,
    Smtpe170M = Itu,
    Smtpe170MOetf = Itu,
    Smtpe170MEotf = Itu,
    Ntsc = 4,
    NtscEotf = Ntsc,
    Slog = 5,
    SlogOetf = Slog,
    Slog2 = 6,
    Slog2Oetf = Slog2,
    Bt1886 = 7,
    Bt1886Eotf = Bt1886,
    HlgOetf = 8,
    HlgEotf = 9,
    PqEotf = 10,
    PqOetf = 11,
    Dcip3 = 12,
    Dcip3Eotf = Dcip3,
    PalOetf = 13,
    Pal625Eotf = 14,
    St240 = 15,
    St240Oetf = St240,
    St240Eotf = St240,
    Acescc = 16,
    AcesccOetf = Acescc,
    Acescct = 17,
    AcescctOetf = Acescct,
    Adobergb = 18,
    AdobergbEotf = Adobergb,
    HlgUnnormalizedOetf = 19,
    Max = 255
}
