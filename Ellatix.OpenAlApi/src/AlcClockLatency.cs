namespace Ellatix.OpenAlApi;

/// <summary>
/// ALC_SOFT_device_clock device-clock sample.
/// </summary>
public readonly record struct AlcClockLatency(long ClockTime, long Latency);
