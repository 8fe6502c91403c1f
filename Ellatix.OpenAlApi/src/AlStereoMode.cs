namespace Ellatix.OpenAlApi;

/// <summary>
/// SOFT_source_spatialize stereo modes.
/// </summary>
public enum AlStereoMode
{
    /// <summary>
    /// Stereo sources are played normally as stereo, and spatialization is handled per-channel.
    /// </summary>
    Normal = 0,

    /// <summary>
    /// Stereo sources are panned to cover the output channels as closely as possible. Set the
    /// width with <see cref="Params.AlSourcef.SuperStereoWidth" />.
    /// </summary>
    SuperStereo = 1,
}
