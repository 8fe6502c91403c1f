namespace Ellatix.OpenAlApi;

/// <summary>
/// Direct output mode.
/// </summary>
public enum AlDirectChannelsMode
{
    /// <summary>
    /// The unmatched channels mix with the reset of the output, responding to the listener
    /// orientation.
    /// </summary>
    Off = 0,

    /// <summary>
    /// The unmatched channels are not played.
    /// </summary>
    DropUnmatched = 1,

    /// <summary>
    /// The unmatched channels are up-mixed or down-mixed as needed to play as closely to their
    /// intended position as possible, without being affected by the listener orientation.
    /// </summary>
    RemixUnmatched = 2,
}
