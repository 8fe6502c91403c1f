namespace valdetor.Audio;

/// <summary>
/// A volume bus (master, effects, interface, music). Effective values include the parent's.
/// </summary>
public class AudioBus(ChannelGroupType type, AudioBus? parent)
{
    public readonly ChannelGroupType Type = type;
    public readonly AudioBus? Parent = parent;

    public float Volume = 1f;
    public bool Paused;

    public float EffectiveVolume => Volume * (Parent?.EffectiveVolume ?? 1f);
    public bool EffectivePaused => Paused || (Parent?.EffectivePaused ?? false);
}
