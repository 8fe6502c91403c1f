using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Valdetor.Rendering.VFX;

/// What an emitter puts into the pool: start/end curves, lifetime, forces.
public struct Particle
{
    public float3 Position, Velocity;
    /// Seconds old.
    public float Age;
    /// Seconds to live; <= 0 emits nothing.
    public float Life;
    public float Size, SizeEnd;
    public float4 Color, ColorEnd;
    /// Fraction of life to reach full brightness, 0 = instant.
    public float FadeIn;
    public float Rotation;
    public float Spin;
    /// 1 = real gravity, 0 = none.
    public float Gravity;
    /// Air resistance, 1/s.
    public float Drag;
    public float Stretch;
    public ParticleShape Shape;
    public float Additive;
    /// Restitution when it hits something the system collides with; negative skips collision.
    public float Bounce;
    /// Stopped: no integration, no collision, just drawn until death.
    public bool Resting;
    /// Hide flags, passed through to the shader.
    public uint HiddenBits;

    public float T => Life > 0 ? Math.Clamp(Age / Life, 0, 1) : 1;
}

/// The living particles: a pool, CPU update, back-to-front packing for the GPU.
public class ParticleSystem
{
    public const float G = 9.81f;
    public readonly int Capacity;
    /// Hard contacts: return true and the normal.
    public ParticleCollider Collider;
    public bool Paused;

    public delegate bool ParticleCollider(float3 from, float3 to, out float3 point, out float3 normal);
    /// Below this speed a particle landing on an upward-facing surface comes to rest.
    public float RestSpeed = .6f;

    readonly Particle[] particles;
    int count;
    int[] order = [];
    float[] keys = [];

    public ParticleSystem(int capacity = 16384)
    {
        Capacity = capacity;
        particles = new Particle[capacity];
    }

    public int Count => count;
    public ReadOnlySpan<Particle> Live => particles.AsSpan(0, count);

    public bool Emit(in Particle p)
    {
        if (count >= Capacity || p.Life <= 0) return false;
        particles[count++] = p;
        return true;
    }

    public void Clear() => count = 0;

    public void Update(float dt)
    {
        if (Paused || dt <= 0) return;
        for (int i = count - 1; i >= 0; i--)
        {
            ref var p = ref particles[i];
            p.Age += dt;
            // Iterating backwards lets the last particle move into slot i without being skipped,
            // because it has already been aged this step.
            if (p.Age >= p.Life) // swap-remove
            {
                particles[i] = particles[--count];
                continue;
            }
            p.Rotation += p.Spin * dt;
            if (p.Resting) continue;
            p.Velocity.Y -= p.Gravity * G * dt;
            // Dividing by 1 + Drag*dt stays positive for any dt; with Drag 2 and dt 0.1 the speed
            // is scaled by 1/1.2.
            if (p.Drag > 0) p.Velocity *= 1 / (1 + p.Drag * dt);
            var to = p.Position + p.Velocity * dt;
            if (p.Bounce >= 0 && Collider != null &&
                Collider(p.Position, to, out var pos, out var n))
            {
                // Off the surface: normal part reflected by Bounce, a little tangential drag.
                var vn = float3.Dot(p.Velocity, n);
                var vt = p.Velocity - n * vn;
                // The tangential part keeps 70% of its speed; Bounce 0.5 on an 8 m/s impact sends
                // the particle back out at 4 m/s.
                p.Velocity = vt * .7f - n * (vn * p.Bounce);
                // Pushing 1 cm along the normal keeps the next step's ray from starting inside the
                // surface it just hit.
                to = pos + n * .01f;
                // Only surfaces whose normal points mostly upward (Y above 0.6) can bring a
                // particle to rest, so walls and ceilings keep bouncing it.
                if (n.Y > .6f && p.Velocity.Length() < RestSpeed) // near the floor and out of energy: rest
                {
                    p.Resting = true; p.Velocity = default; p.Spin = 0;
                }
            }
            p.Position = to;
        }
    }

    /// Pack camera-facing instances back-to-front into a mapped buffer; returns the count.
    public int Write(Span<ParticleInstance> into, float3 eye)
    {
        int n = Math.Min(count, into.Length);
        // Both sort arrays grow straight to Capacity, so they are allocated once rather than on
        // every increase in count.
        if (order.Length < count)
        {
            order = new int[Capacity]; keys = new float[Capacity];
        }
        for (int i = 0; i < count; i++)
        {
            order[i] = i;
            // Keys are negated squared distances, so the ascending sort puts the farthest particle
            // first.
            keys[i] = -(particles[i].Position - eye).LengthSquared();
        }
        // All live particles are sorted even when into is shorter; the nearest ones are the ones
        // cut off past n.
        Array.Sort(keys, order, 0, count);
        for (int i = 0; i < n; i++)
        {
            ref var p = ref particles[order[i]];
            float t = p.T;
            var col = float4.Lerp(p.Color, p.ColorEnd, t);
            // The alpha ramps from 0 to full over the first FadeIn part of the life; with FadeIn
            // 0.2 at t 0.1 the alpha is halved.
            if (p.FadeIn > 0 && t < p.FadeIn) col.W *= t / p.FadeIn;
            into[i] = new()
            {
                posSize = new(p.Position, float.Lerp(p.Size, p.SizeEnd, t)),
                color = col,
                velStretch = new(p.Velocity, p.Stretch),
                parms = new(p.Rotation, (float)p.Shape, p.Additive,
                    BitConverter.UInt32BitsToSingle(p.HiddenBits)),
            };
        }
        return n;
    }
}
