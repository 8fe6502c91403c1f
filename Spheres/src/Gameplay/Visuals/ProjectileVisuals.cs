using Valdetor;
using System;
using System.Collections.Generic;

namespace Spheres.Gameplay.Visuals;

/// <summary>Projectiles as glowing spheres: one per projectile state, its diameter, in its weapon's colour.</summary>
public sealed class ProjectileVisuals : IDisposable
{
    private readonly VisualAssets assets;
    private readonly Dictionary<NetId, Transform> shown = new();
    private readonly HashSet<NetId> seen = [];
    private readonly List<NetId> stale = [];

    public ProjectileVisuals(VisualAssets assets) => this.assets = assets;

    /// <summary>Shows the projectiles in the registry, one sphere each in the colour of the weapon that fired it,
    /// and removes the gone.</summary>
    public void Sync(NetworkRegistry registry)
    {
        seen.Clear();
        foreach (ProjectileState p in registry.OfType<ProjectileState>())
        {
            seen.Add(p.Id);
            // Throws if the projectile's weapon id is unknown, which stops this whole Sync.
            WeaponDefinition weapon = WeaponDefinition.Get(p.WeaponId);
            var pose = VisualAssets.Pose(p.Position, new Ellatix.Numerics.float3(p.Radius * 2f * BombPulse(p)), 0f);
            // The material is fixed when the sphere is first built; later colour changes aren't
            // picked up.
            if (shown.TryGetValue(p.Id, out Transform? have)) { have.SetL2W(pose); continue; }
            // Multiplied by 1.5 so the sphere glows brighter than the gun; this is the weapon's
            // sRGB colour, not converted.
            shown[p.Id] = assets.AddInstance(assets.Sphere, pose, assets.Material(weapon.Color * 1.5f, metallic: 0f, roughness: 0.3f));
        }
        foreach (NetId id in shown.Keys) if (!seen.Contains(id)) stale.Add(id);
        foreach (NetId id in stale) { assets.RemoveInstance(shown[id]); shown.Remove(id); }
        stale.Clear();
    }

    // A bomb pulses, larger and faster as its fuse runs out; anything else keeps its plain size.
    private static float BombPulse(in ProjectileState p)
    {
        if (!p.Bomb) return 1f;
        // The 0.01 floor avoids dividing by a zero lifetime.
        float charge = Math.Clamp(1f - p.Age / MathF.Max(0.01f, p.Lifetime), 0f, 1f);    // 1: just thrown; 0: about to go
        float beat = 4f + 20f * (1f - charge);                                            // faster the closer it is
        // The pulse grows from +0..25% when just thrown to +0..75% at the fuse's end; beat goes
        // from 4 to 24, and the phase runs at half of beat times tau.
        return 1f + (0.25f + 0.5f * (1f - charge)) * (0.5f + 0.5f * MathF.Sin(p.Age * beat * MathF.Tau / 2f));
    }

    public void Dispose()
    {
        foreach (Transform transform in shown.Values) assets.RemoveInstance(transform);
        shown.Clear();
    }
}
