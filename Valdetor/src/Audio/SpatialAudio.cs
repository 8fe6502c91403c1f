using Ellatix.Numerics;
using Valdetor;

namespace valdetor.Audio;

/// <summary>
/// Where a sound is heard from: its position and velocity in the listener's (camera's) local
/// space, and the air pressure around it. default is a sound at the listener, in vacuum.
/// Channels average several of these with + and /.
/// </summary>
public struct SpatialAudio
{
    public double3 ViewPosition;
    public double3 ViewVelocity;
    /// <summary>1 is sea-level air; 0 is vacuum.</summary>
    public float AtmosphericPressure;

    /// <summary>
    /// Builds the listener-relative data for a world position. With no camera given, the one
    /// GameAudio.CameraProvider returns is the listener; with none at all the world position is
    /// used as is.
    /// </summary>
    public static SpatialAudio FromWorldPos(double3 worldPos, Camera? listener = null, double3 worldVelocity = default, float atmosphericPressure = 1f)
    {
        listener ??= GameAudio.CameraProvider?.Invoke();
        var result = new SpatialAudio { AtmosphericPressure = atmosphericPressure };
        if (listener == null)
        {
            result.ViewPosition = worldPos;
            result.ViewVelocity = worldVelocity;
        }
        else
        {
            result.ViewPosition = VectorMath.MultiplyPoint(listener.state.w2l, worldPos);
            result.ViewVelocity = VectorMath.MultiplyVector(listener.state.w2l, worldVelocity);
        }
        return result;
    }

    public readonly double Distance() => ViewPosition.Length();

    public readonly float3 PositionView() => new((float)ViewPosition.X, (float)ViewPosition.Y, (float)ViewPosition.Z);

    public readonly float3 VelocityView() => new((float)ViewVelocity.X, (float)ViewVelocity.Y, (float)ViewVelocity.Z);

    public readonly float AtmosphericPressureClamped() => Math.Clamp(AtmosphericPressure, 0f, 1f);

    public static SpatialAudio operator +(SpatialAudio a, SpatialAudio b) => new()
    {
        ViewPosition = a.ViewPosition + b.ViewPosition,
        ViewVelocity = a.ViewVelocity + b.ViewVelocity,
        AtmosphericPressure = a.AtmosphericPressure + b.AtmosphericPressure,
    };

    public static SpatialAudio operator /(SpatialAudio a, int count) => new()
    {
        ViewPosition = a.ViewPosition / count,
        ViewVelocity = a.ViewVelocity / count,
        AtmosphericPressure = a.AtmosphericPressure / count,
    };
}
