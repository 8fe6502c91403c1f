/*
 * Sound group asset that, on data load, builds its AudioSoundGroup from its id, max channel count,
 * behavior and mute fade speed. Its reference type is declared here too.
 */
using System.Xml.Serialization;
using valdetor.Audio;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

[ModAsset(elementName: "SoundGroup")]
public class SoundGroupAsset : ModAsset
{
    [XmlAttribute("MuteFadeSpeed")]
    public float MuteFadeSpeed;
    
    [XmlElement("Behavior")]
    public SoundGroupBehaviorData BehaviorData;
    
    [XmlElement("MaxChannels")]
    public IntegerReference MaxChannels;
    
    [XmlIgnore]
    public AudioSoundGroup SoundGroup { get; private set; }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // A missing MaxChannels element becomes 0, and a missing Behavior element becomes the
        // enum's zero value.
        SoundGroup = new AudioSoundGroup(Id, MaxChannels?.Value ?? 0, BehaviorData?.Value ?? 0, MuteFadeSpeed);
    }

    #region Display
    public override TableString.Row ToRow() => TableString.Row.Create(["SoundGroupAsset", Id]);
    #endregion
}

public class SoundGroupReference : AssetReference<SoundGroupAsset>;
