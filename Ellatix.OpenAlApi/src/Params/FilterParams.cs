/*
 * Sets and reads the float parameters of lowpass, highpass and bandpass filters on an AlFilter.
 * Each call forwards the filter's Name and the parameter's int value to Filterf or GetFilterf, and
 * only float parameters are covered.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

public static class FilterParams
{
    // LowpassProperties (2)
    [OverloadResolutionPriority(1)] public static void Set(this AlFilter filter, AlLowpassf param, float value) => Al.PInvoke.Filterf(filter.Name, (int)param, value);
    /// <summary>
    /// Returns what GetFilterf reads for that id; nothing is cached on the AlFilter, so each call
    /// goes to the native side.
    /// </summary>
    public static float Get(this AlFilter filter, AlLowpassf param) => Al.GetFilterf(filter.Name, (int)param);

    // HighpassProperties (2)
    [OverloadResolutionPriority(1)] public static void Set(this AlFilter filter, AlHighpassf param, float value) => Al.PInvoke.Filterf(filter.Name, (int)param, value);
    public static float Get(this AlFilter filter, AlHighpassf param) => Al.GetFilterf(filter.Name, (int)param);

    // BandpassProperties (3)
    [OverloadResolutionPriority(1)] public static void Set(this AlFilter filter, AlBandpassf param, float value) => Al.PInvoke.Filterf(filter.Name, (int)param, value);
    public static float Get(this AlFilter filter, AlBandpassf param) => Al.GetFilterf(filter.Name, (int)param);
}
