using Ellatix.Numerics;
using Spheres.Gameplay;
using Spheres.Session;
using Spheres.UI;

namespace Spheres.Client;

/// <summary>One frame's worth of what a player's source produced.</summary>
public struct PlayerInputFrame
{
	/// <summary>Local movement, each axis within [-1, 1], z facing the view.</summary>
	public float2 Move;

	/// <summary>View yaw increment in radians.</summary>
	public float TurnYaw;

	/// <summary>View pitch increment in radians.</summary>
	public float TurnPitch;

	/// <summary>Whether the increments came from a mouse, which is to be scaled by the sensitivity.</summary>
	public bool FromMouse;

	/// <summary>Held character buttons.</summary>
	public InputButtons Buttons;

	/// <summary>Whether a pause was requested this frame.</summary>
	public bool PausePressed;

	/// <summary>Menu navigation direction.</summary>
	public int NavX;
	/// <summary>
	/// Each axis is a direction, so its sign carries the meaning, and zero means no navigation on
	/// that axis.
	/// </summary>
	public int NavY;

	/// <summary>Whether the confirm action was pressed.</summary>
	public bool Confirm;

	/// <summary>The weapon or level the player jumped to directly, its slot number plus one; zero for none.</summary>
	public int DirectPick;
}

/// <summary>What part of the window a player's view is drawn into.</summary>
public enum PlayerViewKind
{
	/// <summary>The whole window.</summary>
	FullWindow,

	/// <summary>The left half of the window's view area.</summary>
	LeftHalf,

	/// <summary>The right half of the window's view area.</summary>
	RightHalf,

	/// <summary>A window of its own.</summary>
	OwnWindow,
}
