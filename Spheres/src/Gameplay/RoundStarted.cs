using Ellatix.Logging;

namespace Spheres.Gameplay;

/// <summary>A round has begun. LevelId is the Level picked for it.</summary>
public sealed record RoundStarted(uint Tick, int Round, string LevelId, bool SuddenDeath) : GameEvent(Tick);
