namespace Spheres.Network;

/// <summary>One player's place in a match lobby.</summary>
public sealed record LobbySeat(string Name, string CharacterId, bool Ready, bool Connected);

/// <summary>
/// YourSeat indexes Seats and tells this player which seat is theirs.
/// </summary>
public sealed record LobbyInfo(LobbySeat[] Seats, int YourSeat, bool InMatch);
