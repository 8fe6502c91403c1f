/*
 * Game event recording a modifier added to a character, with its stack count and a picked flag.
 */
using Ellatix.Logging;

namespace Spheres.Gameplay;

public sealed record ModifierAdded(uint Tick, NetId Character, string ModifierId, int Stacks, bool Picked) : GameEvent(Tick);
