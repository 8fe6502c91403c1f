using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateEaxReverb"/>.
/// </summary>
public readonly struct EaxReverbEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Performs no type check. Wrapping an effect of another type only shows up later as AL errors
    /// on property access. The explicit cast is the checked route.
    /// </summary>
    public EaxReverbEffect(AlEffect effect)
    {
        Effect = effect;
    }

    /// <summary>
    /// The conversion back to AlEffect never fails and never queries AL.
    /// </summary>
    public static implicit operator AlEffect(EaxReverbEffect effect) => effect.Effect;

    public static explicit operator EaxReverbEffect(AlEffect effect)
    {
        // Reading Type queries AL, so this cast needs a current context that owns the effect.
        if (effect.Type != AlEffectType.EaxReverb)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.EaxReverb)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Sets each EAX reverb property of this effect from the corresponding field of <paramref name="properties"/>.
    /// </summary>
    public void Set(in ReverbProperties properties)
    {
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDensity, properties.Density);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDiffusion, properties.Diffusion);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGain, properties.Gain);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGainHf, properties.GainHf);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGainLf, properties.GainLf);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayTime, properties.DecayTime);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayHfRatio, properties.DecayHfRatio);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayLfRatio, properties.DecayLfRatio);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbReflectionsGain, properties.ReflectionsGain);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbReflectionsDelay, properties.ReflectionsDelay);
        // Pan vectors are sent as three floats in one call rather than through the scalar setter.
        Al.SetEffectfv3(Effect.Name, Al.EaxReverbReflectionsPan, properties.ReflectionsPan);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLateReverbGain, properties.LateReverbGain);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLateReverbDelay, properties.LateReverbDelay);
        Al.SetEffectfv3(Effect.Name, Al.EaxReverbLateReverbPan, properties.LateReverbPan);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbEchoTime, properties.EchoTime);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbEchoDepth, properties.EchoDepth);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbModulationTime, properties.ModulationTime);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbModulationDepth, properties.ModulationDepth);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbAirAbsorptionGainHf, properties.AirAbsorptionGainHf);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbHfReference, properties.HfReference);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLfReference, properties.LfReference);
        Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbRoomRolloffFactor, properties.RoomRolloffFactor);
        // AL takes this flag as an integer, so true maps to 1 and false to 0.
        Al.PInvoke.Effecti(Effect.Name, Al.EaxReverbDecayHfLimit, properties.DecayHfLimit ? 1 : 0);
    }

    /// <summary>
    /// Controls the modal density of the late reverb decay, largely independent of the shape of the reflections.
    /// </summary>
    public float Density
    {
        // Every getter queries AL on each read. Nothing is cached in the struct, and the value
        // reflects the current context.
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbDensity);
        // Setters pass the value straight to AL. Range checks, if any, happen in the
        // implementation, and errors stay pending.
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDensity, value);
    }

    /// <summary>
    /// Controls the echo density in the reverberation decay, from 0 (smooth) to 1 (grainy).
    /// </summary>
    public float Diffusion
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbDiffusion);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDiffusion, value);
    }

    /// <summary>
    /// Controls the overall amount of reverberation heard in the reverb, as a direct gain.
    /// </summary>
    public float Gain
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGain, value);
    }

    /// <summary>
    /// Controls the overall amount of high-frequency attenuation in the reverberation decay, relative to <see cref="HfReference"/>.
    /// </summary>
    public float GainHf
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbGainHf);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGainHf, value);
    }

    /// <summary>
    /// Controls the overall amount of low-frequency attenuation in the reverberation decay, relative to <see cref="LfReference"/>.
    /// </summary>
    public float GainLf
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbGainLf);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbGainLf, value);
    }

    /// <summary>
    /// The length, in seconds, of the late reverb decay.
    /// </summary>
    public float DecayTime
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbDecayTime);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayTime, value);
    }

    /// <summary>
    /// The ratio of the high-frequency decay time to the decay time at mid frequencies.
    /// </summary>
    public float DecayHfRatio
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbDecayHfRatio);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayHfRatio, value);
    }

    /// <summary>
    /// The ratio of the low-frequency decay time to the decay time at mid frequencies.
    /// </summary>
    public float DecayLfRatio
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbDecayLfRatio);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbDecayLfRatio, value);
    }

    /// <summary>
    /// Controls the overall amount of initial reflection relative to <see cref="Gain"/>.
    /// </summary>
    public float ReflectionsGain
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbReflectionsGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbReflectionsGain, value);
    }

    /// <summary>
    /// Controls the overall delay time of the initial reflections.
    /// </summary>
    public float ReflectionsDelay
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbReflectionsDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbReflectionsDelay, value);
    }

    /// <summary>
    /// Vector array which represents the initial reflection panning.
    /// </summary>
    public float3 ReflectionsPan
    {
        // Read as three floats from a single vector query.
        get => Al.GetEffectfv3(Effect.Name, Al.EaxReverbReflectionsPan);
        set => Al.SetEffectfv3(Effect.Name, Al.EaxReverbReflectionsPan, value);
    }

    /// <summary>
    /// Controls the overall amount of reverb heard in the late reverb decay, relative to <see cref="Gain"/>.
    /// </summary>
    public float LateReverbGain
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbLateReverbGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLateReverbGain, value);
    }

    /// <summary>
    /// Controls the overall delay time of the late reverb relative to the initial reflection.
    /// </summary>
    public float LateReverbDelay
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbLateReverbDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLateReverbDelay, value);
    }

    /// <summary>
    /// Vector array which represents the late reverb panning.
    /// </summary>
    public float3 LateReverbPan
    {
        get => Al.GetEffectfv3(Effect.Name, Al.EaxReverbLateReverbPan);
        set => Al.SetEffectfv3(Effect.Name, Al.EaxReverbLateReverbPan, value);
    }

    /// <summary>
    /// Scales the echo time.
    /// </summary>
    public float EchoTime
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbEchoTime);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbEchoTime, value);
    }

    /// <summary>
    /// Scales the echo depth.
    /// </summary>
    public float EchoDepth
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbEchoDepth);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbEchoDepth, value);
    }

    /// <summary>
    /// Scales the modulation time.
    /// </summary>
    public float ModulationTime
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbModulationTime);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbModulationTime, value);
    }

    /// <summary>
    /// Scales the modulation depth.
    /// </summary>
    public float ModulationDepth
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbModulationDepth);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbModulationDepth, value);
    }

    /// <summary>
    /// Controls the amount by which the high-frequency component of the reverberation is attenuated per meter of distance traveled
    /// in the reverb space.
    /// </summary>
    public float AirAbsorptionGainHf
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbAirAbsorptionGainHf);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbAirAbsorptionGainHf, value);
    }

    /// <summary>
    /// The reference high frequency, in hertz.
    /// </summary>
    public float HfReference
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbHfReference);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbHfReference, value);
    }

    /// <summary>
    /// The reference low frequency, in hertz.
    /// </summary>
    public float LfReference
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbLfReference);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbLfReference, value);
    }

    /// <summary>
    /// Scales the attenuation of the reverberation with distance.
    /// </summary>
    public float RoomRolloffFactor
    {
        get => Al.GetEffectf(Effect.Name, Al.EaxReverbRoomRolloffFactor);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EaxReverbRoomRolloffFactor, value);
    }

    /// <summary>
    /// Whether the high-frequency decay time is limited by air absorption.
    /// </summary>
    public bool DecayHfLimit
    {
        // Any nonzero integer reads back as true.
        get => Al.GetEffecti(Effect.Name, Al.EaxReverbDecayHfLimit) != 0;
        set => Al.PInvoke.Effecti(Effect.Name, Al.EaxReverbDecayHfLimit, value ? 1 : 0);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateChorus"/>.
/// </summary>
public readonly struct ChorusEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// No type check is done here; use the explicit cast to verify the effect is a chorus.
    /// </summary>
    public ChorusEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(ChorusEffect effect) => effect.Effect;

    public static explicit operator ChorusEffect(AlEffect effect)
    {
        // Reading Type calls into AL, so a current context is required.
        if (effect.Type != AlEffectType.Chorus)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Chorus)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Wave form used in the chorus effect.
    /// </summary>
    public AlChorusWaveform Waveform
    {
        // The integer from AL is cast without validation, so an out-of-range value yields an
        // undefined enum value instead of an exception.
        get => (AlChorusWaveform)Al.GetEffecti(Effect.Name, Al.ChorusWaveform);
        // The enum's underlying integer is passed to AL unchanged.
        set => Al.PInvoke.Effecti(Effect.Name, Al.ChorusWaveform, (int)value);
    }

    /// <summary>
    /// Phase difference between the left and right low-frequency oscillators, in degrees.
    /// </summary>
    public int Phase
    {
        get => Al.GetEffecti(Effect.Name, Al.ChorusPhase);
        set => Al.PInvoke.Effecti(Effect.Name, Al.ChorusPhase, value);
    }

    /// <summary>
    /// The speed of rate modulation, in hertz.
    /// </summary>
    public float Rate
    {
        get => Al.GetEffectf(Effect.Name, Al.ChorusRate);
        set => Al.PInvoke.Effectf(Effect.Name, Al.ChorusRate, value);
    }

    /// <summary>
    /// The amount by which the delay time is modulated by the low-frequency oscillator.
    /// </summary>
    public float Depth
    {
        get => Al.GetEffectf(Effect.Name, Al.ChorusDepth);
        set => Al.PInvoke.Effectf(Effect.Name, Al.ChorusDepth, value);
    }

    /// <summary>
    /// Percentage of output signal that is fed back into the effect's input.
    /// </summary>
    public float Feedback
    {
        get => Al.GetEffectf(Effect.Name, Al.ChorusFeedback);
        set => Al.PInvoke.Effectf(Effect.Name, Al.ChorusFeedback, value);
    }

    /// <summary>
    /// The amount of time the current sample is delayed before it is passed into the mix, in seconds.
    /// </summary>
    public float Delay
    {
        get => Al.GetEffectf(Effect.Name, Al.ChorusDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.ChorusDelay, value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateDistortion"/>.
/// </summary>
public readonly struct DistortionEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public DistortionEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(DistortionEffect effect) => effect.Effect;

    public static explicit operator DistortionEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.Distortion)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Distortion)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// The amount of pre-distortion.
    /// </summary>
    public float Edge
    {
        get => Al.GetEffectf(Effect.Name, Al.DistortionEdge);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DistortionEdge, value);
    }

    /// <summary>
    /// The amount to scale the output of the overdrive signal.
    /// </summary>
    public float Gain
    {
        get => Al.GetEffectf(Effect.Name, Al.DistortionGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DistortionGain, value);
    }

    /// <summary>
    /// The low-pass filter cut-off frequency, in hertz.
    /// </summary>
    public float LowpassCutoff
    {
        get => Al.GetEffectf(Effect.Name, Al.DistortionLowpassCutoff);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DistortionLowpassCutoff, value);
    }

    /// <summary>
    /// The center frequency, in hertz, of the final equalization processing.
    /// </summary>
    public float EqCenter
    {
        get => Al.GetEffectf(Effect.Name, Al.DistortionEqCenter);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DistortionEqCenter, value);
    }

    /// <summary>
    /// The bandwidth, in hertz, of the final equalization processing.
    /// </summary>
    public float EqBandwidth
    {
        get => Al.GetEffectf(Effect.Name, Al.DistortionEqBandwidth);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DistortionEqBandwidth, value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateEcho"/>.
/// </summary>
public readonly struct EchoEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public EchoEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(EchoEffect effect) => effect.Effect;

    public static explicit operator EchoEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.Echo)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Echo)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// The amount of time the current sample is delayed before it is passed into the mix, in seconds.
    /// </summary>
    public float Delay
    {
        get => Al.GetEffectf(Effect.Name, Al.EchoDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EchoDelay, value);
    }

    /// <summary>
    /// The amount by which the second (right) tap is delayed in addition to the base <see cref="Delay"/> after the first (left) tap.
    /// </summary>
    public float LrDelay
    {
        get => Al.GetEffectf(Effect.Name, Al.EchoLrDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EchoLrDelay, value);
    }

    /// <summary>
    /// The amount of high-frequency damping applied to each echo.
    /// </summary>
    public float Damping
    {
        get => Al.GetEffectf(Effect.Name, Al.EchoDamping);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EchoDamping, value);
    }

    /// <summary>
    /// Percentage of the output signal that is fed back into the effect's input.
    /// </summary>
    public float Feedback
    {
        get => Al.GetEffectf(Effect.Name, Al.EchoFeedback);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EchoFeedback, value);
    }

    /// <summary>
    /// How far the echoes are panned to the left and right.
    /// </summary>
    public float Spread
    {
        get => Al.GetEffectf(Effect.Name, Al.EchoSpread);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EchoSpread, value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateFlanger"/>.
/// </summary>
public readonly struct FlangerEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public FlangerEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(FlangerEffect effect) => effect.Effect;

    public static explicit operator FlangerEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.Flanger)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Flanger)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Wave form used by the Low Frequency Oscillator in the Flanger effect.
    /// </summary>
    public AlFlangerWaveform Waveform
    {
        // The cast from the AL integer is unvalidated, the same as the chorus waveform.
        get => (AlFlangerWaveform)Al.GetEffecti(Effect.Name, Al.FlangerWaveform);
        set => Al.PInvoke.Effecti(Effect.Name, Al.FlangerWaveform, (int)value);
    }

    /// <summary>
    /// Phase difference between the left and right low-frequency oscillators, in degrees.
    /// </summary>
    public int Phase
    {
        get => Al.GetEffecti(Effect.Name, Al.FlangerPhase);
        set => Al.PInvoke.Effecti(Effect.Name, Al.FlangerPhase, value);
    }

    /// <summary>
    /// The speed of rate modulation, in hertz.
    /// </summary>
    public float Rate
    {
        get => Al.GetEffectf(Effect.Name, Al.FlangerRate);
        set => Al.PInvoke.Effectf(Effect.Name, Al.FlangerRate, value);
    }

    /// <summary>
    /// The amount by which the delay time is modulated by the low-frequency oscillator.
    /// </summary>
    public float Depth
    {
        get => Al.GetEffectf(Effect.Name, Al.FlangerDepth);
        set => Al.PInvoke.Effectf(Effect.Name, Al.FlangerDepth, value);
    }

    /// <summary>
    /// The percentage of the output signal that is fed into the effect's input, which exaggerates the effect.
    /// Using negative values inverts the flanger phase and gives a sharper effect.
    /// </summary>
    public float Feedback
    {
        get => Al.GetEffectf(Effect.Name, Al.FlangerFeedback);
        set => Al.PInvoke.Effectf(Effect.Name, Al.FlangerFeedback, value);
    }

    /// <summary>
    /// The amount of time the current sample is delayed before it is passed into the mix, in seconds.
    /// </summary>
    public float Delay
    {
        get => Al.GetEffectf(Effect.Name, Al.FlangerDelay);
        set => Al.PInvoke.Effectf(Effect.Name, Al.FlangerDelay, value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateFrequencyShifter"/>.
/// </summary>
public readonly struct FrequencyShifterEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public FrequencyShifterEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(FrequencyShifterEffect effect) => effect.Effect;

    public static explicit operator FrequencyShifterEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.FrequencyShifter)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.FrequencyShifter)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// The carrier frequency for the frequency shifter, in hertz.
    /// </summary>
    public float Frequency
    {
        get => Al.GetEffectf(Effect.Name, Al.FrequencyShifterFrequency);
        set => Al.PInvoke.Effectf(Effect.Name, Al.FrequencyShifterFrequency, value);
    }

    /// <summary>
    /// The direction of the carrier for the frequency shifter in the left output.
    /// </summary>
    public AlFrequencyShifterDirection LeftDirection
    {
        // The integer from AL is cast to the direction enum without validation.
        get => (AlFrequencyShifterDirection)Al.GetEffecti(Effect.Name, Al.FrequencyShifterLeftDirection);
        set => Al.PInvoke.Effecti(Effect.Name, Al.FrequencyShifterLeftDirection, (int)value);
    }

    /// <summary>
    /// The direction of the carrier for the frequency shifter in the right output.
    /// </summary>
    public AlFrequencyShifterDirection RightDirection
    {
        get => (AlFrequencyShifterDirection)Al.GetEffecti(Effect.Name, Al.FrequencyShifterRightDirection);
        set => Al.PInvoke.Effecti(Effect.Name, Al.FrequencyShifterRightDirection, (int)value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateCompressor"/>.
/// </summary>
public readonly struct CompressorEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public CompressorEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(CompressorEffect effect) => effect.Effect;

    public static explicit operator CompressorEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.Compressor)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Compressor)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Determines whether or not the dynamic compressor is on.
    /// </summary>
    public bool Enabled
    {
        // Any nonzero value reads as enabled. Writes send 1 or 0.
        get => Al.GetEffecti(Effect.Name, Al.CompressorEnable) != 0;
        set => Al.PInvoke.Effecti(Effect.Name, Al.CompressorEnable, value ? 1 : 0);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateEqualizer"/>.
/// </summary>
public readonly struct EqualizerEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// Unchecked wrap; the explicit cast verifies the type.
    /// </summary>
    public EqualizerEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(EqualizerEffect effect) => effect.Effect;

    public static explicit operator EqualizerEffect(AlEffect effect)
    {
        // The type check queries AL and throws InvalidCastException on a mismatch.
        if (effect.Type != AlEffectType.Equalizer)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Equalizer)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// The low-frequency gain.
    /// </summary>
    public float LowGain
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerLowGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerLowGain, value);
    }

    /// <summary>
    /// The low-frequency cut-off frequency, in hertz.
    /// </summary>
    public float LowCutoff
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerLowCutoff);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerLowCutoff, value);
    }

    /// <summary>
    /// The first mid-band gain.
    /// </summary>
    public float Mid1Gain
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid1Gain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid1Gain, value);
    }

    /// <summary>
    /// The first mid-band center frequency, in hertz.
    /// </summary>
    public float Mid1Center
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid1Center);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid1Center, value);
    }

    /// <summary>
    /// The first mid-band width.
    /// </summary>
    public float Mid1Width
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid1Width);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid1Width, value);
    }

    /// <summary>
    /// The second mid-band gain.
    /// </summary>
    public float Mid2Gain
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid2Gain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid2Gain, value);
    }

    /// <summary>
    /// The second mid-band center frequency, in hertz.
    /// </summary>
    public float Mid2Center
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid2Center);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid2Center, value);
    }

    /// <summary>
    /// The second mid-band width.
    /// </summary>
    public float Mid2Width
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerMid2Width);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerMid2Width, value);
    }

    /// <summary>
    /// The high-frequency gain.
    /// </summary>
    public float HighGain
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerHighGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerHighGain, value);
    }

    /// <summary>
    /// The high-frequency cut-off frequency, in hertz.
    /// </summary>
    public float HighCutoff
    {
        get => Al.GetEffectf(Effect.Name, Al.EqualizerHighCutoff);
        set => Al.PInvoke.Effectf(Effect.Name, Al.EqualizerHighCutoff, value);
    }
}
