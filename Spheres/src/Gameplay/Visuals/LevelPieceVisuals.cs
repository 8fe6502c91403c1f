using Ellatix.Numerics;
using Valdetor;
using Spheres.Gameplay.Levels;
using System;
using System.Collections.Generic;

namespace Spheres.Gameplay.Visuals;

/// <summary>Shows the level pieces whose states say they're standing: one box each at its state's pose, darker by
/// damage stage; a stage change rebuilds its box.</summary>
public sealed class LevelPieceVisuals : IDisposable
{
    private readonly VisualAssets assets;
    // What's shown, by the piece's net id: its instance and the stage it was built at.
    private readonly Dictionary<NetId, (Transform transform, int stage)> shown = new();
    /// <summary>
    /// Reused across frames to avoid allocating; it is only valid during Sync.
    /// </summary>
    private readonly HashSet<NetId> seen = [];
    private readonly List<NetId> stale = [];

    public LevelPieceVisuals(VisualAssets assets) => this.assets = assets;

    // The stage a piece shows: its fraction of health remaining, in thirds: an unbreakable piece is always 0.
    private static int Stage(in LevelPiece piece, in LevelPieceState state) =>
        !piece.Breakable ? 0 : state.Health > piece.Health * 0.66f ? 0 : state.Health > piece.Health * 0.33f ? 1 : 2;

    /// <summary>Shows the standing pieces (every level's, by their states in the registry), hides the gone.</summary>
    public void Sync(NetworkRegistry registry)
    {
        seen.Clear();
        foreach (LevelPieceState state in registry.OfType<LevelPieceState>())
        {
            if (state.Broken) continue;
            LevelDefinition? level = LevelDefinition.Get(state.LevelId);
            // A state for an unknown level, or an index past that level's pieces, is skipped; it
            // is then missed from seen, so any box it had gets removed.
            if (level == null || state.Index >= level.Pieces.Count) continue;
            seen.Add(state.Id);
            LevelPiece piece = level.Pieces[state.Index];
            double4x4 pose = double4x4.CreateScale(VisualAssets.D(piece.Box.Size)) *
                             double4x4.CreateFromQuaternion(new doubleQuat(state.Rotation.X, state.Rotation.Y, state.Rotation.Z, state.Rotation.W)) *
                             double4x4.CreateTranslation(VisualAssets.D(state.Position));
            int stage = Stage(in piece, in state);
            // When the lookup misses, have is default and its transform is null, so there is
            // nothing to remove before the new box is added.
            if (shown.TryGetValue(state.Id, out var have) && have.stage == stage) { have.transform.SetL2W(pose); continue; }
            if (have.transform != null) assets.RemoveInstance(have.transform);                 // stage changed: rebuilt darker
            shown[state.Id] = (assets.AddInstance(assets.Cube, pose, Material(piece, stage)), stage);
        }
        // Removals are gathered first because the dictionary can't be changed while its keys are
        // being enumerated.
        foreach (NetId id in shown.Keys) if (!seen.Contains(id)) stale.Add(id);
        foreach (NetId id in stale) { assets.RemoveInstance(shown[id].transform); shown.Remove(id); }
        stale.Clear();
    }

    // The piece's own colour, darker stage by stage; a metal or wooden piece gets its own finish, rougher each stage.
    private int Material(in LevelPiece piece, int stage)
    {
        // Each stage darkens by 22%, so stage 2 is at 56% of the piece's colour.
        float3 color = LevelEnvironment.Linear(piece.Box.Color) * (1f - 0.22f * stage);
        bool worn = piece.Material is PieceMaterial.Metal or PieceMaterial.Wood;
        // Metal and wood ignore the box's own roughness and metallic values: roughness is 0.08,
        // 0.28 or 0.48 by stage.
        float roughness = worn ? 0.08f + 0.2f * stage : piece.Box.Roughness;
        float metallic = worn ? 0.3f : piece.Box.Metallic;
        return assets.Material(color, metallic: metallic, roughness: roughness);
    }

    public void Dispose()
    {
        foreach (var (transform, _) in shown.Values) assets.RemoveInstance(transform);
        shown.Clear();
    }
}
