using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// The water surface's waves, the same on the host and the client: three sinusoids in X and Z.
/// </summary>
public static class WaterWaves
{
    /// <summary>(Dx, Dz, wavelength factor, amplitude factor), summed with <c>height * factor</c> each.</summary>
    private static readonly (float Dx, float Dz, float Length, float Amplitude)[] Components =
    {
        (1f, 0f, 1f, 0.5f), (0.6f, 0.8f, 0.61f, 0.3f), (-0.868f, 0.496f, 0.37f, 0.2f)
    };

    /// <summary>The surface's height over a ground point – a sum of three sinusoids over <paramref name="time"/>.</summary>
    public static float Height( float x, float z, float time, float height, float length, float speed )
    {
        // A still pool returns early without spending the three sine calls.
        if ( height == 0f ) return 0f;
        var sum = 0f;
        foreach ( var (dx, dz, k, a) in Components )
        {
            var frequency = MathF.PI * 2f / (length * k);
            // The phase speed scales with the square root of the wavelength, so longer components
            // travel faster, in the manner of deep-water waves.
            sum += height * a * MathF.Sin( frequency * (dx * x + dz * z) - frequency * speed * MathF.Sqrt( length * k ) * time );
        }

        return sum;
    }

    /// <summary>
    /// The surface's normal from the slope of the same waves <see cref="Height"/> sums.
    /// </summary>
    public static float3 Normal( float x, float z, float time, float height, float length, float speed )
    {
        // Same early exit as Height, so a still pool gives a normal of exactly straight up.
        if ( height == 0f ) return float3.UnitY;
        var gx = 0f;
        var gz = 0f;
        foreach ( var (dx, dz, k, a) in Components )
        {
            var frequency = MathF.PI * 2f / (length * k);
            var slope = height * a * frequency
                      * MathF.Cos( frequency * (dx * x + dz * z) - frequency * speed * MathF.Sqrt( length * k ) * time );
            gx += slope * dx;
            gz += slope * dz;
        }

        // The normal is built from the height's gradient, so it always matches Height exactly.
        return float3.Normalize( new float3( -gx, 1f, -gz ) );
    }
}
