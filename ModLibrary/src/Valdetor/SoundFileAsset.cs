/*
 * A single audio file: loading checks that it exists, loads the clip, warns when a multi-channel
 * file is not flagged 2D, marks itself loaded and clamps Volume to 0..2.
 */
using System.Xml.Serialization;
using valdetor.Audio;

namespace ModLibrary.Valdetor;

[ModAsset(elementName: "SoundFile")]
public class SoundFileAsset : FileValue, ISoundFileData
{
    private const float MIN_VOLUME = 0f;
    private const float MAX_VOLUME = 2f;

    [XmlIgnore]
    private bool _loaded;

    [XmlAttribute("StreamFromDisk")]
    public bool StreamFromDisk { get; set; }

    [XmlAttribute("Loop")]
    public bool Loop { get; set; }

    [XmlAttribute("TwoD")]
    public bool IsTwoD;

    [XmlIgnore]
    public AudioClip? Clip { get; private set; }

    [XmlElement("SyncPoint")]
    public List<AudioSyncPointData> SyncPoints = [];

    [XmlAttribute("Volume")]
    public float Volume = 1;

    /// <summary>
    /// True only after OnAssetFileLoad has run to the end.
    /// </summary>
    public override bool IsLoaded() => _loaded;

    protected internal override void OnAssetFileLoad()
    {
        // Throwing here leaves _loaded false and Clip unchanged.
        if (!File.Exists(ModPath))
            throw new FileNotFoundException($"Sound file does not exist at '{ModPath}'");

        Clip = AudioClip.Load(ModPath);
        if (!IsTwoD && Clip.Channels > 1)
            Log.Warning($"Sound file '{LocalPath}' is stereo, so it can't be placed in 3D; it will play as 2D");

        _loaded = true;
        // Clamped after loading; for example 3.5 becomes 2 and -1 becomes 0.
        Volume = float.Clamp(Volume, MIN_VOLUME, MAX_VOLUME);
    }

    /// <summary>True if this file plays as 2D: flagged so, or its clip has more than one channel.</summary>
    public bool PlaysTwoD => IsTwoD || (Clip?.Channels > 1);
}
