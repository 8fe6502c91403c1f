/*
 * Gives typed wrappers around a general AlEffect handle, one struct per effect kind, so that
 * effect parameters can be read and written by name. Each struct keeps only the wrapped handle;
 * every property get or set goes straight to Al.GetEffectf, Al.GetEffecti, Al.PInvoke.Effectf or
 * Al.PInvoke.Effecti with the handle's Name and a private parameter id. Nothing is cached, so a
 * read always asks the native side for the current value. An AlEffect becomes a wrapper through a
 * checked explicit cast, and a wrapper turns back into an AlEffect through an implicit cast.
 */
using System;

namespace Ellatix.OpenAlApi;

/// <summary>
/// The primary constructor does not check the effect's Type. Only the explicit cast below rejects
/// effects that are not reverb.
/// </summary>
public readonly struct ReverbEffect(AlEffect effect) {
    /// <summary>
    /// These parameter ids are passed as the second argument of every get and set call for this
    /// struct. The same numbers are reused by PitchShifterEffect, so each id only has meaning
    /// together with the effect's type.
    /// </summary>
    private const int ReverbDensity = 1;
    private const int ReverbDiffusion = 2;
    private const int ReverbGain = 3;
    private const int ReverbGainHf = 4;
    private const int ReverbDecayTime = 5;
    private const int ReverbDecayHfRatio = 6;
    private const int ReverbReflectionsGain = 7;
    private const int ReverbReflectionsDelay = 8;
    private const int ReverbLateReverbGain = 9;
    private const int ReverbLateReverbDelay = 10;
    private const int ReverbAirAbsorptionGainHf = 11;
    private const int ReverbRoomRolloffFactor = 12;
    private const int ReverbDecayHfLimit = 13;

    /// <summary>
    /// This is the only state the struct holds. Copies of the struct share the same underlying
    /// effect Name.
    /// </summary>
    public readonly AlEffect Effect = effect;

    /// <summary>
    /// This conversion cannot fail, so a ReverbEffect can be passed wherever an AlEffect is
    /// expected.
    /// </summary>
    public static implicit operator AlEffect(ReverbEffect effect) => effect.Effect;

    /// <summary>
    /// The cast throws InvalidCastException unless Type is Reverb. For example, casting a
    /// PitchShifter effect fails and the message names its Name and Type.
    /// </summary>
    public static explicit operator ReverbEffect(AlEffect effect) {
        if (effect.Type != AlEffectType.Reverb)
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not Reverb.");
        return new ReverbEffect(effect);
    }

    /// <summary>
    /// This forwards to the wrapped effect. Other copies of this struct still hold the same handle
    /// afterwards.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// This and the following float properties share one pattern: the getter reads through
    /// Al.GetEffectf and the setter writes through Al.PInvoke.Effectf, each time using the matching
    /// constant.
    /// </summary>
    public float Density {
        get => Al.GetEffectf(Effect.Name, ReverbDensity);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbDensity, value);
    }

    public float Diffusion {
        get => Al.GetEffectf(Effect.Name, ReverbDiffusion);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbDiffusion, value);
    }

    public float Gain {
        get => Al.GetEffectf(Effect.Name, ReverbGain);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbGain, value);
    }

    public float GainHf {
        get => Al.GetEffectf(Effect.Name, ReverbGainHf);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbGainHf, value);
    }

    public float DecayTime {
        get => Al.GetEffectf(Effect.Name, ReverbDecayTime);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbDecayTime, value);
    }

    public float DecayHfRatio {
        get => Al.GetEffectf(Effect.Name, ReverbDecayHfRatio);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbDecayHfRatio, value);
    }

    public float ReflectionsGain {
        get => Al.GetEffectf(Effect.Name, ReverbReflectionsGain);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbReflectionsGain, value);
    }

    public float ReflectionsDelay {
        get => Al.GetEffectf(Effect.Name, ReverbReflectionsDelay);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbReflectionsDelay, value);
    }

    public float LateReverbGain {
        get => Al.GetEffectf(Effect.Name, ReverbLateReverbGain);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbLateReverbGain, value);
    }

    public float LateReverbDelay {
        get => Al.GetEffectf(Effect.Name, ReverbLateReverbDelay);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbLateReverbDelay, value);
    }

    public float AirAbsorptionGainHf {
        get => Al.GetEffectf(Effect.Name, ReverbAirAbsorptionGainHf);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbAirAbsorptionGainHf, value);
    }

    public float RoomRolloffFactor {
        get => Al.GetEffectf(Effect.Name, ReverbRoomRolloffFactor);
        set => Al.PInvoke.Effectf(Effect.Name, ReverbRoomRolloffFactor, value);
    }

    /// <summary>
    /// The flag is stored as an integer. The setter writes 1 or 0, and the getter treats any
    /// nonzero value as true, so a stored 2 reads back as true.
    /// </summary>
    public bool DecayHfLimit {
        get => Al.GetEffecti(Effect.Name, ReverbDecayHfLimit) != 0;
        set => Al.PInvoke.Effecti(Effect.Name, ReverbDecayHfLimit, value ? 1 : 0);
    }

    /// <summary>
    /// Applies all thirteen values from properties, one native call per parameter, in the order the
    /// constants are declared. The effect is changed step by step, not as a single unit.
    /// </summary>
    public void Set(in ReverbProperties properties) {
        Al.PInvoke.Effectf(Effect.Name, ReverbDensity, properties.Density);
        Al.PInvoke.Effectf(Effect.Name, ReverbDiffusion, properties.Diffusion);
        Al.PInvoke.Effectf(Effect.Name, ReverbGain, properties.Gain);
        Al.PInvoke.Effectf(Effect.Name, ReverbGainHf, properties.GainHf);
        Al.PInvoke.Effectf(Effect.Name, ReverbDecayTime, properties.DecayTime);
        Al.PInvoke.Effectf(Effect.Name, ReverbDecayHfRatio, properties.DecayHfRatio);
        Al.PInvoke.Effectf(Effect.Name, ReverbReflectionsGain, properties.ReflectionsGain);
        Al.PInvoke.Effectf(Effect.Name, ReverbReflectionsDelay, properties.ReflectionsDelay);
        Al.PInvoke.Effectf(Effect.Name, ReverbLateReverbGain, properties.LateReverbGain);
        Al.PInvoke.Effectf(Effect.Name, ReverbLateReverbDelay, properties.LateReverbDelay);
        Al.PInvoke.Effectf(Effect.Name, ReverbAirAbsorptionGainHf, properties.AirAbsorptionGainHf);
        Al.PInvoke.Effectf(Effect.Name, ReverbRoomRolloffFactor, properties.RoomRolloffFactor);
        // DecayHfLimit is the only integer parameter, so it uses Effecti with the same 1/0 mapping
        // as the property setter.
        Al.PInvoke.Effecti(Effect.Name, ReverbDecayHfLimit, properties.DecayHfLimit ? 1 : 0);
    }
}

/// <summary>
/// Follows the same wrapper pattern as ReverbEffect. Both of its parameters are integers, read and
/// written through GetEffecti and Effecti.
/// </summary>
public readonly struct PitchShifterEffect(AlEffect effect) {
    private const int PitchShifterCoarseTune = 1;
    private const int PitchShifterFineTune = 2;

    public readonly AlEffect Effect = effect;

    public static implicit operator AlEffect(PitchShifterEffect effect) => effect.Effect;

    /// <summary>
    /// Throws InvalidCastException for any effect whose Type is not PitchShifter.
    /// </summary>
    public static explicit operator PitchShifterEffect(AlEffect effect) {
        if (effect.Type != AlEffectType.PitchShifter)
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not PitchShifter.");
        return new PitchShifterEffect(effect);
    }

    public void Delete() => Effect.Delete();

    /// <summary>
    /// The value is passed through as is, with no range check in this struct.
    /// </summary>
    public int CoarseTune {
        get => Al.GetEffecti(Effect.Name, PitchShifterCoarseTune);
        set => Al.PInvoke.Effecti(Effect.Name, PitchShifterCoarseTune, value);
    }

    public int FineTune {
        get => Al.GetEffecti(Effect.Name, PitchShifterFineTune);
        set => Al.PInvoke.Effecti(Effect.Name, PitchShifterFineTune, value);
    }
}
