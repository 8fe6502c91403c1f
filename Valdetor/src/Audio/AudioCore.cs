/*
 * Declares the audio layer's shared vocabulary: enums for XML-configured sound settings, and
 * interfaces for sound behaviours, playing channels and cluster channels that other channels can
 * subscribe to. A behaviour's Play returns its new IChannel through an out parameter. That channel
 * then carries per-instance volume and pitch multipliers, parameter values, fades, filters and
 * spatial data. SoundRegistry exposes two static, process-wide hooks: a string-to-behaviour lookup
 * delegate and a GameAudio instance, both assigned from outside. The file holds declarations only
 * and no logic.
 */
using System.Xml.Serialization;
using valdetor.util;

namespace valdetor.Audio;

public enum AudioTimeUnit
{
    [XmlEnum(nameof(Ms))]  Ms,
    [XmlEnum(nameof(Pcm))] Pcm
}

public enum ButtonState
{
    [XmlEnum(nameof(None))]     None,
    [XmlEnum(nameof(Pressed))]  Pressed,
    [XmlEnum(nameof(Released))] Released,
    [XmlEnum(nameof(Hovered))]  Hovered
}

/// <summary>
/// None is the default(ChannelGroupType) value. None and Master carry no XmlEnum attribute, so
/// XmlSerializer writes them under their member names.
/// </summary>
public enum ChannelGroupType
{
    None = 0,
    Master,
    [XmlEnum(nameof(Sfx))]   Sfx,
    /// <summary>
    /// Serialized in XML as "UI" rather than the member name Ui, so configs must use that spelling.
    /// </summary>
    [XmlEnum("UI")]          Ui,
    [XmlEnum(nameof(Music))] Music
}

public enum CollectionSelectionRule
{
    None = 0,
    [XmlEnum(nameof(Sequential))] Sequential,
    [XmlEnum(nameof(Random))]     Random,
    [XmlEnum(nameof(Shuffle))]    Shuffle
}

public enum FadeState
{
    None = 0,
    FadingIn,
    FadingOut
}

public interface IAudio
{
    void UpdateAudio();
    double AudibleDistance { get; }
    bool IsAudible();
    void OnIsAudible(bool isAudible);
    void StopAudio(bool immediate);
}

public interface IChannel
{
    ISoundBehavior Sound { get; }

    /// <summary>
    /// A channel can point at one cluster channel; IClusterChannel.Subscribe and UnSubscribe manage
    /// the other side of that link.
    /// </summary>
    IClusterChannel SubscribedClusterSound { get; set; }
    void            Stop(bool       stopImmediate = false);
    void            SetPaused(bool  isPaused);
    void            SetSpatialAudio(SpatialAudio spatial);

    float VolumeMultiplier
    {
        get;
        set;
    }

    float PitchMultiplier
    {
        get;
        set;
    }

    void ApplyParameters();

    void SetParameter(KeyHash idHash, float value);

    void HandleFade(double deltaTime);

    void UpdateVolume();
    void UpdatePitch();

    bool IsPlaying();
    bool IsVirtual();
    bool IsPaused();

    void UpdateLpf();
    void UpdateHpf();
    void DrawDebug();

    SpatialAudio SpatialAudio
    {
        get;
    }
}

public interface IClusterChannel : IChannel
{
    bool IsStopping { get; }
    void UpdateSpatialAudio();

    /// <summary>
    /// The bool result lets a cluster refuse a channel instead of throwing.
    /// </summary>
    bool Subscribe(IChannel    channel);
    void UnSubscribe(IChannel channel);
}

public interface ISoundBehavior
{
    public string Id
    {
        get;
    }

    /// <summary>
    /// The created channel comes back through iChannel, and startPaused lets the caller set it up
    /// before it is heard.
    /// </summary>
    void Play(SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false);
    ISoundBehavior GetClusterSound();
}

public interface ISoundFileData
{
    string ModPath      { get; }
    bool StreamFromDisk { get; }
    bool Loop           { get; }
}

public enum RocketSoundAction
{
    None = 0,

    [XmlEnum(nameof(Off))]
    Off,

    [XmlEnum(nameof(On))]
    On
}

public enum SimSpeedRule
{
    None = 0,
    [XmlEnum(nameof(Ignore))] Ignore,
    [XmlEnum(nameof(All))]    All,
    [XmlEnum(nameof(OnlyLower))]
    OnlyLower,
    [XmlEnum(nameof(OnlyHigher))]
    OnlyHigher
}

public enum SoundGroupBehavior
{
    /// <summary>
    /// Explicit values keep the numeric meaning of each member stable if members are reordered.
    /// </summary>
    [XmlEnum(nameof(Fail))]        Fail        = 0,
    [XmlEnum(nameof(Mute))]        Mute        = 1,
    [XmlEnum(nameof(StealLowest))] StealLowest = 2
}

public enum SoundParameterInputMode
{
    None = 0,

    [XmlEnum(nameof(Direct))]
    Direct,

    [XmlEnum(nameof(Reverse))]
    Reverse
}

public enum SoundParameterType
{
    None = 0,

    [XmlEnum(nameof(Volume))]
    Volume,

    [XmlEnum(nameof(Pitch))]
    Pitch,

    [XmlEnum(nameof(Lpf))]
    Lpf,

    [XmlEnum(nameof(Hpf))]
    Hpf
}

public static class SoundRegistry
{
    /// <summary>
    /// Static and mutable: null until some caller assigns it, so invoking it earlier throws
    /// NullReferenceException.
    /// </summary>
    public static Func<string, ISoundBehavior> LookupBehavior;
    public static GameAudio Audio;
}
