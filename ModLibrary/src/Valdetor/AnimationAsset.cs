/*
 * Describes an animation clip from the XML Animation element and turns it into a runtime skeletal
 * animation when its file is loaded. On load it parses the glTF file at ModPath, extracts the
 * animation at Index, applies compression settings and attaches any listed events. IsLoaded
 * reports success only after that load has assigned Animation.
 */
using System.Xml.Serialization;
using ModLibrary;
using ModLibrary.Valdetor;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

/// <summary>
/// animation from a skeletal mesh
/// </summary>
[ModAsset(null, elementName = "Animation")]
public class AnimationAsset : FileValue
{
    /// <summary>
    /// The element's presence is what enables compression; Tolerance falls back to 0.5 when the
    /// attribute is absent.
    /// </summary>
    public class CompressionInfoValue : ModNode
    {
        [XmlAttribute("Tolerance")]
        public float Tolerance = 0.5f;
    }

    /// <summary>
    /// which animation in the file
    /// </summary>
    [XmlAttribute("Index")]
    public int Index;

    [XmlElement("Compression")]
    public CompressionInfoValue? compressionInfo;

    [XmlElement("Event")]
    public AnimationEventValue[]? Events;

    [XmlIgnore]
    public global::Valdetor.Rendering.SkeletalAnimation? Animation;

    protected override internal void OnAssetFileLoad()
    {
        base.OnAssetFileLoad();
        var loader = new global::Valdetor.Rendering.GltfLoader();
        loader.LoadFile(ModPath);
        
        var cinfo = new global::Valdetor.Rendering.AnimationCompression.CompressionInfo()
        {
            // Without a Compression element compression is off and the tolerance is passed as 0.
            compress = compressionInfo != null,
            tolerance = compressionInfo?.Tolerance ?? 0f
        };

        Animation = loader.Animation.LoadAnimation(Index, cinfo, Id);

        // Events stays null when the XML has no Event elements, so the loop is skipped.
        if (Events != null)
        {
            foreach (var e in Events)
            {
                Animation.AddEvent(e.Time, e.Id);
            }
        }
    }

    public override bool IsLoaded()
    {
        return Animation != null;
    }

    public override TableString.Row ToRow()
    {
        return TableString.Row.Create("AnimationAsset", Id, LocalPath);
    }
}
