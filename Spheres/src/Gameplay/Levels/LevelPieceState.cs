using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>The synchronised state of a <see cref="LevelPiece"/>: its health, whether it has broken, and where it is.</summary>
public sealed class LevelPieceState : NetworkedObject
{
    public string LevelId;

    /// <summary>
    /// The piece's position in LevelDefinition.Pieces; with LevelId it identifies the piece.
    /// </summary>
    public int Index;

    public float Health;

    public bool Broken;

    public float3 Position;

    public floatQuat Rotation;

    public override NetworkedKind Kind => NetworkedKind.LevelPiece;
}
