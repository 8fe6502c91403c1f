using Ellatix.Numerics;

namespace ModLibrary.Valdetor;

/// <summary>
/// Where and how a <see cref="ParticleEffect"/> plays.
/// </summary>
public struct ParticlePlay
{
    /// <summary>
    /// Where the effect plays.
    /// </summary>
    public float3 Position;

    /// <summary>
    /// Which way <c>Direction="Cone"</c> points; a <c>Disc</c> lies across it.
    /// </summary>
    public float3 Direction;

    /// <summary>
    /// The velocity a particle's <c>Inherit</c> share of it passes along; a streak behind whatever's moving.
    /// </summary>
    public float3 Velocity;

    /// <summary>
    /// What a <c>Tinted</c> emitter multiplies its particles by, in linear light.
    /// </summary>
    public float4 Tint;

    /// <summary>
    /// Multiplies the effect's size.
    /// </summary>
    public float Scale;

    /// <summary>
    /// Multiplies the particles an emitter puts out.
    /// </summary>
    public float CountScale;

    /// <summary>
    /// <see cref="Valdetor.Rendering.VFX.Particle"/>
    /// </summary>
    public uint HiddenBits;

    /// <summary>
    /// Defaults give an unscaled, untinted play pointing along +Y with no inherited velocity.
    /// </summary>
    public ParticlePlay(float3 position)
    {
        Position = position;
        Direction = float3.UnitY;
        Velocity = float3.Zero;
        Tint = float4.One;
        Scale = 1f;
        CountScale = 1f;
        // Zero leaves every hidden bit clear.
        HiddenBits = 0;
    }
}
