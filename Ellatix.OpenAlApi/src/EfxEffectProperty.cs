using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateDedicatedDialogue"/>.
/// </summary>
public readonly struct DedicatedDialogueEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// No type check happens here; the explicit cast is the verified route.
    /// </summary>
    public DedicatedDialogueEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(DedicatedDialogueEffect effect) => effect.Effect;

    public static explicit operator DedicatedDialogueEffect(AlEffect effect)
    {
        // Reading Type queries AL, so the effect's context must be current.
        if (effect.Type != AlEffectType.DedicatedDialogue)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.DedicatedDialogue)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Output gain of dedicated dialogue effect.
    /// </summary>
    public float Gain
    {
        // Uses the same DedicatedGain parameter as the low-frequency wrapper. Only the effect's
        // type distinguishes the two.
        get => Al.GetEffectf(Effect.Name, Al.DedicatedGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DedicatedGain, value);
    }
}

/// <summary>
/// Strongly-typed wrapper around an <see cref="AlEffect"/> object. It's created by an EFX-capable AL implemented by
/// <see cref="Efx.CreateDedicatedLowFrequencyEffect"/>.
/// </summary>
public readonly struct DedicatedLowFrequencyEffect
{
    public readonly AlEffect Effect;

    /// <summary>
    /// No type check happens here; the explicit cast is the verified route.
    /// </summary>
    public DedicatedLowFrequencyEffect(AlEffect effect)
    {
        Effect = effect;
    }

    public static implicit operator AlEffect(DedicatedLowFrequencyEffect effect) => effect.Effect;

    public static explicit operator DedicatedLowFrequencyEffect(AlEffect effect)
    {
        // Reading Type queries AL, so the effect's context must be current.
        if (effect.Type != AlEffectType.DedicatedLowFrequencyEffect)
        {
            throw new InvalidCastException($"Effect {effect.Name} has type {effect.Type}, not {nameof(AlEffectType.DedicatedLowFrequencyEffect)}.");
        }

        return new(effect);
    }

    /// <summary>
    /// Deletes the associated AL object.
    /// </summary>
    public void Delete() => Effect.Delete();

    /// <summary>
    /// Output gain of dedicated LFE effect.
    /// </summary>
    public float Gain
    {
        // Shares the DedicatedGain parameter with the dialogue wrapper, so the value applies to
        // whichever dedicated type this effect has.
        get => Al.GetEffectf(Effect.Name, Al.DedicatedGain);
        set => Al.PInvoke.Effectf(Effect.Name, Al.DedicatedGain, value);
    }
}
