namespace Ellatix.OpenAlApi;

/// <summary>
/// Waveform settings for the ring modulator effect.
/// </summary>
public enum AlRingModulatorWaveform
{
    /// <summary>
    /// Sinusoid waveform.
    /// </summary>
    Sinusoid = 0,

    /// <summary>
    /// Sawtooth waveform.
    /// </summary>
    Sawtooth = 1,

    /// <summary>
    /// Square waveform.
    /// </summary>
    Square = 2,
}
