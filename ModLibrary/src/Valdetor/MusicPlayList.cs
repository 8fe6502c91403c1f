/*
 * A sound asset whose channel group is set to Music at construction, with an XML LocationId
 * attribute kept as a string.
 */
using System.Xml.Serialization;
using valdetor.Audio;

namespace ModLibrary.Valdetor;

[ModAsset]
public class MusicPlayList : SoundAsset
{
    [XmlAttribute("LocationId")]
    public string AstronomicalParentId = "";

    public MusicPlayList()
    {
        ChannelGroupType = ChannelGroupType.Music;
    }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
    }
}
