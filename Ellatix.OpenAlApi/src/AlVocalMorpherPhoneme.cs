namespace Ellatix.OpenAlApi;

/// <summary>
/// Phoneme settings for the vocal morpher effect.
/// </summary>
/// <remarks>
/// <para>
/// Use these values as arguments for <see cref="Params.AlVocalMorpheri.PhonemeA"/> or <see cref="Params.AlVocalMorpheri.PhonemeB"/>.
/// </para>
/// </remarks>
public enum AlVocalMorpherPhoneme
{
    /// <summary>
    /// a
    /// </summary>
    A = 0,
    /// <summary>
    /// e
    /// </summary>
    E = 1,
    /// <summary>
    /// i
    /// </summary>
    I = 2,
    /// <summary>
    /// o
    /// </summary>
    O = 3,
    /// <summary>
    /// u
    /// </summary>
    U = 4,
    /// <summary>
    /// aa
    /// </summary>
    Aa = 5,
    /// <summary>
    /// ae
    /// </summary>
    Ae = 6,
    /// <summary>
    /// ah
    /// </summary>
    Ah = 7,
    /// <summary>
    /// ao
    /// </summary>
    Ao = 8,
    /// <summary>
    /// eh
    /// </summary>
    Eh = 9,
    /// <summary>
    /// er
    /// </summary>
    Er = 10,
    /// <summary>
    /// ih
    /// </summary>
    Ih = 11,
    /// <summary>
    /// iy
    /// </summary>
    Iy = 12,
    /// <summary>
    /// uh
    /// </summary>
    Uh = 13,
    /// <summary>
    /// uw
    /// </summary>
    Uw = 14,
    /// <summary>
    /// b
    /// </summary>
    B = 15,
    /// <summary>
    /// d
    /// </summary>
    D = 16,
    /// <summary>
    /// f
    /// </summary>
    F = 17,
    /// <summary>
    /// g
    /// </summary>
    G = 18,
    /// <summary>
    /// j
    /// </summary>
    J = 19,
    /// <summary>
    /// k
    /// </summary>
    K = 20,
    /// <summary>
    /// l
    /// </summary>
    L = 21,
    /// <summary>
    /// m
    /// </summary>
    M = 22,
    /// <summary>
    /// n
    /// </summary>
    N = 23,
    /// <summary>
    /// p
    /// </summary>
    P = 24,
    /// <summary>
    /// r
    /// </summary>
    R = 25,
    /// <summary>
    /// s
    /// </summary>
    S = 26,
    /// <summary>
    /// t
    /// </summary>
    T = 27,
    /// <summary>
    /// v
    /// </summary>
    V = 28,
    /// <summary>
    /// z
    /// </summary>
    Z = 29,
}
