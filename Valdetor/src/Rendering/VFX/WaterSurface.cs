/*
 * Plain data for a water surface: two corner points, color, opacity, wave parameters and a Sides
 * flag.
 */
using Ellatix.Numerics;

namespace Valdetor.Rendering.VFX;

public struct WaterSurface
{
    public float3 Min;
    public float3 Max;
    public float3 Color;
    public float Opacity;
    public float WaveHeight;
    public float WaveLength;
    public float WaveSpeed;
    public bool Sides;
}
