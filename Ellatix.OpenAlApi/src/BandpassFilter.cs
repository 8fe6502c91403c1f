using Ellatix.Numerics;
using System;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A single filter object representing a band-pass filter, passing frequencies in a given range and attenuating those outside.
/// </summary>
public readonly struct BandpassFilter
{
    /// <summary>
    /// The underlying generic filter handle.
    /// </summary>
    public readonly AlFilter Filter;

    /// <summary>
    /// </summary>
    /// <param name="filter"></param>
    public BandpassFilter(AlFilter filter)
    {
        Filter = filter;
    }

    /// <summary>
    /// This unwraps the handle without a native call, so it also works with no current context.
    /// </summary>
    public static implicit operator AlFilter(BandpassFilter filter)
    {
        return filter.Filter;
    }

    public static explicit operator BandpassFilter(AlFilter filter)
    {
        // Casting queries the filter type natively, and throws InvalidCastException for any type
        // other than band-pass.
        if (filter.Type != AlFilterType.Bandpass)
            throw new InvalidCastException($"Filter {filter.Name} has type {filter.Type}, not {nameof(AlFilterType.Bandpass)}.");
        return new BandpassFilter(filter);
    }

    /// <summary>
    /// Deletes the filter object. If the filter is currently applied to a source, the source will have no filter when this call returns.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteFilters".
    /// </remarks>
    public void Delete()
    {
        // Deleting through the wrapper removes the shared filter name; copies of the handle then
        // refer to a deleted name.
        Filter.Delete();
    }

    /// <summary>
    /// The overall gain. Range [0.0f, 1.0f], default 1.0f (0dB) or AL_BANDPASS_DEFAULT_GAIN.
    /// </summary>
    /// <remarks>
    /// Implements "AL_BANDPASS_GAIN".
    /// </remarks>
    public float Gain {
        get => Al.GetFilterf(Filter.Name, AlFilterFloat.BandpassGain);
        // Gains are linear multipliers, where 1.0 is 0 dB; out-of-range values go to the driver
        // unchanged.
        set => Al.PInvoke.Filterf(Filter.Name, AlFilterFloat.BandpassGain, value);
    }

    /// <summary>
    /// The low frequency gain. Range [0.0f, 1.0f], default 1.0f (0dB) or AL_BANDPASS_DEFAULT_GAINLF.
    /// </summary>
    /// <remarks>
    /// Implements "AL_BANDPASS_GAINLF".
    /// </remarks>
    public float GainLf {
        get => Al.GetFilterf(Filter.Name, AlFilterFloat.BandpassGainLow);
        set => Al.PInvoke.Filterf(Filter.Name, AlFilterFloat.BandpassGainLow, value);
    }

    /// <summary>
    /// The high frequency gain. Range [0.0f, 1.0f], default 1.0f (0dB) or AL_BANDPASS_DEFAULT_GAINHF.
    /// </summary>
    /// <remarks>
    /// Implements "AL_BANDPASS_GAINHF".
    /// </remarks>
    public float GainHf {
        get => Al.GetFilterf(Filter.Name, AlFilterFloat.BandpassGainHigh);
        set => Al.PInvoke.Filterf(Filter.Name, AlFilterFloat.BandpassGainHigh, value);
    }
}
