using System;
using System.Collections.Generic;
using Ellatix.Numerics;
using Spheres.Gameplay;

namespace Spheres.Client;

/// <summary>Turns how a character is moving into the sounds it should make:
/// footsteps while it walks along the ground, a stroke while it swims, a jump,
/// and a landing when it comes down hard.
///
/// None of this is reported by the simulation; it is read off the state that
/// already travels.</summary>
public sealed class MotionTracker
{
    private sealed class Mover
    {
        public float VelocityY;
        public float Stride;
        public bool Grounded = true;
        /// <summary>
        /// Negative means no pad launch has been recorded.
        /// </summary>
        public float PadTime = -1f;
    }

    private readonly Dictionary<NetId, Mover> movers = [];

    /// <summary>Time in seconds as this tracker sees it, local to it; only
    /// differences between ticks are used, which do not depend on a shared zero.</summary>
    private float time;

    /// <summary>Horizontal distance per footstep, and the speed below which a
    /// character counts as standing.</summary>
    public float Stride = 1.9f;
    public float StepSpeed = 1.5f;

    /// <summary>Downward speed above which touching down is loud.</summary>
    public float LandSpeed = 3.5f;

    /// <summary>(position, horizontal speed)</summary>
    public event Action<Character, float3, float>? Stepped;

    public event Action<Character, float3>? Jumped;
    public event Action<Character, float3>? Swam;

    /// <summary>(position, speed fallen)</summary>
    public event Action<Character, float3, float>? Landed;

    /// <summary>Forget a character, used when someone spawns, since a respawn is
    /// a new height and must not read as a jump.</summary>
    public void Reset(NetId character) => movers.Remove(character);

    /// <summary>A pad has us; the rise out of it is the pad's, not a jump.</summary>
    public void Launched(NetId character)
    {
        if (!movers.TryGetValue(character, out Mover? m)) return;
        m.PadTime = time;
        m.Grounded = false;
    }

    public void Update(IEnumerable<Character> characters, float dt)
    {
        // Only differences of this running time are used, for the 0.25 second pad window.
        time += dt;

        foreach (Character c in characters)
        {
            // Dead characters are forgotten, so coming back starts fresh.
            if (!c.IsAlive) { movers.Remove(c.Id); continue; }

            if (!movers.TryGetValue(c.Id, out Mover? m))
                movers[c.Id] = m = new Mover { Grounded = c.State.Grounded, VelocityY = c.State.Velocity.Y };

            float3 v = c.State.Velocity;
            float3 at = c.State.Position;
            // For 0.25 seconds after a pad launch, upward motion is not a jump.
            bool launched = m.PadTime >= 0f && time - m.PadTime < 0.25f;

            if (c.State.Grounded)
            {
                // Landing uses the vertical speed from the previous tick, since the current one is
                // already zero on contact.
                if (!m.Grounded && m.VelocityY < -LandSpeed)
                    Landed?.Invoke(c, at, -m.VelocityY);

                float ground = MathF.Sqrt(v.X * v.X + v.Z * v.Z);
                if (ground > StepSpeed)
                {
                    m.Stride += ground * dt;
                    if (m.Stride >= Stride)
                    {
                        // Carrying the remainder keeps steps evenly spaced at any frame rate.
                        m.Stride -= Stride;
                        Stepped?.Invoke(c, at, ground);
                    }
                }
                else m.Stride = Stride * 0.6f;
            }
            else if (!launched && v.Y > 2f)
            {
                // Off the ground and not attached to anything, heading up. A
                // step down onto a lower surface is not: that is grounded
                // between ticks.
                if (m.Grounded || v.Y - m.VelocityY > 3f)
                {
                    if (c.State.Submerged > 0.3f) Swam?.Invoke(c, at);
                    else Jumped?.Invoke(c, at);
                }
            }

            m.Grounded = c.State.Grounded;
            m.VelocityY = v.Y;
        }
    }
}
