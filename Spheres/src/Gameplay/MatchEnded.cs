using Ellatix.Logging;

namespace Spheres.Gameplay;

/// <summary>The whole match is decided.</summary>
public sealed record MatchEnded(uint Tick, NetId Winner, int[] Scores, int Rounds) : GameEvent(Tick);
