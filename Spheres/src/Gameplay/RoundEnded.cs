using Ellatix.Logging;

namespace Spheres.Gameplay;

/// <summary>A round is decided. Scores are each player's points after the round.</summary>
public sealed record RoundEnded(uint Tick, int Round, NetId Winner, int[] Scores) : GameEvent(Tick);
