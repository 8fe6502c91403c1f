namespace Spheres.Gameplay;

/// <summary>Buttons a character can hold.</summary>
[Flags]
public enum InputButtons : byte
{
	/// <summary>
	/// These are bit flags combined with |. A byte holds at most eight of them.
	/// </summary>
	None = 0,
	Jump = 1 << 0,
	Fire = 1 << 1,
	Focus = 1 << 3,
	Block = 1 << 4,
}

/// <summary>What kind of object a network id refers to.</summary>
public enum NetworkedKind : byte
{
	/// <summary>
	/// The numbering starts at one, so a zero value matches no kind.
	/// </summary>
	Character = 1,
	Projectile = 2,
	Level = 3,
	Match = 4,
	LevelPiece = 5,
}
