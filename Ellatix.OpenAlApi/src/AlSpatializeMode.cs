namespace Ellatix.OpenAlApi;

/// <summary>
/// Spatialization behavior mode.
/// </summary>
public enum AlSpatializeMode
{
    /// <summary>
    /// Spatialization is turned off and the source plays at normal volume.
    /// </summary>
    Off = 0,

    /// <summary>
    /// Spatialization is turned on and the source is spatialized if possible.
    /// </summary>
    On = 1,

    /// <summary>
    /// Spatialization is automatically decided depending on channel configuration and source
    /// channel count.
    /// </summary>
    Auto = 2,
}
