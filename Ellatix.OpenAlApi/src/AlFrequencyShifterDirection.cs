namespace Ellatix.OpenAlApi;

/// <summary>
/// Directional mode for the frequency shifter effect.
/// </summary>
public enum AlFrequencyShifterDirection
{
    /// <summary>
    /// Shifts all frequencies downward.
    /// </summary>
    Down = 0,

    /// <summary>
    /// Shifts all frequencies upward.
    /// </summary>
    Up = 1,

    /// <summary>
    /// No frequency shifting on output.
    /// </summary>
    Off = 2,
}
