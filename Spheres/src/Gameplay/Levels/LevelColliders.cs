using System.Diagnostics;
using Ellatix.Numerics;
using Spheres.Physics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// Every level's solid geometry, built into the shared physics world up front, so switching
/// between levels just turns bodies off and on. A level's pieces are put back in place, and
/// switched on or off, when the level is reset.
/// </summary>
public sealed class LevelColliders : IDisposable
{
  private readonly PhysicsWorld world;

  public LevelColliders(PhysicsWorld world)
  {
    this.world = world;
  }

  public bool IsLoaded { get; private set; }

  public string? ActiveLevelId { get; private set; }

  private readonly Dictionary<string, List<uint>> bodiesByLevel = [];

  /// <summary>The pieces' bodies, by level, in piece order.</summary>
  private readonly Dictionary<string, uint[]> pieceBodies = [];

  /// <summary>
  /// Builds every registered level's static geometry and pieces, once each, all switched off
  /// until their level is activated.
  /// </summary>
  public void LoadAll()
  {
    var sw = Stopwatch.StartNew();
    foreach (LevelDefinition level in LevelDefinition.All)
    {
      // Levels that are already built are skipped, so calling LoadAll again only adds newly
      // registered levels.
      if (bodiesByLevel.ContainsKey(level.Id))
        continue;
      bodiesByLevel[level.Id] = Build(level);
      // Piece bodies are stored in piece order, and they are later looked up by piece Index. Box
      // sizes are full extents, so they are halved for the physics calls.
      pieceBodies[level.Id] = [.. level.Pieces.Select(p => p.Dynamic
          ? world.AddDynamicBox(p.Box.Position, p.Box.Size * 0.5f, p.Box.Rotation, p.Density,
              new LevelPieceOwner(level.Id, p.Index), enabled: false, prop: p.Prop)
          : world.AddStaticBox(p.Box.Position, p.Box.Size * 0.5f, p.Box.Rotation, new LevelPieceOwner(level.Id, p.Index), enabled: false))];
    }

    IsLoaded = true;
    Log.Info($"LevelColliders: {bodiesByLevel.Count} level(s) built in {sw.ElapsedMilliseconds} ms "
        + $"({string.Join(", ", bodiesByLevel.Select(kv => $"{kv.Key}: {kv.Value.Count} bodies"))})");
  }

  private List<uint> Build(LevelDefinition level)
  {
    List<uint> bodies = [];

    // The level's id owns every static body built here.
    var owner = level.Id;

    foreach (LevelBox box in level.Solids)
    {
      if (box.Collision)
        bodies.Add(world.AddStaticBox(box.Position, box.Size * 0.5f, box.Rotation, owner, enabled: false));
    }

    foreach (LevelModel model in level.Models)
    {
      if (model.Collision == LevelCollision.None)
        continue;

      (List<float3>, List<uint>)? mesh = ModelGeometry.Read(model.ModelId, model.Scale, $"Level '{level.Id}'");
      // A model whose geometry can't be read adds no collision and doesn't stop the rest of the
      // level.
      if (mesh is not (var verts, var indices))
        continue;
      if (verts.Count == 0)
      {
        Log.Warning($"Level '{level.Id}': model '{model.ModelId}' has no geometry to collide with.");
        continue;
      }

      switch (model.Collision)
      {
        case LevelCollision.Bounds:
          float3 min = verts.Aggregate(float3.Min);
          float3 max = verts.Aggregate(float3.Max);
          // The bounds centre is in model space, so it is rotated and then offset by the model
          // position.
          bodies.Add(world.AddStaticBox(model.Position + float3.Transform((min + max) * 0.5f, model.Rotation), (max - min) * 0.5f, model.Rotation, owner, enabled: false));
          break;

        case LevelCollision.Hull:
          bodies.Add(world.AddStaticHull([.. verts], model.Position, model.Rotation, owner, enabled: false));
          break;

        case LevelCollision.Mesh:
          bodies.Add(world.AddStaticMesh([.. verts], [.. indices], model.Position, model.Rotation, owner, enabled: false));
          break;
      }
    }

    return bodies;
  }

  /// <summary>Switches one level's static geometry on, and the active level's off.</summary>
  public void Activate(string? levelId)
  {
    if (levelId == ActiveLevelId)
      return;

    // The old level is switched off even when the new id is unknown, so an unknown id leaves no
    // level active.
    Deactivate();
    if (levelId is null || !bodiesByLevel.TryGetValue(levelId, out var bodies))
    {
      Log.Warning($"LevelColliders: no level '{levelId}' loaded.");
      return;
    }

    // Only static geometry comes on here; pieces are switched on by ResetPieces or
    // SetPieceEnabled.
    foreach (uint body in bodies)
      world.SetStaticBodyEnabled(body, true);
    ActiveLevelId = levelId;
  }

  /// <summary>Switches the active level's geometry and pieces off, leaving no level active.</summary>
  public void Deactivate()
  {
    if (ActiveLevelId is not null && bodiesByLevel.TryGetValue(ActiveLevelId, out var bodies))
      foreach (uint body in bodies)
        world.SetStaticBodyEnabled(body, false);

    if (ActiveLevelId is not null && pieceBodies.TryGetValue(ActiveLevelId, out var pieces))
      foreach (uint body in pieces)
        world.SetStaticBodyEnabled(body, false);

    ActiveLevelId = null;
  }

  /// <summary>The body behind one piece, or null if that level has none there.</summary>
  public uint? PieceBody(string levelId, int index) =>
      pieceBodies.TryGetValue(levelId, out uint[]? bodies) && index >= 0 && index < bodies.Length
          ? bodies[index]
          : null;

  /// <summary>Puts a level's pieces back: switched on if the level is active, dynamic ones back
  /// where they started.</summary>
  public void ResetPieces(LevelDefinition level)
  {
    if (!pieceBodies.TryGetValue(level.Id, out uint[]? bodies))
      return;

    foreach (LevelPiece piece in level.Pieces)
    {
      // Pieces of an inactive level are switched off, so resetting one never makes it collide.
      world.SetStaticBodyEnabled(bodies[piece.Index], level.Id == ActiveLevelId);
      if (piece.Dynamic)
        world.ResetBody(bodies[piece.Index], piece.Box.Position, piece.Box.Rotation);
    }
  }

  /// <summary>
  /// Switches one piece's body on or off; it only comes on while its level is active.
  /// </summary>
  public void SetPieceEnabled(string levelId, int index, bool enabled)
  {
    if (PieceBody(levelId, index) is { } body)
      world.SetStaticBodyEnabled(body, enabled && levelId == ActiveLevelId);
  }

  public void Dispose()
  {
    // Piece arrays are copied into lists so that both collections can be iterated the same way.
    // Dynamic piece bodies are removed through the same call.
    foreach (List<uint> bodies in bodiesByLevel.Values.Concat(pieceBodies.Values.Select(p => p.ToList())))
      foreach (uint body in bodies)
        world.RemoveStaticBody(body);
    bodiesByLevel.Clear();
    pieceBodies.Clear();
    ActiveLevelId = null;
    IsLoaded = false;
  }
}
