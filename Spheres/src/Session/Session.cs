using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using Spheres.Gameplay;
using Spheres.Physics;

namespace Spheres.Session;

/// <summary>Where the local player's inputs come from.</summary>
public enum InputDevice
{
	/// <summary>
	/// A player picks one of these sources. Each gamepad slot is its own value, so up to four
	/// gamepads can be told apart.
	/// </summary>
	KeyboardMouse,
	KeyboardArrows,
	Gamepad1,
	Gamepad2,
	Gamepad3,
	Gamepad4,
}

/// <summary>Where the network connection is.</summary>
public enum SessionStatus
{
	/// <summary>
	/// Disconnected is the default value of this enum.
	/// </summary>
	Disconnected,

	/// <summary>Contacting the server and waiting for its first reply.</summary>
	Connecting,
	InLobby,

	/// <summary>The game is running.</summary>
	InMatch,
	/// <summary>
	/// Failed is a state of its own, separate from Disconnected.
	/// </summary>
	Failed,
}
