/*
 * Asset that plays up to three referenced sounds as one: start and main sounds start at once, the
 * stop sound is primed paused, and all are wrapped in a CompoundChannelWrapper that releases the
 * stop sound on Stop.
 */
using valdetor.Audio;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

[ModAsset]
public class CompoundSound : SoundBehavior
{
    [XmlElement("StartSound")]
    public SoundReference StartSound;

    [XmlElement("Sound")]
    public SoundReference Sound;

    [XmlElement("StopSound")]
    public SoundReference StopSound;

    public override void Play(valdetor.Audio.SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false)
    {
        IChannel channel_1 = null, channel_2 = null, channel_3 = null;

        // A missing reference or asset leaves its channel null, which the wrapper skips.
        StartSound?.GetAsset()?.Play(spatial, volume, out channel_1, false);
        Sound?.GetAsset()?.Play(spatial, volume, out channel_2, false);
        StopSound?.GetAsset()?.Play(spatial, volume, out channel_3, startPaused: true);

        iChannel = new CompoundChannelWrapper(this, channel_1, channel_2, channel_3);
    }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        StartSound?.OnDataLoad(mod);
        Sound?.OnDataLoad(mod);
        StopSound?.OnDataLoad(mod);
        ClusterSound?.OnDataLoad(mod);
    }

    public override ModLibrary.Gui.TableString.Row ToRow() => ModLibrary.Gui.TableString.Row.Create("CompoundSound", Id);
}
