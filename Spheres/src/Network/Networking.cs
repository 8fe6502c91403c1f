using System.Net.Sockets;
using Ellatix.Numerics;
using Spheres.Client;
using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>What one network message carries. Both sides read the first byte and cast to this.</summary>
public enum NetMessage : byte
{
	/// <summary>A joining player's display name, first message from them.</summary>
	Hello = 1,

	/// <summary>The join was refused.</summary>
	Refused = 2,

	/// <summary>The whole lobby: everyone's name, ready flag, and everything the host chose.</summary>
	Lobby = 3,

	/// <summary>A player's pick, or a ready flag.</summary>
	Choice = 4,

	/// <summary>The host said go, with the match to play.</summary>
	MatchStart = 5,

	/// <summary>One frame of the match state.</summary>
	Update = 6,

	/// <summary>A player's inputs.</summary>
	Input = 7,

	/// <summary>The host closed the lobby or the game.</summary>
	Closed = 8,
}

/// <summary>A game the host serves: starting a match, stopping it, and dropping players.</summary>
public interface IServedGame
{
	/// <summary>Starts the match with its players and the first level.</summary>
	IReadOnlyList<NetId> StartMatch(LocalPlayerSetup host, IReadOnlyList<RemotePlayerSetup> remote, string firstLevelId);

	/// <summary>Takes the match down.</summary>
	void Stop();

	/// <summary>Removes a player's character that left.</summary>
	void PlayerLeft(NetId character);
}
