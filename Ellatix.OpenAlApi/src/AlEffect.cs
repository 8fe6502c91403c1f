using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A handle to an OpenAL effect, which applies processing like reverb, echo, or distortion to a source.
/// </summary>
public readonly struct AlEffect : INullable
{
    /// <summary>
    /// The name of the object. 
    /// </summary>
    public readonly uint Name = 0;

    /// <summary>
    /// </summary>
    /// <param name="name"></param>
    public AlEffect(uint name)
    {
        Name = name;
    }

    /// <inheritdoc/>
    public static AlEffect Null => default;

    /// <inheritdoc/>
    public bool IsNull() => Name == 0;

    /// <summary>
    /// Deletes the effect object. If the effect is currently loaded into an auxiliary effect slot, the slot will be updated to remove the effect.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteEffects".
    /// </remarks>
    public unsafe void Delete()
    {
        // DeleteEffects takes an array pointer, so the name is copied into an addressable local.
        var effect = Name;
        Al.PInvoke.DeleteEffects(1, &effect);
    }

    /// <summary>
    /// Determines if an object name is a valid effect. Ideally used after an attempt to create an object has failed to determine if the problem is caused by name being an object that is already in use or by some other error.
    /// </summary>
    /// <returns>
    /// Returns AL_TRUE if name is an effect object, or AL_FALSE if not. Also returns the error AL_INVALID_NAME if name is not a valid name or has been deleted.
    /// </returns>
    /// <remarks>
    /// Implements "alIsEffect".
    /// </remarks>
    public bool IsValid()
    {
        return Al.PInvoke.IsEffect(Name);
    }

    /// <summary>
    /// The type of the effect.
    /// </summary>
    public AlEffectType Type => (AlEffectType)Al.GetEffecti(Name, AlEffectInteger.EffectType);
}
