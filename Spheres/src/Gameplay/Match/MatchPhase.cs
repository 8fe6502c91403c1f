/*
 * Declares the match phases as bytes, with None first so a default value is None.
 */
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;

namespace Spheres.Gameplay.Match;

/// <summary>The phases of a match.</summary>
public enum MatchPhase : byte
{
	None,
	ChoosingWeapons,
	Starting,
	InRound,
	RoundOver,
	Picking,
	Over,
}
