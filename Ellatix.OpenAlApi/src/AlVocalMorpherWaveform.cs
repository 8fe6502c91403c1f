namespace Ellatix.OpenAlApi;

/// <summary>
/// Phoneme waveform for the vocal morpher effect.
/// </summary>
public enum AlVocalMorpherWaveform
{
    /// <summary>
    /// Sinusoid waveform.
    /// </summary>
    Sinusoid = 0,

    /// <summary>
    /// Triangle waveform.
    /// </summary>
    Triangle = 1,

    /// <summary>
    /// Sawtooth waveform.
    /// </summary>
    Sawtooth = 2,
}
