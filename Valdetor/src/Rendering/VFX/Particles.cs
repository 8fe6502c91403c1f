using Ellatix.Numerics;

namespace Valdetor.Rendering.VFX;

public struct ParticleInstance
{
    public float4 posSize;      // xyz position, w size
    public float4 color;        // rgba
    public float4 velStretch;   // xyz velocity direction, w stretch (0 = round billboard)
    public float4 parms;        // x shape, y depthFade, z reserved, w reserved
}

/// <summary>
/// Numbers are what parms.x carries, so they must stay in step with the shader.
/// </summary>
public enum ParticleShape
{
    Glow   = 0, // soft falloff gradient
    Disc   = 1, // hard round disc
    /// <summary>
    /// Ring reuses parms.y, which other shapes use for depth fade.
    /// </summary>
    Ring   = 2, // circle outline / shockwave (thickness via parms.y)
    Spark  = 3, // 4-point star flare
    Square = 4, // hard square
    Star   = 5,
}
