/*
 * Playable sound definition from mod XML. Each play picks one of its sound files by the selection
 * rule, claims room in an optional sound group, and acquires a voice by priority. It then starts a
 * ChannelWrapper and registers it with the audio system. OnDataLoad resolves the nested references
 * and drops invalid parameters.
 */
using System.Xml.Serialization;
using valdetor.Audio;
using valdetor.util;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

[ModAsset]
public class SoundAsset : SoundBehavior
{
    public const int DEFAULT_PRIORITY = 128;

    [XmlAttribute("SelectionRule")]
    public CollectionSelectionRule SelectionRule = CollectionSelectionRule.Random;

    [XmlAttribute("Priority")]
    public int Priority = DEFAULT_PRIORITY;

    [XmlAttribute("SimSpeed")]
    public SimSpeedRule SimSpeedRule = SimSpeedRule.All;

    [XmlAttribute("Channel")]
    public ChannelGroupType ChannelGroupType = ChannelGroupType.Sfx;

    [XmlElement("SoundFile")]
    public List<SoundFileReference> SoundFiles = [];

    [XmlElement("SpatialSoundData")]
    public SpatialSoundReference SpatialSoundData;

    [XmlElement("SoundGroup")]
    public SoundGroupReference SoundGroup;

    [XmlElement("FadeIn")]
    public FadeData? FadeIn;
    [XmlElement("FadeOut")]
    public FadeData? FadeOut;

    [XmlIgnore]
    private ShuffleBag? _shuffle;

    public bool HasFadeData => FadeIn != null || FadeOut != null;

    [XmlElement("Pitch")]
    public FloatRangeData PitchData = new();

    [XmlElement("Volume")]
    public FloatRangeData VolumeData = new();

    [XmlElement("Param")]
    public List<SoundParameterData> SoundParameters = [];

    /// <summary>
    /// Starts at -1, so the first Sequential pick lands on index 0.
    /// </summary>
    [XmlIgnore]
    private int _lastPlayedIndex = -1;

    public override void Play(SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false)
    {
        // Every early return below leaves the caller with a null channel.
        iChannel = null;
        var audio = SoundRegistry.Audio;
        var sound = GetNextSound();
        if (sound.Clip == null)
            return;

        var soundGroup = SoundGroup?.GetAsset()?.SoundGroup;
        if (soundGroup != null)
        {
            // The group is registered before MakeRoom; if it has no room, no voice is acquired and
            // nothing plays.
            audio.Register(soundGroup);
            if (!soundGroup.MakeRoom())
                return;
        }

        // Voices are handed out by Priority; null means none could be had, so the sound is
        // dropped.
        var voice = audio.AcquireVoice(Priority);
        if (voice == null)
            return;

        var channelWrapper =
            new ChannelWrapper(voice, sound, this, audio.GetChannelGroup(ChannelGroupType), soundGroup);

        // The caller's volume becomes a multiplier on the wrapper, applied before Start.
        channelWrapper.VolumeMultiplier = volume;
        channelWrapper.SetSpatialAudio(spatial);
        channelWrapper.Start(startPaused);

        // Tracked by its group and by the audio system only after it has started.
        soundGroup?.Add(channelWrapper);
        audio.Register(channelWrapper);

        iChannel = channelWrapper;
    }

    protected SoundFileAsset GetNextSound()
    {
        // With one file the rule is skipped, so neither the sequential index nor the shuffle bag
        // advances.
        if (SoundFiles.Count == 1)
            return SoundFiles[0].GetAsset();

        switch (SelectionRule)
        {
            case CollectionSelectionRule.Sequential:
                // Wraps around: with 3 files, successive picks go 0, 1, 2, 0, ...
                _lastPlayedIndex++;
                if (_lastPlayedIndex >= SoundFiles.Count)
                    _lastPlayedIndex = 0;
                return SoundFiles[_lastPlayedIndex].GetAsset();
            case CollectionSelectionRule.Random:
                // The upper bound of Next is exclusive, so every index from 0 to Count-1 can be
                // drawn.
                return SoundFiles[SoundRegistry.Audio.AudioRandom.Next(0, SoundFiles.Count)].GetAsset();
            case CollectionSelectionRule.Shuffle:
                // The bag is built on the first Shuffle pick and reused after that.
                _shuffle ??= ShuffleBag.InitBag(SoundFiles);
                var index = _shuffle.Next(SoundRegistry.Audio.AudioRandom);
                return SoundFiles[index].GetAsset();
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        foreach (var soundFileData in SoundFiles)
            soundFileData.OnDataLoad(mod);

        SoundGroup?.OnDataLoad(mod);
        SpatialSoundData?.OnDataLoad(mod);

        // Discard invalid params before passing it to OnDataLoad, which will throw an exception for invalid type.
        for (var i = SoundParameters.Count - 1; i >= 0; i--)
        {
            var param = SoundParameters[i];
            if (param.IsValid() == false)
            {
                // The loop runs from the end, so RemoveAt never shifts entries that have not been
                // visited yet.
                SoundParameters.RemoveAt(i);
                Log.Error("Discarded Invalid SoundParameter for " + mod.Id);
                continue;
            }

            param.OnDataLoad();
        }

        // ClusterSound comes from SoundBehavior and is resolved last.
        ClusterSound?.OnDataLoad(mod);
    }

    #region Display
    public override TableString.Row ToRow() => TableString.Row.Create(["SoundAsset", Id]);
    #endregion
}
