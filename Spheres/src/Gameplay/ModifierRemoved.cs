/*
 * Game event recording a modifier removed from a character, with a stack count.
 */
using Ellatix.Logging;

namespace Spheres.Gameplay;

public sealed record ModifierRemoved(uint Tick, NetId Character, string ModifierId, int Stacks) : GameEvent(Tick);
