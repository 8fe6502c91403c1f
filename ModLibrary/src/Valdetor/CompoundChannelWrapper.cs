/*
 * Presents a start, a main and a stop channel as one channel. The stop channel is created paused
 * and stays silent until Stop releases it, so most calls reach all three while pause handling
 * treats the stop channel specially until release. Multiplier setters and update calls fan out to
 * whichever of the three exist, and the wrapper leaves its cluster on Stop.
 */
using valdetor.Audio;


namespace ModLibrary.Valdetor;

public class CompoundChannelWrapper : IChannel
{
    private CompoundSound bj;
    /// <summary>
    /// Set once Stop runs; from then on the stop channel may unpause and its paused state counts.
    /// </summary>
    private bool _stopReleased;
    public readonly ChannelWrapper ChannelStart;
    /// <summary>
    /// Any channel that is not a ChannelWrapper, including null from a missing sound, is stored as
    /// null and skipped everywhere.
    /// </summary>
    public readonly ChannelWrapper Channel;
    public readonly ChannelWrapper ChannelStop;

    /// <summary>
    /// Setting a multiplier overwrites it on every existing sub-channel; the constructors leave the
    /// sub-channels' own values untouched.
    /// </summary>
    private float _volumeMultiplier; public float VolumeMultiplier { get => _volumeMultiplier; set { _volumeMultiplier = value; if (ChannelStart != null) ChannelStart.VolumeMultiplier = value; if (Channel != null) Channel.VolumeMultiplier = value; if (ChannelStop != null) ChannelStop.VolumeMultiplier = value; } }
    private float _pitchMultiplier; public float PitchMultiplier { get => _pitchMultiplier; set { _pitchMultiplier = value; if (ChannelStart != null) ChannelStart.PitchMultiplier = value; if (Channel != null) Channel.PitchMultiplier = value; if (ChannelStop != null) ChannelStop.PitchMultiplier = value; } }

    public CompoundChannelWrapper(CompoundSound compoundSound)
    {
        bj = compoundSound;
        _volumeMultiplier = 1f;
        _pitchMultiplier = 1f;
    }

    public CompoundSound CompoundSound => bj;
    public ISoundBehavior Sound => bj;
    public IClusterChannel SubscribedClusterSound { get; set; }

    public CompoundChannelWrapper(CompoundSound compoundSound, IChannel channelStart, IChannel channel, IChannel channelStop) : this(compoundSound)
    {
        ChannelStart = channelStart as ChannelWrapper;
        Channel = channel as ChannelWrapper;
        ChannelStop = channelStop as ChannelWrapper;
    }

    /// <summary>
    /// The stop channel was started pending, so Unpause lets its tail play as the other two stop;
    /// an immediate stop silences it too.
    /// </summary>
    public void Stop(bool stopImmediate = false)
    {
        ChannelStart?.Stop(stopImmediate);
        Channel?.Stop(stopImmediate);
        _stopReleased = true;
        if (stopImmediate)
            ChannelStop?.Stop(stopImmediate: true);
        else
            ChannelStop?.Unpause();

        SubscribedClusterSound?.UnSubscribe(this);
    }

    /// <summary>
    /// Before release the stop channel receives pauses but never an unpause, so resuming a compound
    /// sound cannot start its tail early.
    /// </summary>
    public void SetPaused(bool isPaused)
    {
        ChannelStart?.SetPaused(isPaused);
        Channel?.SetPaused(isPaused);
        if (isPaused || _stopReleased)
            ChannelStop?.SetPaused(isPaused);
    }

    public SpatialAudio SpatialAudio { get; private set; }
    public void SetSpatialAudio(SpatialAudio spatial)
    {
        SpatialAudio = spatial;

        ChannelStart?.SetSpatialAudio(spatial);
        Channel?.SetSpatialAudio(spatial);
        ChannelStop?.SetSpatialAudio(spatial);
    }

    /// <summary>
    /// Also forwards the value to the subscribed cluster, so a cluster parameter follows its member
    /// channels.
    /// </summary>
    public void SetParameter(valdetor.util.KeyHash idHash, float value)
    {
        ChannelStart?.SetParameter(idHash, value);
        Channel?.SetParameter(idHash, value);
        ChannelStop?.SetParameter(idHash, value);
        ((IChannel)SubscribedClusterSound)?.SetParameter(idHash, value);
    }

    public void ApplyParameters()
    {
        ChannelStart?.ApplyParameters();
        Channel?.ApplyParameters();
        ChannelStop?.ApplyParameters();
    }

    public void HandleFade(double deltaTime)
    {
        ChannelStart?.HandleFade(deltaTime);
        Channel?.HandleFade(deltaTime);
        ChannelStop?.HandleFade(deltaTime);
    }
    public void HandleSimSpeedPitch()
    {
        ChannelStart?.HandleSimSpeedPitch();
        Channel?.HandleSimSpeedPitch();
        ChannelStop?.HandleSimSpeedPitch();
    }
    public void UpdateVolume()
    {
        ChannelStart?.UpdateVolume();
        Channel?.UpdateVolume();
        ChannelStop?.UpdateVolume();
    }
    public void UpdatePitch()
    {
        ChannelStart?.UpdatePitch();
        Channel?.UpdatePitch();
        ChannelStop?.UpdatePitch();
    }
    public void UpdateLpf()
    {
        ChannelStart?.UpdateLpf();
        Channel?.UpdateLpf();
        ChannelStop?.UpdateLpf();
    }
    public void UpdateHpf()
    {
        ChannelStart?.UpdateHpf();
        Channel?.UpdateHpf();
        ChannelStop?.UpdateHpf();
    }

    public void DrawDebug()
    {
    }

    /// <summary>
    /// The stop channel stays pending until release, and pending counts as playing, so while a stop
    /// channel exists this stays true until its tail finishes or is stopped.
    /// </summary>
    public bool IsPlaying()
    {
        if (ChannelStart is not null)
            if (ChannelStart.IsPlaying()) return true;
        if (Channel is not null)
            if (Channel.IsPlaying()) return true;
        if (ChannelStop is not null)
            if (ChannelStop.IsPlaying()) return true;

        return false;
    }

    public bool IsVirtual()
    {
        if (ChannelStart is not null)
            if (ChannelStart.IsVirtual()) return true;
        if (Channel is not null)
            if (Channel.IsVirtual()) return true;
        if (ChannelStop is not null)
            if (ChannelStop.IsVirtual()) return true;

        return false;
    }

    /// <summary>
    /// The stop channel is ignored until release, since before then it is always waiting paused.
    /// </summary>
    public bool IsPaused()
    {
        if (ChannelStart is not null)
            if (ChannelStart.IsPaused()) return true;
        if (Channel is not null)
            if (Channel.IsPaused()) return true;
        if (ChannelStop is not null && _stopReleased)
            if (ChannelStop.IsPaused()) return true;

        return false;
    }
}
