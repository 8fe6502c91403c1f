/*
 * Wraps a general AlFilter in typed structs for highpass and lowpass filters. Each struct holds
 * only the filter handle and forwards property reads to Al.GetFilterf and writes to
 * Al.PInvoke.Filterf, using the filter's Name and a private parameter id. An explicit cast checks
 * the filter's Type before wrapping, while the implicit cast back to AlFilter always succeeds.
 */
using System;

namespace Ellatix.OpenAlApi;

/// <summary>
/// The primary constructor skips the type check that the explicit cast performs.
/// </summary>
public readonly struct HighpassFilter(AlFilter filter) {
    /// <summary>
    /// Both filter structs use ids 1 and 2. The meaning of each id depends on the filter type.
    /// </summary>
    private const int HighpassGain = 1;
    private const int HighpassGainLf = 2;

    public readonly AlFilter Filter = filter;

    public static implicit operator AlFilter(HighpassFilter filter) => filter.Filter;

    /// <summary>
    /// Throws InvalidCastException unless Type is Highpass.
    /// </summary>
    public static explicit operator HighpassFilter(AlFilter filter) {
        if (filter.Type != AlFilterType.Highpass)
            throw new InvalidCastException($"Filter {filter.Name} has type {filter.Type}, not Highpass.");
        return new HighpassFilter(filter);
    }

    public void Delete() => Filter.Delete();

    public float Gain {
        get => Al.GetFilterf(Filter.Name, HighpassGain);
        set => Al.PInvoke.Filterf(Filter.Name, HighpassGain, value);
    }

    public float GainLf {
        get => Al.GetFilterf(Filter.Name, HighpassGainLf);
        set => Al.PInvoke.Filterf(Filter.Name, HighpassGainLf, value);
    }
}

/// <summary>
/// Mirrors HighpassFilter, except that the second parameter is GainHf instead of GainLf.
/// </summary>
public readonly struct LowpassFilter(AlFilter filter) {
    private const int LowpassGain = 1;
    private const int LowpassGainHf = 2;

    public readonly AlFilter Filter = filter;

    public static implicit operator AlFilter(LowpassFilter filter) => filter.Filter;

    /// <summary>
    /// Throws InvalidCastException unless Type is Lowpass.
    /// </summary>
    public static explicit operator LowpassFilter(AlFilter filter) {
        if (filter.Type != AlFilterType.Lowpass)
            throw new InvalidCastException($"Filter {filter.Name} has type {filter.Type}, not Lowpass.");
        return new LowpassFilter(filter);
    }

    public void Delete() => Filter.Delete();

    public float Gain {
        get => Al.GetFilterf(Filter.Name, LowpassGain);
        set => Al.PInvoke.Filterf(Filter.Name, LowpassGain, value);
    }

    public float GainHf {
        get => Al.GetFilterf(Filter.Name, LowpassGainHf);
        set => Al.PInvoke.Filterf(Filter.Name, LowpassGainHf, value);
    }
}
