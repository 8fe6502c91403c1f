using Ellatix.Numerics;
using Ellatix.OpenAlApi;

namespace valdetor.Audio;

/// <summary>
/// One OpenAL source of GameAudio's pool, lent to one channel at a time (Owner). Its position is
/// relative to the listener; distance gain is applied by the channel, so OpenAL's own rolloff is
/// off. A band-pass filter on the direct path carries the channel's low- and high-frequency gains.
/// </summary>
public class AudioVoice
{
    public readonly AlSource Source;
    private readonly BandpassFilter filter;

    /// <summary>The channel that holds this voice, null while free.</summary>
    public IChannel? Owner;
    public int Priority { get; private set; }
    public bool Busy { get; private set; }

    public unsafe AudioVoice(Efx efx)
    {
        uint name;
        Al.PInvoke.GenSources(1, &name);
        Al.ThrowIfError();
        Source = new AlSource(name);
        Source.SourceRelative = true;
        Source.RolloffFactor = 0f;
        filter = efx.CreateBandpass();
        filter.Gain = 1f;
    }

    internal AudioVoice Take(int priority)
    {
        Busy = true;
        Priority = priority;
        Owner = null;
        Source.Gain = 1f;
        Source.Pitch = 1f;
        Set3d(float3.Zero, float3.Zero, 1f);
        SetFilter(1f, 1f);
        return this;
    }

    internal void Release()
    {
        Source.Stop();
        Source.Buffer = AlBuffer.Null;
        Owner = null;
        Busy = false;
    }

    /// <summary>Flat: at the listener, no panning.</summary>
    public void Set2d()
    {
        Source.Position = float3.Zero;
        Source.Velocity = float3.Zero;
    }

    /// <summary>
    /// Listener-relative position and velocity; level3d (0..1) blends between flat (0) and fully
    /// placed (1) by moving the sound toward the listener.
    /// </summary>
    public void Set3d(float3 position, float3 velocity, float level3d)
    {
        Source.Position = position * level3d;
        Source.Velocity = velocity * level3d;
    }

    /// <summary>Low- and high-frequency gains of the direct path (1 = unfiltered).</summary>
    public void SetFilter(float gainLf, float gainHf)
    {
        filter.GainLf = Math.Clamp(gainLf, 0f, 1f);
        filter.GainHf = Math.Clamp(gainHf, 0f, 1f);
        // The source copies the filter's settings when it is attached, so it is attached again.
        Source.DirectFilter = filter;
    }

    internal void Delete()
    {
        Source.Stop();
        Source.Delete();
        filter.Delete();
    }
}
