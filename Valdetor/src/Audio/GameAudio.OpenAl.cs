using Ellatix.OpenAlApi;
using Valdetor;
using AlDevice = Ellatix.OpenAlApi.Device;

namespace valdetor.Audio;

/// <summary>
/// OpenAL side of the sound system: one device and context, a fixed pool of voices (sources), the
/// volume buses and the channels that are playing. The listener stays at the origin; sounds are
/// placed relative to it (SpatialAudio is in the listener's space), and distance gain is computed
/// here (DistanceGain) instead of by OpenAL.
/// </summary>
public partial class GameAudio
{
    public const int DefaultVoiceCount = 64;

    public readonly AlDevice Device;
    private readonly Context context;
    private readonly AudioVoice[] voices;
    private readonly Dictionary<ChannelGroupType, AudioBus> buses = new();
    private readonly List<IChannel> channels = new();
    private readonly HashSet<AudioSoundGroup> soundGroups = new();

    /// <summary>
    /// Bus volumes in percent (Master, Effects, Interface, Music), read by ApplySettings.
    /// </summary>
    public Func<(int Master, int Effects, int Interface, int Music)>? VolumeSettingsProvider;

    public int TotalVoices => voices.Length;
    public int BusyVoices => voices.Count(v => v.Busy);

    /// <summary>
    /// Opens the default output device. Throws when there is none.
    /// </summary>
    public GameAudio(int voiceCount = DefaultVoiceCount)
    {
        Device = Alc.OpenDevice();
        context = Device.CreateContext();
        context.MakeCurrent();

        var master = new AudioBus(ChannelGroupType.Master, null);
        buses[ChannelGroupType.Master] = master;
        buses[ChannelGroupType.None] = master;
        buses[ChannelGroupType.Sfx] = new AudioBus(ChannelGroupType.Sfx, master);
        buses[ChannelGroupType.Ui] = new AudioBus(ChannelGroupType.Ui, master);
        buses[ChannelGroupType.Music] = new AudioBus(ChannelGroupType.Music, master);

        voices = new AudioVoice[voiceCount];
        for (var i = 0; i < voiceCount; i++)
            voices[i] = new AudioVoice(Device.Efx);

        App.Log.Info($"GameAudio: {Device.Specifier}, {voiceCount} voices");
    }

    public AudioBus GetChannelGroup(ChannelGroupType type) => buses.TryGetValue(type, out var bus) ? bus : buses[ChannelGroupType.Master];

    /// <summary>
    /// Sets the bus volumes from VolumeSettingsProvider (percent); without a provider nothing
    /// changes.
    /// </summary>
    public void ApplySettings()
    {
        if (VolumeSettingsProvider == null)
            return;
        var (master, effects, ui, music) = VolumeSettingsProvider();
        buses[ChannelGroupType.Master].Volume = master / 100f;
        buses[ChannelGroupType.Sfx].Volume = effects / 100f;
        buses[ChannelGroupType.Ui].Volume = ui / 100f;
        buses[ChannelGroupType.Music].Volume = music / 100f;
    }

    /// <summary>
    /// Plays the sound the event names (looked up through SoundRegistry.LookupBehavior); unknown
    /// ids are ignored.
    /// </summary>
    public void PlaySound(SoundEvent soundEvent, SpatialAudio spatial, float volume)
        => PlaySound(soundEvent, spatial, out _, volume, false);

    /// <summary>
    /// Same, handing back the channel (null when nothing plays); startPaused holds it silent until
    /// unpaused.
    /// </summary>
    public void PlaySound(SoundEvent soundEvent, SpatialAudio spatial, out IChannel? channel, float volume, bool startPaused)
    {
        channel = null;
        var sound = SoundRegistry.LookupBehavior?.Invoke(soundEvent.SoundId);
        if (sound == null)
            return;
        sound.Play(spatial, volume, out channel, startPaused);
    }

    /// <summary>
    /// A free voice, or, when all are busy, the one playing the lowest priority below the asked
    /// one, taken from its channel. Null when none can be had.
    /// </summary>
    public AudioVoice? AcquireVoice(int priority)
    {
        foreach (var voice in voices)
        {
            if (!voice.Busy)
                return voice.Take(priority);
        }

        AudioVoice? lowest = null;
        foreach (var voice in voices)
        {
            if (voice.Priority < priority && (lowest == null || voice.Priority < lowest.Priority))
                lowest = voice;
        }
        if (lowest == null)
            return null;

        // The channel lets go of it (ReleaseVoice) when stopped.
        lowest.Owner?.Stop(stopImmediate: true);
        if (lowest.Busy)
            ReleaseVoice(lowest);
        return lowest.Take(priority);
    }

    public void ReleaseVoice(AudioVoice voice) => voice.Release();

    public void Register(AudioSoundGroup soundGroup) => soundGroups.Add(soundGroup);

    public void Register(IChannel channel)
    {
        if (!channels.Contains(channel))
            channels.Add(channel);
    }

    public bool IsStillActive(IChannel channel) => channels.Contains(channel);

    /// <summary>
    /// Gain for a sound at a distance: 1 up to min, then falling off as the inverse distance
    /// clamped model does (min / (min + rolloff * (d - min))), faded out linearly to 0 at max.
    /// </summary>
    public float DistanceGain(float distance, float min, float max)
    {
        if (distance <= min)
            return 1f;
        if (distance >= max)
            return 0f;
        var inverse = min / (min + RolloffFactor * (distance - min));
        var fade = 1f - (distance - min) / (max - min);
        return inverse * fade;
    }

    /// <summary>
    /// Once per frame: fades, volume, pitch and filters of the playing channels are pushed to
    /// their voices, finished channels are dropped, and the music crossfade advances.
    /// </summary>
    public void Update(float dt)
    {
        for (var i = channels.Count - 1; i >= 0; i--)
        {
            var channel = channels[i];
            channel.HandleFade(dt);
            if (!channel.IsPlaying())
            {
                channel.Stop(stopImmediate: true);
                channels.RemoveAt(i);
                continue;
            }
            channel.UpdateVolume();
            channel.UpdatePitch();
            channel.UpdateLpf();
            channel.UpdateHpf();
        }

        foreach (var group in soundGroups)
            group.Update(dt);

        MusicPlayer.Update(dt);
    }

    public void Dispose()
    {
        foreach (var channel in channels)
            channel.Stop(stopImmediate: true);
        channels.Clear();
        foreach (var voice in voices)
            voice.Delete();
        AudioClip.DeleteAll();
        Context.MakeCurrent(null);
        context.Dispose();
        Device.Dispose();
    }
}
