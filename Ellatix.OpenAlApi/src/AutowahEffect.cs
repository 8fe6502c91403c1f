using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A single effect object representing an autowah filter, which cyclically cuts and boosts different parts of the spectrum according to the input signal's amplitude.
/// </summary>
public readonly struct AutowahEffect
{
    /// <summary>
    /// The underlying generic effect handle.
    /// </summary>
    public readonly AlEffect Effect;

    /// <summary>
    /// </summary>
    /// <param name="effect"></param>
    public AutowahEffect(AlEffect effect)
    {
        Effect = effect;
    }

    /// <summary>
    /// The implicit conversion only unwraps the handle and never queries the driver.
    /// </summary>
    public static implicit operator AlEffect(AutowahEffect effect)
    {
        return effect.Effect;
    }

    public static explicit operator AutowahEffect(AlEffect effect)
    {
        // The explicit cast reads the effect type from the driver, so it needs a current context
        // and fails for an effect of another type.
        if (effect.Type != AlEffectType.Autowah)
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.Autowah)}.");

        return new AutowahEffect(effect);
    }

    /// <summary>
    /// Deletes the effect object. If the effect is currently loaded into an auxiliary effect slot, the slot will be updated to remove the effect.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteEffects".
    /// </remarks>
    public void Delete()
    {
        // This deletes the shared handle, so any other wrapper or copy of the same AlEffect refers
        // to a dead name afterwards.
        Effect.Delete();
    }

    /// <summary>
    /// The attack time in seconds. Range [0.0001, 1.0], default 0.06s or AL_AUTOWAH_DEFAULT_ATTACK_TIME.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUTOWAH_ATTACK_TIME".
    /// </remarks>
    public float AttackTime {
        get => Al.GetEffectf(Effect.Name, AlEffectFloat.AutowahAttackTime);
        // Values are passed through unchanged; the range check against [0.0001, 1.0] is left to
        // the driver.
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectFloat.AutowahAttackTime, value);
    }

    /// <summary>
    /// The release time in seconds. Range [0.0001, 1.0], default 0.06s or AL_AUTOWAH_DEFAULT_RELEASE_TIME.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUTOWAH_RELEASE_TIME".
    /// </remarks>
    public float ReleaseTime {
        get => Al.GetEffectf(Effect.Name, AlEffectFloat.AutowahReleaseTime);
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectFloat.AutowahReleaseTime, value);
    }

    /// <summary>
    /// The resonance of the filter. Range [2, 1000], default 1000 or AL_AUTOWAH_DEFAULT_RESONANCE.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUTOWAH_RESONANCE".
    /// </remarks>
    public float Resonance {
        get => Al.GetEffectf(Effect.Name, AlEffectFloat.AutowahResonance);
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectFloat.AutowahResonance, value);
    }

    /// <summary>
    /// The peak gain factor. Range [0.00003, 31622.78], default 11.22 or AL_AUTOWAH_DEFAULT_PEAK_GAIN.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUTOWAH_PEAK_GAIN".
    /// </remarks>
    public float PeakGain {
        get => Al.GetEffectf(Effect.Name, AlEffectFloat.AutowahPeakGain);
        // The peak gain is a linear factor, not decibels; the default of 11.22 is about +21 dB.
        set => Al.PInvoke.Effectf(Effect.Name, AlEffectFloat.AutowahPeakGain, value);
    }
}
