using System;
using Ellatix.Numerics;
using Valdetor.Rendering.VFX;

namespace ModLibrary.Valdetor;

/// <summary>
/// Keeps a <see cref="ParticleEffect"/>'s streams running as something moves, in proportion to the time and distance
/// since the last advance. The first advance also lights the effect's bursts.
/// </summary>
public sealed class ParticleTrail
{
    public readonly ParticleEffect Effect;

    // What each stream has drawn so far but not put out: a draw can come out as a part of a particle, and a per-metre rate can
    // come out to a fraction when the move since last advance is small, and neither is one you can emit.
    private readonly float[] owed;

    // The previous position, so a per-metre stream has a distance to draw along.
    private float3 last;

    // Whether the first advance has been made, which is what stops the effect drawing from the zero of last.
    private bool started;

    public ParticleTrail(ParticleEffect effect)
    {
        Effect = effect;
        // One owed slot per emitter, indexed like Emitters; emitters added after construction
        // would run past it.
        owed = new float[effect.Emitters.Count];
    }

    /// <summary>
    /// Advances every stream by the time since the last one and where the effect is now: per-metre ones by the distance from where
    /// the effect was last advanced to <see cref="ParticlePlay.Position"/>, the rest by <paramref name="dt"/> alone.
    /// </summary>
    /// <param name="system">Where the particles go.</param>
    /// <param name="rng">Where the randomness comes from.</param>
    /// <param name="play">Where it's played and which way it points, and how big.</param>
    /// <param name="dt">The time since the last advance.</param>
    public void Advance(ParticleSystem system, Random rng, in ParticlePlay play, float dt)
    {
        // The first advance only records the position and fires the bursts; streams start on the
        // next one.
        if (!started)
        {
            // Not before there's somewhere to start from: the origin would put a streak in every play from there to the first
            // place they were updated.
            started = true;
            last = play.Position;
            Effect.Burst(system, rng, in play);
            return;
        }

        float3 step = play.Position - last;
        var travelled = step.Length();

        for (var i = 0; i < Effect.Emitters.Count; i++)
        {
            var emitter = Effect.Emitters[i];
            if (!emitter.IsStream)
            {
                continue;
            }

            // Rate and per-metre draws are added and scaled, and the fraction is carried: 0.4 owed
            // plus 1.3 drawn emits 1 and keeps 0.7.
            owed[i] += (emitter.RateRange.Pick(rng) * dt + emitter.PerMeterRange.Pick(rng) * travelled) * play.CountScale;
            var count = (int)owed[i];
            owed[i] -= count;

            for (var n = 0; n < count; n++)
            {
                // A particle's birthplace spreads along the travel since the last advance rather than sitting on the spot the play
                // was last updated at.
                var fraction = (n + (float)rng.NextDouble()) / count;

                var particle = emitter.Make(rng, last + step * fraction, in play);
                system.Emit(ref particle);
            }
        }

        // Updated after emitting, because the emit positions are measured from the previous
        // position.
        last = play.Position;
    }
}
