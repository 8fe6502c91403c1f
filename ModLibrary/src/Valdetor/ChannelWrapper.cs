/*
 * Drives one OpenAL voice for one sound file: each update folds several independent volume, pitch
 * and filter contributions into a single gain, a clamped pitch and a pair of EFX filter gains on
 * the voice. Callers set the per-frame inputs first (ApplyParameters, SetSpatialAudio,
 * HandleFade), then call UpdateVolume, UpdatePitch, UpdateLpf and UpdateHpf. These push the result
 * and, while the voice plays, reset the parameter-driven inputs to neutral so the next frame
 * recomputes them. Start, SetPaused, Stop and StopImmediate move the voice through pending,
 * playing, paused and released states, keeping it in step with the bus pause flag.
 */
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.OpenAlApi;
using valdetor.Audio;
using valdetor.util;

namespace ModLibrary.Valdetor;

/// <summary>
/// After StopImmediate, Voice is null, so UpdateVolume, UpdatePitch, Start and SetSpatialAudio
/// return at once, while the filter updates only recompute their stored gains.
/// </summary>
public class ChannelWrapper : IChannel
{
    public readonly SoundFileAsset SoundFile;
    public readonly AudioBus Bus;
    public readonly AudioSoundGroup SoundGroup;

    public AudioVoice Voice { get; private set; }
    public ISoundBehavior Sound => SoundAsset;
    public IClusterChannel SubscribedClusterSound { get; set; }
    public SoundAsset SoundAsset { get; }
    public FadeState FadeState;
    /// <summary>
    /// Product of the Volume-type parameter mappings for the current frame; UpdateVolume resets it
    /// to 1 whenever the voice is playing.
    /// </summary>
    private float _parameterVolumeMultiplier = 1f;
    public float ParameterVolumeMultiplier
    {
        get => _parameterVolumeMultiplier;
        set => _parameterVolumeMultiplier = value;
    }
    /// <summary>
    /// One raw value per entry of SoundAsset.SoundParameters, sharing its index; stays empty when
    /// the sound has no parameters.
    /// </summary>
    private float[] _parameterValues = [];
    /// <summary>
    /// Parameter volume as it stood before UpdateVolume reset it, kept so DrawDebug can show the
    /// value that was actually applied.
    /// </summary>
    private float _lastParameterVolume;
    /// <summary>
    /// Gain last written to the source; -1 differs from any ordinary non-negative gain, so the
    /// first UpdateVolume writes.
    /// </summary>
    private float _lastGain = -1f;
    private float _parameterPitchMultiplier = 1f;
    /// <summary>
    /// Cutoffs start at the ends of the range (18000 Hz low-pass, 10 Hz high-pass), which the
    /// filter updates normalise to a gain of 1, meaning no filtering.
    /// </summary>
    private float _lpfValue = MAX_FREQUENCY;
    private float _hpfValue = MIN_FREQUENCY;
    /// <summary>
    /// _paused is the caller's explicit pause; _pending marks a voice started with startPaused that
    /// has not yet been told to play.
    /// </summary>
    private bool _paused;
    private bool _pitchDirty = true;
    private bool _pending;
    private float _filterGainHf = 1f;
    private float _filterGainLf = 1f;

    /// <summary>
    /// Reference frequencies at which the low-pass and high-pass curves are evaluated to get the
    /// EFX high- and low-frequency gains.
    /// </summary>
    private const float EFX_HF_REFERENCE = 5000f;
    private const float EFX_LF_REFERENCE = 250f;
    /// <summary>
    /// Distance over which the distance filter ramps fully from its near cutoffs to
    /// DISTANCE_ROLL_OFF_HIGH_FREQUENCY and DISTANCE_ROLL_OFF_LOW_FREQUENCY.
    /// </summary>
    private const float ROLL_OFF_DISTANCE = 100f;
    private const float DISTANCE_ROLL_OFF_HIGH_FREQUENCY = 3000f;
    private const float MIN_FREQUENCY = 10f;
    private const float DISTANCE_ROLL_OFF_LOW_FREQUENCY = 120f;
    private const float MAX_FREQUENCY = 18000f;
    private const float ATMOSPHERE_ROLL_OFF_FREQUENCY = 200f;
    public float DistanceVolumeMultiplier { get; private set; } = 1f;

    /// <summary>
    /// Bounds applied to the product of all pitch multipliers in UpdatePitch.
    /// </summary>
    private const float MAX_PITCH = 3f;
    private const float MIN_PITCH = 0.25f;

    /// <summary>
    /// Dirty flags start true so the first Start pushes pitch and both filters even if nothing was
    /// set.
    /// </summary>
    private bool _lpfDirty = true;
    private bool _hpfDirty = true;
    private float _volumeMultiplier = 1f;
    private float _fadeVolumeMultiplier = 1f;
    private float _soundVolumeMultiplier = 1f;
    private float _pitchMultiplier = 1f;
    private float _simPitchMultiplier = 1f;
    private float _soundPitchMultiplier = 1f;

    /// <summary>
    /// Setting any pitch multiplier marks pitch dirty; UpdatePitch writes to the source only when
    /// that flag is set.
    /// </summary>
    public float ParameterPitchMultiplier
    {
        get => _parameterPitchMultiplier;
        set
        {
            _parameterPitchMultiplier = value;
            _pitchDirty = true;
        }
    }

    /// <summary>
    /// Setting a cutoff marks its filter dirty so the next UpdateLpf or UpdateHpf recomputes the
    /// EFX gains.
    /// </summary>
    public float LpfValue
    {
        get => _lpfValue;
        set
        {
            _lpfValue = value;
            _lpfDirty = true;
        }
    }

    public float HpfValue
    {
        get => _hpfValue;
        set
        {
            _hpfValue = value;
            _hpfDirty = true;
        }
    }

    /// <summary>
    /// Volume multipliers carry no dirty flag; UpdateVolume recomputes the product on every call
    /// and compares it with the last written gain instead.
    /// </summary>
    public float VolumeMultiplier
    {
        get => _volumeMultiplier;
        set => _volumeMultiplier = value;
    }

    public float FadeVolumeMultiplier
    {
        get => _fadeVolumeMultiplier;
        set => _fadeVolumeMultiplier = value;
    }

    public float SoundVolumeMultiplier
    {
        get => _soundVolumeMultiplier;
        set => _soundVolumeMultiplier = value;
    }

    public float PitchMultiplier
    {
        get => _pitchMultiplier;
        set
        {
            _pitchMultiplier = value;
            _pitchDirty = true;
        }
    }

    public float SimPitchMultiplier
    {
        get => _simPitchMultiplier;
        set
        {
            _simPitchMultiplier = value;
            _pitchDirty = true;
        }
    }

    public float SoundPitchMultiplier
    {
        get => _soundPitchMultiplier;
        set
        {
            _soundPitchMultiplier = value;
            _pitchDirty = true;
        }
    }

    /// <summary>Applies modifiers from all active sound parameters.</summary>
    public void ApplyParameters()
    {
        // Volume and pitch mappings multiply into the running multipliers, so two Volume
        // parameters mapping to 0.5 and 0.8 give 0.4; Lpf keeps the lowest cutoff and Hpf the
        // highest, so the most restrictive filter wins. These accumulate until the Update methods
        // reset them while playing, so this belongs once per frame before them.
        for (int i = 0; i < SoundAsset.SoundParameters.Count; i++)
        {
            var sp = SoundAsset.SoundParameters[i];
            switch (sp.Type)
            {
                case SoundParameterType.Volume: ParameterVolumeMultiplier *= sp.MapValue(_parameterValues[i]); break;
                case SoundParameterType.Pitch: ParameterPitchMultiplier *= sp.MapValue(_parameterValues[i]); break;
                case SoundParameterType.Lpf: LpfValue = Math.Min(LpfValue, sp.MapValue(_parameterValues[i])); break;
                case SoundParameterType.Hpf: HpfValue = Math.Max(HpfValue, sp.MapValue(_parameterValues[i])); break;
            }
        }
    }

    /// <summary>
    /// Stores the raw value for every parameter whose hash matches, taking effect only at the next
    /// ApplyParameters; an unknown hash changes nothing.
    /// </summary>
    public void SetParameter(KeyHash idHash, float value)
    {
        for (int i = 0; i < SoundAsset.SoundParameters.Count; i++)
            if (SoundAsset.SoundParameters[i].IdHash == idHash)
                _parameterValues[i] = value;
    }

    public void UpdateVolume()
    {
        if (Voice == null) return;

        // A missing sound group counts as unmuted, a mute level of 1.
        float muteLevel = SoundGroup?.GetMuteLevel(this) ?? 1f;
        float totalGain = SoundVolumeMultiplier * VolumeMultiplier * FadeVolumeMultiplier * ParameterVolumeMultiplier * DistanceVolumeMultiplier * muteLevel * Bus.EffectiveVolume;

        // Skips the OpenAL call when the gain is unchanged; the source gets the product clamped at
        // 0, while the unclamped product is cached.
        if (totalGain != _lastGain)
        {
            Voice.Source.Gain = Math.Max(totalGain, 0f);
            _lastGain = totalGain;
        }
        _lastParameterVolume = ParameterVolumeMultiplier;

        // Resets the parameter contribution only while playing, so ApplyParameters rebuilds it
        // from scratch next frame.
        if (IsPlaying()) { _parameterVolumeMultiplier = 1f; }

        bool shouldBePaused = Bus.EffectivePaused;
        // Follows the bus pause flag, but leaves alone a voice that is pending its first play or
        // explicitly paused by the caller, so unpausing the bus starts neither.
        if (!_pending && shouldBePaused != (Voice.Source.State == AlSourceState.Paused) && !_paused)
        {
            if (shouldBePaused) Voice.Source.Pause();
            else Voice.Source.Play();
        }
    }

    public void UpdatePitch()
    {
        if (!_pitchDirty || Voice == null) return;

        // Example: sound pitch 2 × pitch 2 × sim 1 × parameter 1 = 4, which is clamped to 3.
        Voice.Source.Pitch = Math.Clamp(SoundPitchMultiplier * PitchMultiplier * SimPitchMultiplier *
            ParameterPitchMultiplier, MIN_PITCH, MAX_PITCH);

        _pitchDirty = false;
        // The field is set directly, so _pitchDirty stays false until a setter, such as the one
        // ApplyParameters uses, runs again.
        if (IsPlaying()) { _parameterPitchMultiplier = 1f; }
    }

    /// <summary>
    /// Magnitude 1/√(1+(f/fc)²), which is 1/√2 ≈ 0.707 when the frequency equals the cutoff and
    /// falls towards 0 above it.
    /// </summary>
    private static float LowPassGainAt(float frequency, float cutoff)
    {
        // One-pole approximation of the classic EFX low-pass gain curve.
        return 1f / MathF.Sqrt(1f + (frequency / cutoff) * (frequency / cutoff));
    }

    /// <summary>
    /// Same curve with the ratio inverted, 1/√(1+(fc/f)²), approaching 1 when the frequency is far
    /// above the cutoff.
    /// </summary>
    private static float HighPassGainAt(float frequency, float cutoff)
    {
        // One-pole approximation of the classic EFX high-pass gain curve.
        return 1f / MathF.Sqrt(1f + (cutoff / frequency) * (cutoff / frequency));
    }

    public void UpdateLpf()
    {
        if (!_lpfDirty) return;
        // Flooring the cutoff at 1 Hz keeps a zero or negative LpfValue from dividing by zero.
        // Example: a 5000 Hz cutoff gives 0.707 at the 5000 Hz reference against 0.964 for 18000,
        // so the high-frequency gain is about 0.734.
        float safeCutoff = Math.Max(LpfValue, 1f);
        // Normalize against the cutoff=18000 baseline so the unfiltered gain is 1.
        _filterGainHf = LowPassGainAt(EFX_HF_REFERENCE, safeCutoff) / LowPassGainAt(EFX_HF_REFERENCE, MAX_FREQUENCY);
        // SetFilter takes both gains, so the high-pass side reuses the last value computed by
        // UpdateHpf.
        Voice?.SetFilter(_filterGainLf, _filterGainHf);
        // Reopens the low-pass after applying it while playing, so SetSpatialAudio and
        // ApplyParameters can narrow it again next frame with Math.Min.
        if (IsPlaying()) { _lpfValue = MAX_FREQUENCY; }
        _lpfDirty = false;
    }

    public void UpdateHpf()
    {
        if (!_hpfDirty) return;
        // Example: a 250 Hz cutoff gives 0.707 at the 250 Hz reference against about 0.999 for a
        // 10 Hz cutoff, so the low-frequency gain is about 0.708.
        float safeCutoff = Math.Max(HpfValue, 1f);
        // Normalize against the cutoff=10 baseline so the unfiltered gain is 1.
        _filterGainLf = HighPassGainAt(EFX_LF_REFERENCE, safeCutoff) / HighPassGainAt(EFX_LF_REFERENCE, MIN_FREQUENCY);
        Voice?.SetFilter(_filterGainLf, _filterGainHf);
        // Resets to the neutral 10 Hz while playing so next frame's Math.Max calls start afresh.
        if (IsPlaying()) { _hpfValue = MIN_FREQUENCY; }
        _hpfDirty = false;
    }

    public void DrawDebug()
    {
        ImGui.Text("Path: "u8);
        ImGui.SameLine();
        ImGui.Text(SoundFile.LocalPath);
        ImGui.Text("Volume: "u8);
        ImGui.SameLine();
        // Shows the applied volume chain using the parameter volume saved before its reset; mute
        // level and bus volume are left out.
        ImGui.Text((SoundVolumeMultiplier * VolumeMultiplier * FadeVolumeMultiplier * _lastParameterVolume * DistanceVolumeMultiplier).ToString());
        ImGui.Separator();
    }

    /// <summary>
    /// A pending voice counts as playing, and so does a paused source, so neither is treated as
    /// finished.
    /// </summary>
    public bool IsPlaying()
    {
        if (Voice == null) return false;
        if (_pending) return true;
        var state = Voice.Source.State;
        return state is AlSourceState.Playing or AlSourceState.Paused;
    }

    public bool IsVirtual() => false;
    public bool IsPaused() => _paused || _pending;

    /// <summary>
    /// True only while a fade-out runs and the audio system still reports this channel as active.
    /// </summary>
    public bool IsFadingOut => FadeState == FadeState.FadingOut && SoundRegistry.Audio.IsStillActive(this);

    /// <summary>
    /// Claims the voice through its Owner, which StopImmediate checks before releasing it. Volume
    /// and pitch are randomised once here from the asset's data, and a sound with a fade-in starts
    /// at zero fade volume.
    /// </summary>
    public ChannelWrapper(AudioVoice voice, SoundFileAsset soundFile, SoundAsset sound, AudioBus bus, AudioSoundGroup soundGroup = null)
    {
        Voice = voice;
        voice.Owner = this;
        SoundAsset = sound;
        SoundFile = soundFile;
        Bus = bus;
        SoundGroup = soundGroup;

        voice.Source.Buffer = soundFile.Clip.GetBuffer();
        voice.Source.Looping = soundFile.Loop;

        if (soundFile.PlaysTwoD)
            voice.Set2d();

        // Sized to SoundParameters so SetParameter and ApplyParameters share indices.
        if (SoundAsset.SoundParameters.Count > 0)
            _parameterValues = new float[SoundAsset.SoundParameters.Count];

        // Example: a generated asset volume of 0.8 and a file volume of 0.5 give a sound volume
        // multiplier of 0.4.
        SoundVolumeMultiplier = SoundAsset.VolumeData.GenerateValue(SoundRegistry.Audio.AudioRandom) * SoundFile.Volume;
        SoundPitchMultiplier = SoundAsset.PitchData.GenerateValue(SoundRegistry.Audio.AudioRandom);

        if (SoundAsset.FadeIn != null)
            FadeIn(true);
    }

    public SpatialAudio SpatialAudio { get; private set; }

    /// <summary>
    /// Pushes volume, pitch and both filters before the source plays so the first output already
    /// has the right settings; with startPaused the source is left unplayed and marked pending
    /// until SetPaused(false).
    /// </summary>
    public void Start(bool startPaused)
    {
        if (Voice == null) return;
        UpdateVolume();
        UpdatePitch();
        UpdateLpf();
        UpdateHpf();
        if (startPaused) _pending = true;
        else Voice.Source.Play();
    }

    /// <summary>
    /// _paused is recorded even without a voice. Pausing a pending voice skips Pause because its
    /// source never started; unpausing clears pending and plays only when the bus is not paused.
    /// </summary>
    public void SetPaused(bool isPaused)
    {
        _paused = isPaused;
        if (Voice == null) return;
        if (isPaused)
        {
            if (!_pending) Voice.Source.Pause();
        }
        else
        {
            _pending = false;
            if (!Bus.EffectivePaused) Voice.Source.Play();
        }
    }

    /// <summary>
    /// With a fade-out defined and the voice playing, only the fade starts, and HandleFade releases
    /// the voice when the fade reaches zero; either way the channel leaves its cluster at once.
    /// </summary>
    public void Stop(bool stopImmediate = false)
    {
        if (SoundAsset.FadeOut != null && !stopImmediate && IsPlaying())
            FadeOut();
        else
            StopImmediate();

        SubscribedClusterSound?.UnSubscribe(this);
    }

    public void Pause() => SetPaused(true);

    /// <summary>
    /// Voice is cleared before release so repeated calls do nothing, and the voice goes back to the
    /// audio system only while this channel still owns it.
    /// </summary>
    public void StopImmediate()
    {
        if (Voice == null) return;
        var voice = Voice;
        Voice = null;
        _pending = false;
        if (voice.Owner == this)
            SoundRegistry.Audio?.ReleaseVoice(voice);
    }

    /// <summary>
    /// Without fadeFromZeroVolume the fade resumes from the current multiplier, for example 0.6
    /// after an interrupted fade-out.
    /// </summary>
    public void FadeIn(bool fadeFromZeroVolume = false)
    {
        if (fadeFromZeroVolume)
            FadeVolumeMultiplier = 0f;
        FadeState = FadeState.FadingIn;
    }

    public void FadeOut() => FadeState = FadeState.FadingOut;

    /// <summary>
    /// Each call moves the fade multiplier by deltaTime / fade time, capped at a full step.
    /// Example: a 0.5 s fade at 0.016 s per frame adds 0.032 per frame, reaching 1 in about 32
    /// frames. A missing fade asset ends the fade at once; a finished fade-out releases the voice.
    /// </summary>
    public void HandleFade(double deltaTime)
    {
        if (FadeState == FadeState.None) return;

        switch (FadeState)
        {
            case FadeState.FadingIn:
                if (SoundAsset.FadeIn == null) { FadeState = FadeState.None; return; }
                FadeVolumeMultiplier += float.Clamp((float)deltaTime / SoundAsset.FadeIn.Time, 0f, 1f);
                if (FadeVolumeMultiplier >= 1f) { FadeVolumeMultiplier = 1f; FadeState = FadeState.None; }
                break;
            case FadeState.FadingOut:
                if (SoundAsset.FadeOut == null) { FadeState = FadeState.None; return; }
                FadeVolumeMultiplier -= float.Clamp((float)deltaTime / SoundAsset.FadeOut.Time, 0f, 1f);
                if (FadeVolumeMultiplier <= 0f) StopImmediate();
                break;
        }
    }

    /// <summary>
    /// Skipped for 2D sounds and released voices. Distance drives the 3D level,
    /// DistanceVolumeMultiplier and, when the spatial asset enables it, extra filtering; cutoffs
    /// merge through Math.Min and Math.Max so they never undo a tighter cutoff set by parameters in
    /// the same frame.
    /// </summary>
    public virtual void SetSpatialAudio(SpatialAudio spatial)
    {
        if (SoundFile.PlaysTwoD)
        { return; }
        if (Voice == null)
        { return; }

        var spatialAsset = SoundAsset.SpatialSoundData?.GetAsset() ?? SpatialSoundAsset.Default;

        SpatialAudio = spatial;

        var dist = (float)spatial.Distance();

        Voice.Set3d(spatial.PositionView(), spatial.VelocityView(), spatialAsset.Level3d(dist));
        DistanceVolumeMultiplier = spatialAsset.DistanceGain(dist);

        // Lower pressure pulls the low-pass towards 200 Hz; a clamped pressure of 0.5, for
        // example, gives 9100 Hz.
        var atmosphereRollOff = float.Lerp(ATMOSPHERE_ROLL_OFF_FREQUENCY, MAX_FREQUENCY, spatial.AtmosphericPressureClamped());
        if (spatialAsset.DistanceFilter)
        {
            // Example at distance 50: t = 0.5, giving a 10500 Hz low-pass and a 65 Hz high-pass;
            // from 100 on they stay at 3000 Hz and 120 Hz.
            var distanceRollOffHighFrequency = float.Lerp(MAX_FREQUENCY, DISTANCE_ROLL_OFF_HIGH_FREQUENCY, float.Clamp(dist / ROLL_OFF_DISTANCE, 0f, 1f));
            var distanceRollOffLowFrequency = float.Lerp(MIN_FREQUENCY, DISTANCE_ROLL_OFF_LOW_FREQUENCY, float.Clamp(dist / ROLL_OFF_DISTANCE, 0f, 1f));
            atmosphereRollOff = float.Min(distanceRollOffHighFrequency, atmosphereRollOff);
            HpfValue = Math.Max(distanceRollOffLowFrequency, HpfValue);
        }

        LpfValue = Math.Min(atmosphereRollOff, LpfValue);
    }

    public double3 PositionEgo { get; private set; }
    public double3 VelocityEgo { get; private set; }

    public void HandleSimSpeedPitch()
    {
    }

    /// <summary>
    /// Also starts a voice created with startPaused, since SetPaused(false) clears the pending
    /// flag.
    /// </summary>
    public void Unpause() => SetPaused(false);
}
