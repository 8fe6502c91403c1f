using Ellatix.Logging;

namespace Spheres.Gameplay;

/// <summary>The match has begun with these players.</summary>
public sealed record MatchStarted(uint Tick, NetId[] Players) : GameEvent(Tick);
