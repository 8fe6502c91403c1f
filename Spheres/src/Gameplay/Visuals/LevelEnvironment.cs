using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering.VFX;
using Spheres.Gameplay.Levels;
using System;

namespace Spheres.Gameplay.Visuals;

/// <summary>The sun and the sky the level sets: the sun is the host's ScnEnv light, the sky is Valdetor's sky
/// renderer. The sky's colours are given in sRGB and converted to linear here.</summary>
public static class LevelEnvironment
{
    /// <summary>Sets the host's sun (direction, colour, intensity) and ambient light, and the sky's colours and sun
    /// glow, from the level.</summary>
    public static void Apply(LevelDefinition level, ValdetorEnv.ScnEnv host)
    {
        LevelSky sky = level.Sky;
        LevelSun sun = level.Sun;
        // Degrees to radians; elevation is negated because a positive pitch tilts the light the
        // other way.
        host.sun.yaw = sun.Yaw * (float)(Math.PI / 180);
        host.sun.pitch = -sun.Elevation * (float)(Math.PI / 180);
        host.sun.color = sun.Color;
        host.sun.intensity = sun.Intensity;
        host.sun.Apply();
        host.stdLights.Env.ambientColor = new float4(sun.Ambient, sun.AmbientIntensity);
        host.stdLights.WriteEnv();
        SkyRenderer atmosphere = App.Instance!.Sky;
        atmosphere.Enabled = true;
        SkyRenderer.SkyParams sky_ = atmosphere.Params;
        sky_.zenith = new float4(Linear(sky.Zenith), sky.Intensity);
        // The horizon's W channel is the band, clamped to 0..1.
        sky_.horizon = new float4(Linear(sky.Horizon), Math.Clamp(sky.Band, 0f, 1f));
        sky_.ground = new float4(Linear(sky.Ground), sky.GroundFade);
        sky_.sunColor = new float4(Linear(sun.Color), sun.GlowStrength);
        // Params is assigned back as a whole, then sunDir.W is set on the live params. Assigning a
        // copy later would lose W.
        atmosphere.Params = sky_;
        atmosphere.Params.sunDir.W = sun.Glow;
        FollowSun(host);
    }

    /// <summary>Keeps the sky's sun glow where the host's light is.</summary>
    public static void FollowSun(ValdetorEnv.ScnEnv host)
    {
        // The rotation's third row is the light's forward direction, which is where the glow is
        // placed.
        float4x4 m = float4x4.CreateFromYawPitchRoll(host.sun.yaw, host.sun.pitch, 0f);
        float3 forward = new(m.M31, m.M32, m.M33);
        App.Instance!.Sky.Params.sunDir = new float4(forward, App.Instance.Sky.Params.sunDir.W);
    }

    public static float3 Linear(float3 srgb) => new(Linear(srgb.X), Linear(srgb.Y), Linear(srgb.Z));
    /// <summary>
    /// The standard sRGB decode: 0.5 gives about 0.214, and anything at or below 0.04045 is linear,
    /// divided by 12.92.
    /// </summary>
    private static float Linear(float c) => c <= 0.04045f ? c / 12.92f : MathF.Pow((c + 0.055f) / (1f + 0.055f), 2.4f);
}
