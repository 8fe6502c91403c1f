using System.Runtime.InteropServices;
using Ellatix.OpenAlApi;
using valdetor.Audio;
using valdetor.util;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// GameAudio on OpenAL Soft's null backend (no sound card needed): voices, buses, sound groups,
/// distance gain and WAV clips.
/// </summary>
[Collection("openal")]
public partial class GameAudioTests : IDisposable
{
    [LibraryImport("libc", StringMarshalling = StringMarshalling.Utf8)]
    private static partial int setenv(string name, string value, int overwrite);

    private readonly GameAudio audio;

    public GameAudioTests()
    {
        setenv("ALSOFT_DRIVERS", "null", 1);
        audio = new GameAudio(voiceCount: 4);
    }

    public void Dispose() => audio.Dispose();

    /// <summary>A channel that holds a voice until stopped, like the mod library's channels.</summary>
    private sealed class TestChannel(GameAudio audio, AudioVoice? voice) : IChannel
    {
        public AudioVoice? Voice = voice;
        public bool Playing = true;
        public int StopCount;

        public void Stop(bool stopImmediate = false)
        {
            StopCount++;
            Playing = false;
            if (Voice is { } v && v.Owner == this)
                audio.ReleaseVoice(v);
            Voice = null;
        }

        public bool IsPlaying() => Playing;
        public ISoundBehavior Sound => null!;
        public IClusterChannel SubscribedClusterSound { get; set; } = null!;
        public void SetPaused(bool isPaused) { }
        public void SetSpatialAudio(SpatialAudio spatial) { }
        public float VolumeMultiplier { get; set; } = 1f;
        public float PitchMultiplier { get; set; } = 1f;
        public void ApplyParameters() { }
        public void SetParameter(KeyHash idHash, float value) { }
        public void HandleFade(double deltaTime) { }
        public void UpdateVolume() { }
        public void UpdatePitch() { }
        public bool IsVirtual() => false;
        public bool IsPaused() => false;
        public void UpdateLpf() { }
        public void UpdateHpf() { }
        public void DrawDebug() { }
        public SpatialAudio SpatialAudio => default;
    }

    private TestChannel Play(int priority)
    {
        var voice = audio.AcquireVoice(priority);
        var channel = new TestChannel(audio, voice);
        if (voice != null)
            voice.Owner = channel;
        return channel;
    }

    [Theory]
    [InlineData(0f, 1f)]
    [InlineData(5f, 1f)]
    [InlineData(100f, 0f)]
    [InlineData(150f, 0f)]
    public void DistanceGain_IsFullInsideMinAndSilentPastMax(float distance, float expected)
        => Assert.Equal(expected, audio.DistanceGain(distance, 5f, 100f));

    [Fact]
    public void DistanceGain_FallsOffBetweenMinAndMax_FasterWithMoreRolloff()
    {
        float near = audio.DistanceGain(10f, 5f, 100f);
        float far = audio.DistanceGain(50f, 5f, 100f);
        Assert.InRange(near, 0f, 1f);
        Assert.True(far < near);

        audio.RolloffFactor = 0f;
        // Without rolloff only the fade to max remains: halfway between 0 and 100 is 0.5.
        Assert.Equal(0.5f, audio.DistanceGain(52.5f, 5f, 100f), 3);
    }

    [Fact]
    public void Voices_AreStolenOnlyFromLowerPriority()
    {
        var low = Play(1);
        var others = Enumerable.Range(0, 3).Select(_ => Play(5)).ToList();
        Assert.Equal(4, audio.BusyVoices);

        // Full: nothing plays below priority 1, so it gets nothing; a higher priority takes the
        // lowest voice from its channel.
        Assert.Null(audio.AcquireVoice(1));
        Assert.Equal(0, low.StopCount);
        var stolen = audio.AcquireVoice(9);
        Assert.NotNull(stolen);
        Assert.Equal(1, low.StopCount);
        Assert.Null(low.Voice);
        Assert.All(others, c => Assert.Equal(0, c.StopCount));
        Assert.Equal(4, audio.BusyVoices);
    }

    [Fact]
    public void Buses_MultiplyWithMaster_FromPercentSettings()
    {
        audio.VolumeSettingsProvider = () => (50, 80, 100, 20);
        audio.ApplySettings();
        Assert.Equal(0.4f, audio.GetChannelGroup(ChannelGroupType.Sfx).EffectiveVolume, 3);
        Assert.Equal(0.1f, audio.GetChannelGroup(ChannelGroupType.Music).EffectiveVolume, 3);

        audio.GetChannelGroup(ChannelGroupType.Master).Paused = true;
        Assert.True(audio.GetChannelGroup(ChannelGroupType.Ui).EffectivePaused);
    }

    [Theory]
    [InlineData(SoundGroupBehavior.Fail, false, 0)]
    [InlineData(SoundGroupBehavior.StealLowest, true, 1)]
    [InlineData(SoundGroupBehavior.Mute, true, 0)]
    public void FullSoundGroup_FailsStealsOrMutes(SoundGroupBehavior behavior, bool roomMade, int oldestStops)
    {
        var group = new AudioSoundGroup("g", 2, behavior, 0f);
        var oldest = new TestChannel(audio, null);
        group.Add(oldest);
        group.Add(new TestChannel(audio, null));

        Assert.Equal(roomMade, group.MakeRoom());
        Assert.Equal(oldestStops, oldest.StopCount);

        if (behavior == SoundGroupBehavior.Mute)
        {
            var newest = new TestChannel(audio, null);
            group.Add(newest);
            audio.Register(group);
            audio.Update(0.016f);
            Assert.Equal(0f, group.GetMuteLevel(oldest));
            Assert.Equal(1f, group.GetMuteLevel(newest));
        }
    }

    [Theory]
    [InlineData(1, 22050)]
    [InlineData(2, 44100)]
    public void WavClip_LoadsIntoABufferWithItsChannels(int channels, int rate)
    {
        string path = Path.Combine(Path.GetTempPath(), $"clip-{Guid.NewGuid():N}.wav");
        short[] samples = new short[rate / 10 * channels];
        using (var w = new BinaryWriter(File.Create(path)))
        {
            w.Write("RIFF"u8); w.Write(36 + samples.Length * 2); w.Write("WAVE"u8);
            w.Write("fmt "u8); w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate);
            w.Write(rate * channels * 2); w.Write((short)(channels * 2)); w.Write((short)16);
            w.Write("data"u8); w.Write(samples.Length * 2);
            foreach (var s in samples) w.Write(s);
        }
        try
        {
            var clip = AudioClip.Load(path);
            Assert.Equal(channels, clip.Channels);
            Assert.Equal(channels, clip.GetBuffer().Channels);
            Assert.Equal(samples.Length * 2, clip.GetBuffer().Size);

            var voice = audio.AcquireVoice(0)!;
            voice.Source.Buffer = clip.GetBuffer();
            voice.Source.Play();
            Assert.Equal(AlSourceState.Playing, voice.Source.State);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void NonWaveFile_IsRejected()
    {
        string path = Path.Combine(Path.GetTempPath(), $"clip-{Guid.NewGuid():N}.wav");
        File.WriteAllText(path, "not a wave file at all");
        try
        {
            Assert.Throws<InvalidDataException>(() => AudioClip.Load(path));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
