using System;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering.VFX;

namespace ModLibrary.Valdetor;

/// <summary>
/// The particle systems reachable without a handle, which only exist while a game world does. <see cref="Random"/> draws
/// what a played effect needs.
/// </summary>
public static class ParticleEffects
{
    /// <summary>
    /// One shared Random for every play; System.Random isn't thread-safe, so plays are expected on
    /// one thread.
    /// </summary>
    public static readonly Random Random = new();

    /// <summary>
    /// The particle system while a world runs, and <c>null</c> otherwise — an effect played when there's
    /// no world has nothing to emit to.
    /// </summary>
    public static ParticleSystem? System => App.Instance?.Particles;

    /// <summary>
    /// By the name its XML gave it.
    /// </summary>
    public static ParticleEffect? Get(string id)
    {
        return ModLoader.Get<ParticleEffect>(KeyHash.Make(id));
    }

    /// <summary>
    /// Lights the effect's burst emitters at a place, scaled and pointed as the play says.
    /// </summary>
    public static bool Play(string id, in ParticlePlay play)
    {
        // False when no world is running or no effect has this id; nothing is emitted.
        if (System is not { } system || Get(id) is not { } effect)
        {
            return false;
        }

        // Only bursts; stream emitters need a ParticleTrail.
        effect.Burst(system, Random, play);
        return true;
    }

    /// <summary>
    /// In the world's up, unscaled.
    /// </summary>
    public static bool Play(string id, float3 position)
    {
        return Play(id, new ParticlePlay(position));
    }
}
