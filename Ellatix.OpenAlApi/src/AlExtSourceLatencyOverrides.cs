namespace Ellatix.OpenAlApi;

using System.Runtime.InteropServices;

/// <summary>
/// AL_EXT_source_latency_overrides.
/// </summary>
/// <param name="SampleOffset"><c>AL_SAMPLE_OFFSET_LATENCY_SOFT</c> upper 32-bits are full frames, lower 32-bits are fractional frames.</param>
/// <param name="Latency">nanoseconds.</param>
public readonly record struct AlSampleOffsetLatency(long SampleOffset, long Latency)
{
    /// <summary>
    /// Whole frames.
    /// </summary>
    public int WholeSamples => (int)(SampleOffset >> 32);
}

/// <summary>
/// AL_EXT_source_latency_overrides.
/// </summary>
/// <param name="SampleOffset"><c>AL_SAMPLE_OFFSET_LATENCY_SOFT</c> upper 32-bits are full frames, lower 32-bits are fractional frames.</param>
/// <param name="ClockTime">nanoseconds.</param>
public readonly record struct AlSampleOffsetClock(long SampleOffset, long ClockTime)
{
    /// <summary>
    /// Whole frames.
    /// </summary>
    public int WholeSamples => (int)(SampleOffset >> 32);
}

/// <summary>
/// AL_EXT_source_latency_overrides.
/// </summary>
/// <param name="SecOffset">In seconds.</param>
/// <param name="Latency">In nanoseconds.</param>
public readonly record struct AlSecOffsetLatency(double SecOffset, double Latency);

/// <summary>
/// AL_EXT_source_latency_overrides.
/// </summary>
/// <param name="SecOffset">In seconds.</param>
/// <param name="ClockTime">In nanoseconds.</param>
public readonly record struct AlSecOffsetClock(double SecOffset, double ClockTime);
