namespace Spheres.Gameplay.Levels;

/// <summary>
/// Identifies the level piece a physics body belongs to.
/// </summary>
public sealed record LevelPieceOwner( string LevelId, int Index );
