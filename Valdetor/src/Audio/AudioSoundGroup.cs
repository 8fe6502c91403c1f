namespace valdetor.Audio;

/// <summary>
/// Limits how many channels of a group play at once (0 = no limit). When full, a new sound either
/// fails (Fail), plays while the oldest beyond the limit are muted (Mute, fading at muteFadeSpeed
/// per second; 0 mutes at once), or stops the oldest (StealLowest).
/// </summary>
public class AudioSoundGroup(string id, int maxChannels, SoundGroupBehavior behavior, float muteFadeSpeed)
{
    public readonly string Id = id;
    public readonly int MaxChannels = maxChannels;
    public readonly SoundGroupBehavior Behavior = behavior;
    public readonly float MuteFadeSpeed = muteFadeSpeed;

    // Oldest first.
    private readonly List<IChannel> channels = new();
    private readonly Dictionary<IChannel, float> muteLevels = new();

    /// <summary>
    /// Drops finished channels; false when the group is full and its behavior is Fail.
    /// </summary>
    public bool MakeRoom()
    {
        Prune();
        if (MaxChannels <= 0 || channels.Count < MaxChannels)
            return true;

        switch (Behavior)
        {
            case SoundGroupBehavior.Fail:
                return false;
            case SoundGroupBehavior.StealLowest:
                while (channels.Count >= MaxChannels)
                {
                    var oldest = channels[0];
                    channels.RemoveAt(0);
                    muteLevels.Remove(oldest);
                    oldest.Stop(stopImmediate: true);
                }
                return true;
            default:
                return true;
        }
    }

    public void Add(IChannel channel)
    {
        channels.Add(channel);
        muteLevels[channel] = 1f;
    }

    /// <summary>
    /// 1 for the newest MaxChannels channels; under Mute the older ones go to 0.
    /// </summary>
    public float GetMuteLevel(IChannel channel)
        => muteLevels.TryGetValue(channel, out var level) ? level : 1f;

    internal void Update(float dt)
    {
        Prune();
        var audible = MaxChannels <= 0 || Behavior != SoundGroupBehavior.Mute ? channels.Count : MaxChannels;
        for (var i = 0; i < channels.Count; i++)
        {
            var target = i >= channels.Count - audible ? 1f : 0f;
            var level = muteLevels[channels[i]];
            level = MuteFadeSpeed <= 0 ? target : MoveTowards(level, target, MuteFadeSpeed * dt);
            muteLevels[channels[i]] = level;
        }
    }

    private void Prune()
    {
        for (var i = channels.Count - 1; i >= 0; i--)
        {
            if (channels[i].IsPlaying())
                continue;
            muteLevels.Remove(channels[i]);
            channels.RemoveAt(i);
        }
    }

    private static float MoveTowards(float value, float target, float step)
        => value < target ? Math.Min(value + step, target) : Math.Max(value - step, target);
}
