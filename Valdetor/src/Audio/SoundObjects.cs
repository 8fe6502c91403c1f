/*
 * Crossfades music between two channels using static state, and defines XML-bound data for sound
 * events, random float ranges and parameter mappings. SetTrack starts a fade, and Update has to be
 * called every frame to ramp both volumes and then stop the old channel. Pause, Resume and Stop
 * act on both channels. FloatRangeData and SoundParameterData are filled from XML attributes.
 * OnDataLoad must run after loading so the parameter's hash matches its Id.
 */
using System.Xml.Serialization;
using valdetor.util;

namespace valdetor.Audio;

public static class MusicPlayer
{
    public static IChannel? PreviousChannel { get; private set; }
    public static IChannel? CurrentChannel { get; private set; }

    static float _crossfadeTime;
    static float _crossfadeElapsed;
    
    public static void SetTrack(IChannel? newChannel, float crossfadeSecs = 2.0f)
    {
        if (newChannel == CurrentChannel)
            return;
        
        // A channel still fading out from an earlier switch is cut off, so no more than two
        // channels are held at once.
        PreviousChannel?.Stop(stopImmediate: true);
        if (crossfadeSecs > 0)
            PreviousChannel = CurrentChannel;
        else
        {
            CurrentChannel?.Stop(stopImmediate: true);
            PreviousChannel = null;
        }
        CurrentChannel = newChannel;
        _crossfadeTime = crossfadeSecs;
        _crossfadeElapsed = 0.0f;
        
        // The new track starts silent and Update ramps it up; with no fade its volume multiplier
        // is left as it is.
        if (CurrentChannel != null && crossfadeSecs > 0)
            CurrentChannel.VolumeMultiplier = 0.0f;
    }

    public static void Update(double deltaTime)
    {
        if (CurrentChannel == null && PreviousChannel == null)
            return;

        // With a zero fade time nothing is ramped, and once the fade is complete this block is
        // skipped.
        if (_crossfadeTime > 0 && _crossfadeElapsed < _crossfadeTime)
        {
            _crossfadeElapsed += (float)deltaTime;
            // For a 2 s fade with 0.5 s elapsed, t is 0.25, so the new channel plays at 0.25 and
            // the old one at 0.75.
            float t = Math.Clamp(_crossfadeElapsed / _crossfadeTime, 0.0f, 1.0f);

            if (CurrentChannel != null)
                CurrentChannel.VolumeMultiplier = t;
            if (PreviousChannel != null)
                PreviousChannel.VolumeMultiplier = 1.0f - t;

            if (t >= 1.0f)
            {
                PreviousChannel?.Stop(stopImmediate: true);
                PreviousChannel = null;
            }
        }
    }

    public static void Pause()
    {
        CurrentChannel?.SetPaused(true);
        PreviousChannel?.SetPaused(true);
    }

    public static void Resume()
    {
        CurrentChannel?.SetPaused(false);
        PreviousChannel?.SetPaused(false);
    }

    public static void Stop(bool immediate = false)
    {
        CurrentChannel?.Stop(immediate);
        PreviousChannel?.Stop(stopImmediate: true);
        CurrentChannel = null;
        PreviousChannel = null;
        _crossfadeElapsed = 0;
    }
}

public class RocketSoundEvent : SoundEvent
{
    [XmlAttribute("Action")]
    public RocketSoundAction Action;
}

public class ButtonSoundEvent : SoundEvent
{
    [XmlAttribute("Action")]
    public ButtonState Action;
}

public class SoundEvent
{
    [XmlAttribute("SoundId")]
    public required string SoundId;
}

public class FloatRangeData
{
    [XmlAttribute("Value")]
    public float Value = 1.0f;

    [XmlAttribute("Min")]
    public float Min = 1.0f;

    [XmlAttribute("Max")]
    public float Max = 1.0f;

    public float GenerateValue(Random random)
    {
        // An unset or inverted range falls back to the fixed Value, and all three fields default
        // to 1. Otherwise, for example, Min 0.8, Max 1.2 and a draw of 0.5 give 1.0.
        if (Min >= Max)
            return Value;
        return (float)(Min + ((Max - Min) * random.NextDouble()));
    }
}

public class SoundParameterData
{
    [XmlAttribute("Mode")]
    public SoundParameterInputMode Mode = SoundParameterInputMode.Direct;

    [XmlAttribute("Type")]
    public SoundParameterType Type;

    [XmlAttribute("Id")]
    public string Id = "";

    [XmlIgnore]
    public KeyHash IdHash;

    [XmlAttribute("InMin")]
    public float InputMin = float.NaN;

    [XmlAttribute("InMax")]
    public float InputMax = float.NaN;

    [XmlAttribute("OutMin")]
    public float OutputMin = float.NaN;

    [XmlAttribute("OutMax")]
    public float OutputMax = float.NaN;

    /// <summary>
    /// Bounds default to NaN, so any bound missing from the XML makes the parameter invalid.
    /// </summary>
    public bool IsValid()
    {
        return float.IsNaN(InputMin) == false 
            && float.IsNaN(InputMax) == false
            && float.IsNaN(OutputMin) == false 
            && float.IsNaN(OutputMax) == false 
            && !string.IsNullOrEmpty(Id);
    }

    /// <summary>
    /// Clamps the input, optionally reverses it, then scales it linearly. With In 0..10 and Out
    /// 0..1, an input of 15 clamps to 10 and gives 1.0, or 0.0 in Reverse mode.
    /// </summary>
    public float MapValue(float input)
    {
        float inputDiff = InputMax - InputMin;
        input = float.Clamp(input, InputMin, InputMax);
        input -= InputMin;

        if (Mode == SoundParameterInputMode.Reverse)
        {
            input = inputDiff - input;
        }

        float outputDiff = OutputMax - OutputMin;
        return input * outputDiff / inputDiff + OutputMin;
    }

    public void OnDataLoad()
    {
        // IdHash is not serialized, so it is rebuilt from Id here after loading.
        IdHash = KeyHash.Make(Id.AsSpan());
    }
}
