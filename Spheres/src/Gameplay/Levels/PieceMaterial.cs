namespace Spheres.Gameplay.Levels;

/// <summary>What a piece is made of.</summary>
public enum PieceMaterial
{
	/// <summary>
	/// A material's name is what gets appended to the break effect and sound prefixes.
	/// </summary>
	Wood,
	Glass,
	Ice,
	Stone,
	Metal,
}
