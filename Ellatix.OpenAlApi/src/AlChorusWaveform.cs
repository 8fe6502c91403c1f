namespace Ellatix.OpenAlApi;

/// <summary>
/// Waveform settings for the chorus and flanger effects.
/// </summary>
/// <remarks>
/// <para>
/// Use these values as arguments for <see cref="Params.AlFlangeri.Waveform"/> or <see cref="Params.AlChorusi.Waveform"/>.
/// </para>
/// </remarks>
public enum AlChorusWaveform
{
    /// <summary>
    /// A sinusoid (sine wave) waveform.
    /// </summary>
    Sinusoid = 0,

    /// <summary>
    /// A triangle waveform.
    /// </summary>
    Triangle = 1,
}
