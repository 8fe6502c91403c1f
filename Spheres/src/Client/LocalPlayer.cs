using System;
using System.Collections.Generic;
using Ellatix.Numerics;
using Valdetor;
using Spheres.Gameplay;
using Spheres.Session;

namespace Spheres.Client;

/// <summary>One person playing at this computer. Several can share it, each with
/// a device, a character and a viewport.</summary>
public sealed class LocalPlayer(int slot, string name, InputDevice device)
{
    public readonly int Slot = slot;
    public readonly string Name = name;
    public readonly InputDevice Device = device;

    /// <summary>The character they are playing this round, or invalid between rounds.</summary>
    public NetId Character;

    public PlayerViewKind View;
    public Camera? Camera;
    public Transform? CameraTransform;
    public ViewWindow? Window;

    /// <summary>Where their view is, as of this frame.</summary>
    public float3 ViewPosition;
    public float ViewYaw;
    public float ViewPitch;
    public float ViewFov = 1.2f;

    /// <summary>Orbit angles and the kick the gun imparts.</summary>
    public float CameraYaw, CameraPitch;
    public float RecoilPitch, RecoilYaw;

    /// <summary>Whether the camera has been placed around the character yet.</summary>
    internal bool CameraPlaced;

    /// <summary>Whether they see through their character's eyes.</summary>
    public bool FirstPerson;

    /// <summary>Where the muzzle is in their own body.</summary>
    public float3 FirstPersonMuzzle;

    /// <summary>Damage numbers rising off the places they were dealt.</summary>
    public readonly List<DamageNumber> DamageNumbers = [];

    /// <summary>Seconds a hit marker stays on the crosshair, and which kind it was.</summary>
    public float HitMarker;
    public HitKind HitMarkerKind;

    /// <summary>Seconds until their character comes back, when it is dead.</summary>
    public float RespawnTimer;

    /// <summary>Seconds since damage was last dealt to them, for the flash.</summary>
    public float HurtFlash;

    /// <summary>Which offered modifier they are choosing, how long the offer has
    /// been open, the ids shown for it, and a pick waiting to be applied.</summary>
    public int OfferCursor;
    public float OfferOpenFor;
    internal string[]? OfferShown;
    internal int PendingPick;

    /// <summary>Throttles the shot recoil kick (presentation only).</summary>
    internal uint RecoilTick;

    /// <summary>Where the shot arc was fired from, and its predicted shape, so it
    /// is drawn in the world rather than on the screen.</summary>
    public readonly List<float3> AimArc = [];

    /// <summary>Where the shot arc lands, if it lands inside the world. Null
    /// when it misses everything.</summary>
    public float3? AimArcLanding;

    /// <summary>True while the arc ends on someone's body.</summary>
    public bool AimArcOnCharacter;

    /// <summary>Whether a character is currently under the crosshair.</summary>
    public bool TargetUnderCrosshair;

    /// <summary>The direction this player is currently looking, orbit plus recoil.</summary>
    public float AimYaw => CameraYaw + RecoilYaw;
    /// <summary>
    /// The clamp keeps aiming about five degrees short of straight up or down, where the look
    /// direction would stop defining a right axis.
    /// </summary>
    public float AimPitch => float.Clamp(CameraPitch + RecoilPitch, -Gameplay.Character.MaxPitch, Gameplay.Character.MaxPitch);

    /// <summary>How many pixels an angle spans from the camera, so something can
    /// be put where a ray lands rather than under it.</summary>
    public float AngleToPixels(float radians, float regionHeight)
    {
        // Near the angles a camera can look at, an angle's image on the screen
        // stops being meaningful well before the full frame is reached.
        return MathF.Tan(MathF.Min(radians, 1.4f)) / MathF.Tan(ViewFov / 2f) * regionHeight * 0.5f;
    }

    /// <summary>The fraction of the window this player sees, horizontally, as
    /// (left, right) in 0..1. Null for any other kind of view.</summary>
    public (float, float)? ScreenSpan => View switch
    {
        PlayerViewKind.FullWindow => (0, 1),
        PlayerViewKind.LeftHalf => (0, 0.5f),
        PlayerViewKind.RightHalf => (0.5f, 1),
        _ => null,
    };

    /// <summary>Where a point in the world is on this player's screen, or null
    /// if it is behind them.</summary>
    public float2? WorldToScreen(float3 world, float2 regionPos, float2 regionSize)
    {
        float3 look = Gameplay.Character.Direction(ViewYaw, ViewPitch);
        // Right comes from the look direction and world up, so a look straight up or down would
        // make it degenerate; AimPitch's clamp avoids that.
        float3 right = float3.Normalize(float3.Cross(look, float3.UnitY));
        float3 up = float3.Cross(right, look);

        float3 rel = world - ViewPosition;
        float ahead = float3.Dot(rel, look);
        // Points closer than 0.05 ahead are rejected as well, which keeps the divisions below from
        // blowing up.
        if (ahead < 0.05f) return null; // behind the camera, or at its plane

        float tanHalf = MathF.Tan(ViewFov / 2f);
        // The height is at least 1, so a collapsed region does not divide by zero.
        float aspect = regionSize.X / MathF.Max(1f, regionSize.Y);

        float sx = float3.Dot(rel, right) / (ahead * tanHalf * aspect);
        float sy = float3.Dot(rel, up) / (ahead * tanHalf);

        // Screen y grows downward, so the up offset is negated. A point dead ahead lands at the
        // region's centre.
        return regionPos + regionSize * 0.5f + new float2(sx * regionSize.X * 0.5f, -sy * regionSize.Y * 0.5f);
    }
}
