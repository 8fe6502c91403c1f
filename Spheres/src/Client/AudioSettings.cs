using valdetor.Audio;

namespace Spheres.Client;

/// <summary>Volume levels for each bus, handed to the audio engine on request.</summary>
public static class AudioSettings
{
    public static int Master = 80;
    public static int Effects = 100;
    public static int Interface = 80;
    public static int Music = 50;

    /// <summary>Make sure the engine reads these levels, then apply them.</summary>
    public static void Apply()
    {
        GameAudio? audio = SoundRegistry.Audio;
        if (audio is null) return;
        // Only the first call installs the provider; it reads the static fields each time, so
        // later changes to them take effect on the next Apply.
        bool first = audio.VolumeSettingsProvider is null;
        audio.VolumeSettingsProvider ??= () => (Master, Effects, Interface, Music);
        audio.ApplySettings();
        if (first)
            Valdetor.App.Log.Info($"AudioSettings: master bus at {audio.GetChannelGroup(ChannelGroupType.Master).Volume:0.00}");
    }
}
