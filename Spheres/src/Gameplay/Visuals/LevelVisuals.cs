using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering.VFX;
using Spheres.Gameplay.Levels;
using System;
using System.Collections.Generic;

namespace Spheres.Gameplay.Visuals;

/// <summary>Draws whatever level the game says is current, with its sky, sun and water: each visible solid is a
/// cube scaled to its box, each model's meshes as loaded, in mesh view.</summary>
public sealed class LevelVisuals : IDisposable
{
    private readonly VisualAssets assets;
    // Every level's geometry, built once: reacting to the game's change is instant.
    private readonly Dictionary<string, List<Piece>> piecesByLevel = new();
    private readonly List<Transform> shown = new();
    public bool IsLoaded { get; private set; }
    public string? ShownLevelId { get; private set; }

    /// <summary>Every loaded level's pieces and materials, built ahead of the first show.</summary>
    public void LoadAll()
    {
        // Levels that are already built are skipped, so calling this again only adds new levels.
        foreach (LevelDefinition level in LevelDefinition.All)
            if (!piecesByLevel.ContainsKey(level.Id))
                piecesByLevel[level.Id] = Build(level);
        IsLoaded = true;
    }

    public LevelVisuals(VisualAssets assets) => this.assets = assets;

    private List<Piece> Build(LevelDefinition level)
    {
        List<Piece> pieces = new();
        foreach (LevelBox solid in level.Solids) if (solid.Visible)            // a cube scaled to the solid's box, at its rotation
        {
            double4x4 pose = double4x4.CreateScale(VisualAssets.D(solid.Size)) *
                             double4x4.CreateFromQuaternion(new doubleQuat(solid.Rotation.X, solid.Rotation.Y, solid.Rotation.Z, solid.Rotation.W)) *
                             double4x4.CreateTranslation(VisualAssets.D(solid.Position));
            pieces.Add(new Piece(assets.Cube, pose, assets.Material(LevelEnvironment.Linear(solid.Color),
                metallic: solid.Metallic, roughness: solid.Roughness)));
        }
        foreach (LevelModel model in level.Models)                              // stock meshes, as loaded
        {
            // A model that can't be found is skipped, so the level shows without it.
            Model? loaded = ModelGeometry.Find(model.ModelId, $"Level '{level.Id}'");
            if (loaded == null) continue;
            double4x4 transform = model.Placement;
            foreach (Model.Node slot in loaded.nodes.Values)
                if (slot.mesh != null)
                    pieces.Add(new Piece(slot.mesh, slot.l2w * transform,
                        loaded.appearance.GetMatSlotIndex(slot.matSlot, slot.matSlotInMesh)));
        }
        return pieces;
    }

    /// <summary>Keeps what's shown in step with the game's current level (changed the moment it's said so).</summary>
    public void Sync(LevelState state, float time)
    {
        if (!IsLoaded) return;
        // Phase Idle shows nothing, even when a LevelId is still set.
        string? now = state.Phase == LevelPhase.Idle ? null : state.LevelId;
        if (now != ShownLevelId)
            Show(now);
        // Reapplied every frame so the sky's glow follows any change to the host's sun.
        if (ShownLevelId != null)
            LevelEnvironment.FollowSun(assets.Host);
        // The water's wave time.
        if (App.Instance?.Water is { } water) water.Time = time;
    }

    private static void ShowWater(LevelDefinition? level)
    {
        if (App.Instance?.Water is not { } water) return;
        water.Surfaces.Clear();
        if (level == null) return;
        foreach (LevelWater w in level.Water)
            water.Surfaces.Add(new WaterSurface
            {
                Min = w.Min, Max = w.Max, Color = LevelEnvironment.Linear(w.Color),
                Opacity = w.Opacity, WaveHeight = w.Waves, WaveLength = w.WaveLength, WaveSpeed = w.WaveSpeed, Sides = w.Sides
            });
    }

    private void Show(string? levelId)
    {
        // Hiding first clears ShownLevelId, so an unknown id leaves nothing shown and is tried
        // again on the next Sync.
        Hide();
        if (levelId == null || !piecesByLevel.TryGetValue(levelId, out List<Piece>? pieces)) return;
        foreach (Piece piece in pieces)
        {
            var t = new Transform(piece.LocalToWorld);
            assets.Host.stdMeshRdrII.AddInstance(piece.Mesh, t, ObjectView.Mesh, piece.Material);
            shown.Add(t);
        }
        // Hide has just cleared the water, so this only adds the new level's surfaces.
        ShowWater(LevelDefinition.Get(levelId));
        LevelDefinition? level = LevelDefinition.Get(levelId);
        if (level != null) LevelEnvironment.Apply(level, assets.Host);
        ShownLevelId = levelId;
    }

    private void Hide()
    {
        foreach (Transform t in shown) assets.RemoveInstance(t);
        shown.Clear();
        ShownLevelId = null;
        ShowWater(null);
    }

    public void Dispose() => Hide();

    private record struct Piece(Mesh Mesh, double4x4 LocalToWorld, int Material);
}
