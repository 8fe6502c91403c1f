/*
 * Gives an AlEffect handle two typed views, one per effect type. Each property reads or writes one
 * parameter of the native effect by passing the handle's Name and a parameter enum: reads go
 * through Al.GetEffectf or Al.GetEffecti, and writes call the PInvoke Effectf or Effecti directly.
 * Each struct holds only the handle, so Delete on any wrapper deletes the one native effect they
 * all address. Only the explicit conversion from AlEffect checks the effect's Type; the
 * constructor and the implicit conversion back do no check.
 */
using System;
using System.Numerics;
using CommunityToolkit.HighPerformance.Buffers;
using Ellatix.Interop;
using Alc = Ellatix.OpenAlApi.Alc;

#nullable enable

namespace Ellatix.OpenAlApi;

/// <summary>
/// Represents a Ring Modulator effect.
/// </summary>
public readonly struct RingModulatorEffect {
    /// <summary>
    /// The handle to the effect.
    /// </summary>
    public readonly AlEffect Effect;

    /// <summary>
    /// Initializes a new instance of the <see cref="RingModulatorEffect"/> structure with a specified effect.
    /// </summary>
    /// <param name="effect">The effect handle.</param>
    public RingModulatorEffect(AlEffect effect) {
        // The constructor checks nothing, so a handle of any effect type is wrapped as is; use the
        // explicit conversion when the type is not already known.
        Effect = effect;
    }

    /// <summary>
    /// Widening back to AlEffect only unwraps the stored handle, so it cannot fail.
    /// </summary>
    public static implicit operator AlEffect(RingModulatorEffect effect) => effect.Effect;

    public static explicit operator RingModulatorEffect(AlEffect effect) {
        // Any type other than RingModulator throws here, for example casting a handle whose Type
        // is a different effect.
        if (effect.Type != AlEffectType.RingModulator)
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not RingModulator.");

        return new RingModulatorEffect(effect);
    }

    /// <summary>
    /// Deletes the effect.
    /// </summary>
    public void Delete() => Effect.Delete();

    public float Frequency {
        get => Al.GetEffectf(Effect.Name, AlEffectParam.RING_MODULATOR_FREQUENCY);
        // The value is passed to the driver as given, with no range check in this wrapper.
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectParam.RING_MODULATOR_FREQUENCY, value);
    }

    public float HighpassCutoff {
        get => Al.GetEffectf(Effect.Name, AlEffectParam.RING_MODULATOR_HIGHPASS_CUTOFF);
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectParam.RING_MODULATOR_HIGHPASS_CUTOFF, value);
    }

    public AlRingModulatorWaveform Waveform {
        // The waveform travels as an int parameter, and the cast back does not check that the
        // value is a defined enum member.
        get => (AlRingModulatorWaveform) Al.GetEffecti(Effect.Name, AlEffectParam.RING_MODULATOR_WAVEFORM);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.RING_MODULATOR_WAVEFORM, (int) value);
    }
}

/// <summary>
/// Represents a vocal morpher effect.
/// </summary>
public readonly struct VocalMorpherEffect {
    /// <summary>
    /// The handle to the effect.
    /// </summary>
    public readonly AlEffect Effect;

    /// <summary>
    /// Initializes a new instance of the <see cref="VocalMorpherEffect"/> structure with a specified effect.
    /// </summary>
    /// <param name="effect">The effect handle.</param>
    public VocalMorpherEffect(AlEffect effect) {
        Effect = effect;
    }

    public static implicit operator AlEffect(VocalMorpherEffect effect) => effect.Effect;

    public static explicit operator VocalMorpherEffect(AlEffect effect) {
        // This is the same guard as the ring modulator cast, and it accepts only VocalMorpher.
        if (effect.Type != AlEffectType.VocalMorpher)
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not VocalMorpher.");

        return new VocalMorpherEffect(effect);
    }

    /// <summary>
    /// Deletes the effect.
    /// </summary>
    public void Delete() => Effect.Delete();

    public AlVocalMorpherPhoneme PhonemeA {
        // Phonemes are stored as int parameters and cast in both directions without validation.
        get => (AlVocalMorpherPhoneme) Al.GetEffecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEA);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEA, (int) value);
    }

    public int PhonemeACoarseTuning {
        get => Al.GetEffecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEA_COARSE_TUNING);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEA_COARSE_TUNING, value);
    }

    public AlVocalMorpherPhoneme PhonemeB {
        get => (AlVocalMorpherPhoneme) Al.GetEffecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEB);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEB, (int) value);
    }

    public int PhonemeBCoarseTuning {
        get => Al.GetEffecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEB_COARSE_TUNING);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_PHONEMEB_COARSE_TUNING, value);
    }

    public AlVocalMorpherWaveform Waveform {
        get => (AlVocalMorpherWaveform) Al.GetEffecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_WAVEFORM);
        set => Al.PInvoke.Effecti(Effect.Name, AlEffectParam.VOCAL_MORPHER_WAVEFORM, (int) value);
    }

    public float Rate {
        // Rate is the only float parameter of this effect; the other properties use the integer
        // calls.
        get => Al.GetEffectf(Effect.Name, AlEffectParam.VOCAL_MORPHER_RATE);
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectParam.VOCAL_MORPHER_RATE, value);
    }
}
