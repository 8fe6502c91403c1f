namespace Spheres.Gameplay.Levels;

/// <summary>How a level piece collides.</summary>
public enum LevelCollision
{
	/// <summary>No collision.</summary>
	None,

	/// <summary>An axis-aligned box.</summary>
	Bounds,

	/// <summary>A convex hull.</summary>
	Hull,

	/// <summary>The geometry itself.</summary>
	Mesh,
}
