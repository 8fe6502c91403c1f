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

/// <summary>Where a level is in its lifetime.</summary>
public enum LevelPhase : byte
{
	/// <summary>
	/// Phases are listed in lifetime order, and the byte value follows that order.
	/// </summary>
	Loading,

	Idle,

	Entering,

	Playing,

	Leaving,
}
